/*
 * Contract that exposes a BigInteger Amount and a PossibleAchivement event.
 */
using UnityEngine;

public interface IMementoAchievable
{
    BigInteger Amount { get; set; }

    event PossibleAchivement AchievableHapened;
}
