// Stand-in for the third-party arbitrary-precision BigInteger class the scripts use, backed by System.Numerics.
using System;
using System.Globalization;
using Big = System.Numerics.BigInteger;

[Serializable]
public class BigInteger
{
    // The decimal digits; the one serialized field, so JSON shows the value as text.
    public string value = "0";

    [NonSerialized] private string parsedText;
    [NonSerialized] private Big parsed;

    public BigInteger() { }

    public BigInteger(int v) : this((Big)v) { }

    public BigInteger(long v) : this((Big)v) { }

    public BigInteger(string digits, int radix)
    {
        if (radix != 10)
        {
            throw new NotSupportedException("radix " + radix);
        }
        Set(Big.Parse(digits, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
    }

    private BigInteger(Big v)
    {
        Set(v);
    }

    private void Set(Big v)
    {
        value = v.ToString(CultureInfo.InvariantCulture);
        parsedText = value;
        parsed = v;
    }

    // Parsed again whenever the text field was replaced (by JSON reading or a copy).
    private Big V
    {
        get
        {
            if (!ReferenceEquals(parsedText, value))
            {
                parsed = string.IsNullOrEmpty(value) ? Big.Zero : Big.Parse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                parsedText = value;
            }
            return parsed;
        }
    }

    public static implicit operator BigInteger(int v) { return new BigInteger(v); }
    public static implicit operator BigInteger(long v) { return new BigInteger(v); }
    public static explicit operator int(BigInteger v) { return (int)v.V; }
    public static explicit operator long(BigInteger v) { return (long)v.V; }

    public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.V + b.V); }
    public static BigInteger operator -(BigInteger a, BigInteger b) { return new BigInteger(a.V - b.V); }
    public static BigInteger operator *(BigInteger a, BigInteger b) { return new BigInteger(a.V * b.V); }
    public static BigInteger operator /(BigInteger a, BigInteger b) { return new BigInteger(a.V / b.V); }
    public static BigInteger operator %(BigInteger a, BigInteger b) { return new BigInteger(a.V % b.V); }
    public static BigInteger operator -(BigInteger a) { return new BigInteger(-a.V); }

    public static bool operator <(BigInteger a, BigInteger b) { return a.V < b.V; }
    public static bool operator >(BigInteger a, BigInteger b) { return a.V > b.V; }
    public static bool operator <=(BigInteger a, BigInteger b) { return a.V <= b.V; }
    public static bool operator >=(BigInteger a, BigInteger b) { return a.V >= b.V; }

    public static bool operator ==(BigInteger a, BigInteger b)
    {
        if (ReferenceEquals(a, b)) return true;
        if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
        return a.V == b.V;
    }

    public static bool operator !=(BigInteger a, BigInteger b) { return !(a == b); }

    public override bool Equals(object obj) { return obj is BigInteger b && V == b.V; }
    public override int GetHashCode() { return V.GetHashCode(); }
    public override string ToString() { return V.ToString(CultureInfo.InvariantCulture); }
}
