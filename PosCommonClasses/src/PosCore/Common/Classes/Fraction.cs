/*
 * Keeps rational counts in lowest terms. The constructor moves a negative sign from the
 * denominator to the numerator and divides both parts by their greatest common divisor. Each
 * arithmetic operator builds its result through that constructor, so every Fraction stays reduced.
 * Comparison cross-multiplies instead of dividing.
 */
using System;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// A count kept as a reduced fraction (e.g. half portions): the sign sits on the numerator and
    /// the denominator is never zero. ToString gives "3" or "1/2".
    /// </summary>
    public class Fraction
    {
        public long Numerator { get; private set; }
        public long Denominator { get; private set; }

        public Fraction(long numerator, long denominator)
        {
            if (denominator == 0)
                throw new FractionException("Denominator cannot be zero", new DivideByZeroException());
            if (denominator < 0)
            {
                numerator = -numerator;
                denominator = -denominator;
            }
            // Gcd(0, 5) is 5, so 0/5 becomes 0/1. As another case, -4/-6 is first turned into 4/6,
            // whose gcd is 2, giving 2/3.
            long gcd = Gcd(Math.Abs(numerator), denominator);
            Numerator = numerator / gcd;
            Denominator = denominator / gcd;
        }

        private static long Gcd(long a, long b)
        {
            while (b != 0)
            {
                long t = a % b;
                a = b;
                b = t;
            }
            // Returning 1 when a ends at 0 keeps the divisions in the constructor from dividing by
            // zero when both arguments are zero.
            return a == 0 ? 1 : a;
        }

        public static implicit operator Fraction(long value)
        {
            return new Fraction(value, 1);
        }

        public static explicit operator double(Fraction f)
        {
            return (double)f.Numerator / f.Denominator;
        }

        public static Fraction operator +(Fraction a, Fraction b)
        {
            return new Fraction(a.Numerator * b.Denominator + b.Numerator * a.Denominator, a.Denominator * b.Denominator);
        }

        public static Fraction operator -(Fraction a, Fraction b)
        {
            return new Fraction(a.Numerator * b.Denominator - b.Numerator * a.Denominator, a.Denominator * b.Denominator);
        }

        public static Fraction operator *(Fraction a, Fraction b)
        {
            return new Fraction(a.Numerator * b.Numerator, a.Denominator * b.Denominator);
        }

        public static Fraction operator /(Fraction a, Fraction b)
        {
            // Dividing by a zero fraction makes the new denominator zero, so the constructor
            // throws FractionException. A negative divisor gives a negative denominator, whose
            // sign the constructor moves up.
            return new Fraction(a.Numerator * b.Denominator, a.Denominator * b.Numerator);
        }

        private static int Compare(Fraction a, Fraction b)
        {
            // Denominators are always positive, so cross-multiplying keeps the order. For 1/2
            // against 2/3 it compares 3 with 4, so 1/2 is smaller.
            return (a.Numerator * b.Denominator).CompareTo(b.Numerator * a.Denominator);
        }

        public static bool operator >(Fraction a, Fraction b) { return Compare(a, b) > 0; }
        public static bool operator <(Fraction a, Fraction b) { return Compare(a, b) < 0; }
        public static bool operator >=(Fraction a, Fraction b) { return Compare(a, b) >= 0; }
        public static bool operator <=(Fraction a, Fraction b) { return Compare(a, b) <= 0; }

        public override string ToString()
        {
            return Denominator == 1 ? Numerator.ToString() : string.Format("{0}/{1}", Numerator, Denominator);
        }
    }
}
