/*
 * Each closure turns one method of a model into a function of a single variable, pressure or
 * temperature. It keeps the model, the other condition and the composition in its fields.
 */
namespace EoS.Phases
{
    public static partial class ThermoElastic
    {
        internal sealed partial class VolumeClosure
        {
            /// <summary>
            /// This reads Energy, not Volume: at fixed temperature the slope of Gibbs energy in
            /// pressure is the molar volume.
            /// </summary>
            public override double Invoke(double p)
            {
                return this.thel.Energy(p, this.Temperature, this.Composition);
            }
        }

        internal sealed partial class CompressibilityClosure
        {
            public override double Invoke(double p)
            {
                return this.thel.Volume(p, this.Temperature, this.Composition);
            }
        }

        internal sealed partial class ExpansivityClosure
        {
            public override double Invoke(double T)
            {
                return this.thel.Volume(this.Pressure, T, this.Composition);
            }
        }

        internal sealed partial class EntropyClosure
        {
            /// <summary>
            /// At fixed pressure the slope of Gibbs energy in temperature is minus the entropy.
            /// </summary>
            public override double Invoke(double T)
            {
                return this.thel.Energy(this.Pressure, T, this.Composition);
            }
        }

        internal sealed partial class HeatCapacityClosure
        {
            public override double Invoke(double T)
            {
                return this.thel.Entropy(this.Pressure, T, this.Composition);
            }
        }
    }
}
