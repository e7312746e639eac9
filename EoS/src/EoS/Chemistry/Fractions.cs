/*
 * Defines F# function objects over pairs of a formula and an amount; the scaling ones capture a
 * single factor and the rest take no state. They come in four parallel groups. Each group has a
 * selector that multiplies or divides the amount by the formula's mass or atom count, a closure
 * that multiplies its input by a captured factor, and a projection that returns the formula
 * itself. Each Invoke reads only its arguments and, for the scaling closures, the Factor field, so
 * one instance can be applied to any number of pairs.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;


namespace EoS.Chemistry
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Fractions
    {
        /// <summary>
        /// Weights an amount by its formula's mass: for amount 2.0 and Mass 18.0, Invoke returns
        /// 36.0.
        /// </summary>
        [Serializable]
        internal sealed class MassProductSelector : FSharpFunc<Tuple<Formula, double>, double>
        {
            [DebuggerNonUserCode]
            internal MassProductSelector()
            {
            }

            public override double Invoke(Tuple<Formula, double> tupledArg)
            {
                Formula formula = tupledArg.Item1;
                double amount = tupledArg.Item2;
                return amount * formula.Mass;
            }
        }

        /// <summary>
        /// Multiplies every input by the factor fixed at construction; with Factor 0.25, an input
        /// of 8.0 gives 2.0.
        /// </summary>
        [Serializable]
        internal sealed class ScaleByFactorA : FSharpFunc<double, double>
        {
            [DebuggerNonUserCode]
            internal ScaleByFactorA(double x)
            {
                this.Factor = x;
            }

            public override double Invoke(double y)
            {
                return this.Factor * y;
            }

            /// <summary>
            /// Factor is public and mutable, so assigning it changes every later result of this
            /// instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public double Factor;
        }

        /// <summary>
        /// Projects a pair to its formula and drops the amount; it returns Item1 as is, null
        /// included.
        /// </summary>
        [Serializable]
        internal sealed class FormulaSelector : FSharpFunc<Tuple<Formula, double>, Formula>
        {
            [DebuggerNonUserCode]
            internal FormulaSelector()
            {
            }

            public override Formula Invoke(Tuple<Formula, double> tupledArg)
            {
                return tupledArg.Item1;
            }
        }

        [Serializable]
        internal sealed class MassQuotientSelector : FSharpFunc<Tuple<Formula, double>, double>
        {
            [DebuggerNonUserCode]
            internal MassQuotientSelector()
            {
            }

            public override double Invoke(Tuple<Formula, double> tupledArg)
            {
                Formula formula = tupledArg.Item1;
                double amount = tupledArg.Item2;
                // Undoes the mass weighting: 36.0 with Mass 18.0 gives 2.0. This is floating-point
                // division, so a zero mass yields positive or negative infinity, or NaN when the
                // amount is also zero, instead of throwing.
                return amount / formula.Mass;
            }
        }

        /// <summary>
        /// Computes exactly what ScaleByFactorA computes, Factor times the input, as a distinct
        /// type.
        /// </summary>
        [Serializable]
        internal sealed class ScaleByFactorB : FSharpFunc<double, double>
        {
            [DebuggerNonUserCode]
            internal ScaleByFactorB(double x)
            {
                this.Factor = x;
            }

            public override double Invoke(double y)
            {
                return this.Factor * y;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public double Factor;
        }

        /// <summary>
        /// Same projection as FormulaSelector: the formula from the pair, with the amount ignored.
        /// </summary>
        [Serializable]
        internal sealed class FormulaPicker : FSharpFunc<Tuple<Formula, double>, Formula>
        {
            [DebuggerNonUserCode]
            internal FormulaPicker()
            {
            }

            public override Formula Invoke(Tuple<Formula, double> tupledArg)
            {
                return tupledArg.Item1;
            }
        }

        [Serializable]
        internal sealed class AtomProductSelector : FSharpFunc<Tuple<Formula, double>, double>
        {
            [DebuggerNonUserCode]
            internal AtomProductSelector()
            {
            }

            public override double Invoke(Tuple<Formula, double> tupledArg)
            {
                Formula formula = tupledArg.Item1;
                double amount = tupledArg.Item2;
                // Weights an amount by the formula's atom count: amount 0.5 with 3 atoms gives
                // 1.5.
                return amount * formula.Atoms;
            }
        }

        /// <summary>
        /// Same multiply-by-Factor behaviour as the other scaling closures; Factor is again a
        /// public mutable field.
        /// </summary>
        [Serializable]
        internal sealed class ScaleByFactorC : FSharpFunc<double, double>
        {
            [DebuggerNonUserCode]
            internal ScaleByFactorC(double x)
            {
                this.Factor = x;
            }

            public override double Invoke(double y)
            {
                return this.Factor * y;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public double Factor;
        }

        /// <summary>
        /// Same projection as FormulaSelector.
        /// </summary>
        [Serializable]
        internal sealed class FormulaChooser : FSharpFunc<Tuple<Formula, double>, Formula>
        {
            [DebuggerNonUserCode]
            internal FormulaChooser()
            {
            }

            public override Formula Invoke(Tuple<Formula, double> tupledArg)
            {
                return tupledArg.Item1;
            }
        }

        [Serializable]
        internal sealed class AtomQuotientSelector : FSharpFunc<Tuple<Formula, double>, double>
        {
            [DebuggerNonUserCode]
            internal AtomQuotientSelector()
            {
            }

            public override double Invoke(Tuple<Formula, double> tupledArg)
            {
                Formula formula = tupledArg.Item1;
                double amount = tupledArg.Item2;
                // Undoes the atom weighting: 1.5 with 3 atoms gives 0.5. Because amount is a
                // double the division is floating-point, so zero atoms gives infinity or NaN
                // rather than an exception.
                return amount / formula.Atoms;
            }
        }

        /// <summary>
        /// Multiplies its input by Factor; with Factor 2.0, an input of 0.5 gives 1.0.
        /// </summary>
        [Serializable]
        internal sealed class ScaleByFactorD : FSharpFunc<double, double>
        {
            [DebuggerNonUserCode]
            internal ScaleByFactorD(double x)
            {
                this.Factor = x;
            }

            public override double Invoke(double y)
            {
                return this.Factor * y;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public double Factor;
        }

        /// <summary>
        /// Same projection as FormulaSelector, returning Item1 unchanged.
        /// </summary>
        [Serializable]
        internal sealed class FormulaExtractor : FSharpFunc<Tuple<Formula, double>, Formula>
        {
            [DebuggerNonUserCode]
            internal FormulaExtractor()
            {
            }

            public override Formula Invoke(Tuple<Formula, double> tupledArg)
            {
                return tupledArg.Item1;
            }
        }
    }
}
