/*
 * Static helpers that build BigInteger values from decimal strings, exponent strings and ints,
 * turn the ratio of two values into a float, and group digits with commas, working on decimal
 * strings rather than on the numbers.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public static class BigInt {
    public static BigInteger Create(string s) {
        if (s.Contains("e")) {
            s = CSVParser.EStringToBigIntergerString(s);
        }

        return new BigInteger(s, 10);
    }

    public static BigInteger Create(int amount) {
        return new BigInteger(amount.ToString(), 10);
    }

    public static BigInteger Create() {
        return new BigInteger("0", 10);
    }
    //returns lower/bigger
    public static float Compare(BigInteger lowerValue, BigInteger biggerValuer) {
        string bigger = biggerValuer.ToString();
        string lower = lowerValue.ToString();

        // Cuts bigger to 7 digits and cuts the same number of trailing digits from lower, so both
        // parse as floats: 123456789 over 987654321 cuts 2, giving 1234567/9876543, about 0.125. A
        // lower with too few digits becomes 0.
        if (bigger.Length > 7) {
            int length = bigger.Length - 7;
            bigger = bigger.Remove(bigger.Length - length);

            if (lower.Length - length <= 0) {
                lower = "0";
            }
            else {
                lower = lower.Remove(lower.Length - length);
            }
        }

        return float.Parse(lower)/float.Parse(bigger);
    }


    /// <summary>
    /// Same as Compare with the larger value first: hp 500 of startHp 1000 gives 0.5.
    /// </summary>
    public static float GetPersnet(BigInteger startHp, BigInteger hp) {
        string bigger = startHp.ToString();
        string lower = hp.ToString();

        if (bigger.Length > 7) {
            int length = bigger.Length - 7;
            bigger = bigger.Remove(bigger.Length - length);

            if (lower.Length - length <= 0) {
                lower = "0";
            }
            else {
                lower = lower.Remove(lower.Length - length);
            }
        }

        return float.Parse(lower) / float.Parse(bigger);
    }

    /// <summary>
    /// Groups digits from the right by reversing, adding a comma after each 3 characters and
    /// reversing back: 1234567 becomes 1,234,567.
    /// </summary>
    public static string AddCommas(string number) {
        number = Reverse(number);
        number = Regex.Replace(number, @".{3}", "$0,");
        number = Reverse(number);

        // A length divisible by 3, as in 123456, leaves a leading comma, which the underscore
        // marker lets Replace strip.
        if (number[0] == ',') {
            number =  "_" + number;
            number = number.Replace("_,", string.Empty);
        }
        return number;
    }

    public static string ToStringWithCommas(this BigInteger b) {
        return AddCommas(b.ToString());
    }

    public static string Reverse(string s) {
        char[] charArray = s.ToCharArray();
        Array.Reverse(charArray);
        return new string(charArray);
    }
}
