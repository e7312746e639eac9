/*
 * Renders and transforms terms made of a power, a flag that multiplies the term by log of the
 * variable, and a coefficient. AppendScaledTerm writes the coefficient and any log factor into a
 * shared StringBuilder, then calls AppendTerm for the variable and its power. The nested
 * FSharpFunc subclasses are closures for F# collection functions. They flatten map entries keyed
 * by (power, log flag) into triples, shift powers, scale or negate coefficients, fold terms into a
 * value at one point or a difference across two bounds, and compare or hash triples.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using EoS.PolynomialModel.Math;
using Microsoft.FSharp.Core;

namespace Calculus.Integration
{
    internal static class PolynomialTermFormatter
    {
        /// <summary>
        /// Writes the variable and its power, with a negative power shown as division. For example,
        /// power -2 gives "/ x^2", power 1 gives "x", and power 0 gives "x^0", which
        /// AppendScaledTerm never requests. Returns acc so calls can chain.
        /// </summary>
        internal static StringBuilder AppendTerm(Polynomial @this, double power, StringBuilder acc)
        {
            acc.Append(power < 0d ? "/ " : "").Append(@this.variable);
            var magnitude = System.Math.Abs(power);
            if (magnitude == 1d)
            {
                return acc;
            }
            return acc.Append('^').Append(magnitude);
        }

        /// <summary>
        /// Writes only the absolute value of c, so the sign of c is not written here. Math.Sign
        /// throws on a NaN power. With c = 3: power 0 gives "3" or "3 log x"; power 2 gives "3
        /// x^2", or "3 x^2 log x" when lnpow is set; power -2 with lnpow gives "3 log x / x^2".
        /// </summary>
        internal static void AppendScaledTerm(Polynomial @this, double power, bool lnpow, double c, StringBuilder acc)
        {
            var magnitude = System.Math.Abs(c);
            var sign = System.Math.Sign(power);
            // A unit coefficient is left out, except before a division, so that power -1 reads "1
            // / x" rather than a bare "/ x".
            if (magnitude == 1d)
            {
                if (sign == 0)
                {
                    if (lnpow)
                        acc.Append("log ").Append(@this.variable);
                    else
                        acc.Append('1');
                }
                else if (lnpow)
                    AppendTerm(@this, power, acc.Append("log ").Append(@this.variable).Append(' '));
                else if (sign < 0)
                    AppendTerm(@this, power, acc.Append("1 "));
                else
                    AppendTerm(@this, power, acc);
                // Stops here so the general-coefficient branch below does not write a second copy.
                return;
            }

            if (sign == 0)
            {
                if (lnpow)
                    acc.Append(magnitude).Append(' ').Append("log ").Append(@this.variable);
                else
                    acc.Append(magnitude);
            }
            else if (!lnpow)
                AppendTerm(@this, power, acc.Append(magnitude).Append(' '));
            else if (sign < 0)
                AppendTerm(@this, power, acc.Append(magnitude).Append(' ').Append("log ").Append(@this.variable).Append(' '));
            else
                AppendTerm(@this, power, acc.Append(magnitude).Append(' ')).Append(' ').Append("log ").Append(@this.variable);
        }

        [Serializable]
        internal sealed class StringActionAdapter : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> Inner;

            internal StringActionAdapter(FSharpFunc<string, Unit> inner)
            {
                this.Inner = inner;
            }

            public override Unit Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        [Serializable]
        internal sealed class CurriedStringAdapter : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> Inner;

            internal CurriedStringAdapter(FSharpFunc<string, FSharpFunc<string, Unit>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, Unit> Invoke(string arg)
            {
                return new StringActionAdapter(Inner.Invoke(arg));
            }
        }

        [Serializable]
        internal sealed class TermToTupleMapper : FSharpFunc<KeyValuePair<Tuple<double, bool>, double>, Tuple<double, bool, double>>
        {
            internal TermToTupleMapper()
            {
            }

            public override Tuple<double, bool, double> Invoke(KeyValuePair<Tuple<double, bool>, double> term)
            {
                var key = term.Key;
                return new Tuple<double, bool, double>(key.Item1, key.Item2, term.Value);
            }
        }

        [Serializable]
        internal sealed class TermShifter : FSharpFunc<Tuple<double, bool, double>, Tuple<double, bool, double>>
        {
            public double shift;

            internal TermShifter(double shift)
            {
                this.shift = shift;
            }

            public override Tuple<double, bool, double> Invoke(Tuple<double, bool, double> term)
            {
                return new Tuple<double, bool, double>(term.Item1 + shift, term.Item2, term.Item3);
            }
        }

        [Serializable]
        internal sealed class TermEvaluator : OptimizedClosures.FSharpFunc<double, KeyValuePair<Tuple<double, bool>, double>, double>
        {
            public double Point;

            internal TermEvaluator(double point)
            {
                this.Point = point;
            }

            public override double Invoke(double acc, KeyValuePair<Tuple<double, bool>, double> term)
            {
                var val = term.Value;
                var power = term.Key.Item1;
                var lnpow = term.Key.Item2;
                var y = lnpow
                    ? val * System.Math.Pow(Point, power) * System.Math.Log(Point)
                    : val * System.Math.Pow(Point, power);
                return acc + y;
            }
        }

        [Serializable]
        internal sealed class DefiniteTermIntegrator : OptimizedClosures.FSharpFunc<double, KeyValuePair<Tuple<double, bool>, double>, double>
        {
            public double LowerBound;
            public double UpperBound;

            internal DefiniteTermIntegrator(double lowerBound, double upperBound)
            {
                this.LowerBound = lowerBound;
                this.UpperBound = upperBound;
            }

            public override double Invoke(double acc, KeyValuePair<Tuple<double, bool>, double> term)
            {
                var val = term.Value;
                var power = term.Key.Item1;
                var lnpow = term.Key.Item2;
                double x;
                if (lnpow)
                {
                    // A log term with a nonzero power takes the difference of p-power-times-log at
                    // each bound.
                    if (System.Math.Sign(power) != 0)
                        x = val * (System.Math.Pow(UpperBound, power) * System.Math.Log(UpperBound)
                                   - System.Math.Pow(LowerBound, power) * System.Math.Log(LowerBound));
                    else
                        x = val * System.Math.Log(UpperBound / LowerBound);
                }
                else
                {
                    // For lower 1 and upper 2, the term ((2, false), 3) gives 3 * (4 - 1) = 9. A
                    // power of 0 gives 0.
                    x = val * (System.Math.Pow(UpperBound, power) - System.Math.Pow(LowerBound, power));
                }
                return acc + x;
            }
        }

        [Serializable]
        internal sealed class TermEqualityComparer : OptimizedClosures.FSharpFunc<Tuple<double, bool, double>, Tuple<double, bool, double>, bool>
        {
            internal TermEqualityComparer()
            {
            }

            public override bool Invoke(Tuple<double, bool, double> x, Tuple<double, bool, double> y)
            {
                return x.Item1 == y.Item1 && x.Item2 == y.Item2 && x.Item3 == y.Item3;
            }
        }

        [Serializable]
        internal sealed class TermHashFolder : OptimizedClosures.FSharpFunc<int, Tuple<double, bool, double>, int>
        {
            internal TermHashFolder()
            {
            }

            public override int Invoke(int acc, Tuple<double, bool, double> it)
            {
                return acc + it.GetHashCode();
            }
        }

        [Serializable]
        internal sealed class TermNegater : FSharpFunc<Tuple<double, bool, double>, Tuple<double, bool, double>>
        {
            internal TermNegater()
            {
            }

            public override Tuple<double, bool, double> Invoke(Tuple<double, bool, double> term)
            {
                return new Tuple<double, bool, double>(term.Item1, term.Item2, -term.Item3);
            }
        }

        [Serializable]
        internal sealed class TermMultiplier : FSharpFunc<Tuple<double, bool, double>, Tuple<double, bool, double>>
        {
            public double scale;

            internal TermMultiplier(double scale)
            {
                this.scale = scale;
            }

            public override Tuple<double, bool, double> Invoke(Tuple<double, bool, double> term)
            {
                return new Tuple<double, bool, double>(term.Item1, term.Item2, term.Item3 * scale);
            }
        }

        [Serializable]
        internal sealed class TermDivider : FSharpFunc<Tuple<double, bool, double>, Tuple<double, bool, double>>
        {
            public double scale;

            internal TermDivider(double scale)
            {
                this.scale = scale;
            }

            public override Tuple<double, bool, double> Invoke(Tuple<double, bool, double> term)
            {
                return new Tuple<double, bool, double>(term.Item1, term.Item2, term.Item3 / scale);
            }
        }
    }
}
