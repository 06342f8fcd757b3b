/// <summary>
/// Turns the E-notation numbers of the data tables into whole-number digit strings, by string
/// arithmetic so that values up to 1e74 stay exact.
/// </summary>
public static class CSVParser
{
    /// <summary>
    /// "1.13E+04" becomes "11300"; fraction digits past the exponent are dropped; a plain digit
    /// string comes back unchanged.
    /// </summary>
    public static string EStringToBigIntergerString(string s)
    {
        int e = s.IndexOfAny(new char[] { 'e', 'E' });
        if (e < 0)
        {
            return s;
        }

        string mantissa = s.Substring(0, e);
        int exponent = int.Parse(s.Substring(e + 1));

        int dot = mantissa.IndexOf('.');
        string intPart = dot < 0 ? mantissa : mantissa.Substring(0, dot);
        string fracPart = dot < 0 ? string.Empty : mantissa.Substring(dot + 1);
        string digits = intPart + fracPart;

        if (exponent >= fracPart.Length)
        {
            digits += new string('0', exponent - fracPart.Length);
        }
        else
        {
            digits = digits.Substring(0, System.Math.Max(0, intPart.Length + exponent));
        }

        digits = digits.TrimStart('0');
        return digits.Length == 0 ? "0" : digits;
    }
}
