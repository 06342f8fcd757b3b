/// <summary>
/// Delegate type for handlers that receive a BigInteger amount to check.
/// </summary>
public delegate void PossibleAchivement(BigInteger checkAmount);
