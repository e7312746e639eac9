namespace EoS.Phases
{
    /// <summary>
    /// A thermodynamic model of molar volume, Gibbs energy and entropy at pressure p (Pa),
    /// temperature T (K) and composition x, which holds XLength amounts.
    /// </summary>
    public interface IThermoElastic
    {
        int XLength { get; }

        double Volume(double p, double T, double[] x);

        double Energy(double p, double T, double[] x);

        double Entropy(double p, double T, double[] x);
    }
}
