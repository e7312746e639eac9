/*
 * Derives thermodynamic properties of a phase by numerical differentiation through Math.derive.
 * Each public method builds a closure that captures the phase, the composition and whichever state
 * variable stays fixed, so Math.derive can vary only pressure or only temperature. The slope it
 * returns is then negated, scaled by T or divided by volume. Compressibility and expansivity
 * evaluate thel.Volume once more, at the same state, to normalize the slope.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;


namespace EoS.Phases
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class ThermoElastic
    {
        public static double VolumeFromEnergy(IThermoElastic thel, double p, double T, double[] x)
        {
            // 1E-08 is passed as the tolerance and 100000.0 as the starting step, a step scaled
            // for pressure. The trailing 0 selects central differences; the 1 in the temperature
            // derivatives below samples only at and above T.
            return Math.derive(1E-08, 100000.0, new ThermoElastic.VolumeClosure(thel, T, x), p, 0);
        }

        /// <summary>
        /// Returns the negative of the closure's temperature slope at fixed pressure: a slope of
        /// -70.0 gives 70.0.
        /// </summary>
        public static double EntropyFromEnergy(IThermoElastic thel, double p, double T, double[] x)
        {
            return -Math.derive(1E-08, 1.0, new ThermoElastic.EntropyClosure(thel, p, x), T, 1);
        }

        public static double HeatCapacityFromEntropy(IThermoElastic thel, double p, double T, double[] x)
        {
            // Scales the temperature slope by T: a slope of 0.1 at T = 300.0 gives 30.0. At T = 0
            // the product is 0 for any finite slope.
            return T * Math.derive(1E-08, 1.0, new ThermoElastic.HeatCapacityClosure(thel, p, x), T, 1);
        }

        /// <summary>
        /// Compressibility is the negative of the pressure derivative of the volume function,
        /// divided by the volume.
        /// </summary>
        public static double CompressibilityFromVolume(IThermoElastic thel, double p, double T, double[] x)
        {
            // Example: a slope of -2E-11 and a volume of 1E-05 give 2E-06. A zero volume makes the
            // result infinite or NaN rather than throwing.
            return -Math.derive(1E-08, 100000.0, new ThermoElastic.CompressibilityClosure(thel, T, x), p, 0) / thel.Volume(p, T, x);
        }

        /// <summary>
        /// Expansivity is the temperature derivative of the volume function, divided by the volume.
        /// </summary>
        public static double ExpansivityFromVolume(IThermoElastic thel, double p, double T, double[] x)
        {
            // Example: a slope of 3E-10 and a volume of 1E-05 give 3E-05. This uses the same
            // one-sided temperature sampling as the entropy and heat capacity methods.
            return Math.derive(1E-08, 1.0, new ThermoElastic.ExpansivityClosure(thel, p, x), T, 1) / thel.Volume(p, T, x);
        }

        [Serializable]
        internal sealed partial class VolumeClosure : FSharpFunc<double, double>
        {
            /// <summary>
            /// Holds T and x fixed so Math.derive can call this closure with pressure as its only
            /// argument. The field refers to the caller's array, so a change to x during
            /// differentiation is seen by later evaluations.
            /// </summary>
            [DebuggerNonUserCode]
            internal VolumeClosure(IThermoElastic thel, double T, double[] x)
            {
                this.thel = thel;
                this.Temperature = T;
                this.Composition = x;
            }

            public IThermoElastic thel;
            public double Temperature;
            public double[] Composition;
        }

        [Serializable]
        internal sealed partial class CompressibilityClosure : FSharpFunc<double, double>
        {
            /// <summary>
            /// Holds T and x fixed, as VolumeClosure does, with pressure as the varied argument.
            /// </summary>
            [DebuggerNonUserCode]
            internal CompressibilityClosure(IThermoElastic thel, double T, double[] x)
            {
                this.thel = thel;
                this.Temperature = T;
                this.Composition = x;
            }

            public IThermoElastic thel;
            public double Temperature;
            public double[] Composition;
        }

        [Serializable]
        internal sealed partial class ExpansivityClosure : FSharpFunc<double, double>
        {
            /// <summary>
            /// Holds p and x fixed so Math.derive varies temperature alone.
            /// </summary>
            [DebuggerNonUserCode]
            internal ExpansivityClosure(IThermoElastic thel, double p, double[] x)
            {
                this.thel = thel;
                this.Pressure = p;
                this.Composition = x;
            }

            public IThermoElastic thel;
            public double Pressure;
            public double[] Composition;
        }

        [Serializable]
        internal sealed partial class EntropyClosure : FSharpFunc<double, double>
        {
            /// <summary>
            /// Holds p and x fixed with temperature as the varied argument; the caller negates the
            /// slope.
            /// </summary>
            [DebuggerNonUserCode]
            internal EntropyClosure(IThermoElastic thel, double p, double[] x)
            {
                this.thel = thel;
                this.Pressure = p;
                this.Composition = x;
            }

            public IThermoElastic thel;
            public double Pressure;
            public double[] Composition;
        }

        [Serializable]
        internal sealed partial class HeatCapacityClosure : FSharpFunc<double, double>
        {
            /// <summary>
            /// Holds p and x fixed with temperature as the varied argument; the caller multiplies
            /// the slope by T.
            /// </summary>
            [DebuggerNonUserCode]
            internal HeatCapacityClosure(IThermoElastic thel, double p, double[] x)
            {
                this.thel = thel;
                this.Pressure = p;
                this.Composition = x;
            }

            public IThermoElastic thel;
            public double Pressure;
            public double[] Composition;
        }
    }
}
