/*
 * Checks the library against small models with known answers. These cover the element catalogue,
 * XML names, derivatives derived from a solid's Gibbs energy, one-sided and central
 * differentiation, and composition output to a writer or the console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EoS.Chemistry;
using EoS.Phases;
using Microsoft.FSharp.Core;
using Xunit;

public class LibraryTests
{
    /// <summary>G = G0 + V0 p (1 + a (T - T0)) - V0 p^2 / (2 K) - S0 T - c T (ln T - 1).</summary>
    class Solid : IThermoElastic
    {
        /// <summary>
        /// V0 is in m3/mol, K in Pa, A in 1/K, T0 in K, and S0 and C in J/K/mol.
        /// </summary>
        public const double V0 = 1E-05, K = 1E+11, A = 3E-05, T0 = 298.15, S0 = 30.0, C = 25.0;

        public int XLength => 1;

        /// <summary>
        /// The added -1000 shifts only the energy level, so none of the derived properties change.
        /// </summary>
        public double Energy(double p, double T, double[] x) => -1000.0 + V0 * p * (1 + A * (T - T0)) - V0 * p * p / (2 * K) - S0 * T - C * T * (System.Math.Log(T) - 1);

        /// <summary>
        /// At p = 1E+10 and T = 1500, V = 1E-05 · (1 + 3E-05 · 1201.85) − 1E-06 ≈ 9.3606E-06.
        /// </summary>
        public double Volume(double p, double T, double[] x) => V0 * (1 + A * (T - T0)) - V0 * p / K;

        /// <summary>
        /// S is minus the slope of Energy in T, so the heat capacity T dS/dT is exactly C.
        /// </summary>
        public double Entropy(double p, double T, double[] x) => S0 + C * System.Math.Log(T) - A * V0 * p;
    }

    /// <summary>
    /// A model that is all zero, with a given number of components. It prints as its name.
    /// </summary>
    class Phase(string name, int length) : IThermoElastic, IPhase
    {
        public int XLength => length;
        public double Energy(double p, double T, double[] x) => 0.0;
        public double Volume(double p, double T, double[] x) => 0.0;
        public double Entropy(double p, double T, double[] x) => 0.0;
        public override string ToString() => name;
    }

    /// <summary>
    /// XLength 3 is never used in the writing, because the writer walks the phases.
    /// </summary>
    class Container(string name, params IPhase[] phases) : Phase(name, 3), IEnumerable<IPhase>
    {
        public IEnumerator<IPhase> GetEnumerator() => ((IEnumerable<IPhase>)phases).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    /// <summary>
    /// Passes every option explicitly. Lines are split on Environment.NewLine because each write
    /// ends with a line break.
    /// </summary>
    static string[] Write(IThermoElastic thel, double[] x, string indent, string prefix)
    {
        var writer = new StringWriter();
        CompositionExtensions.WriteComposition(thel, x, FSharpOption<TextWriter>.Some(writer), FSharpOption<string>.Some(indent), FSharpOption<string>.Some(prefix));
        return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void ElementCatalogue()
    {
        var iron = ElementModule.Fe;
        Assert.Equal(("Fe", 26, "Iron"), (iron.Symbol, iron.Number, iron.Name));
        Assert.Equal(0.055847, iron.Mass, 1E-12);
        // The same instance is expected from each access.
        Assert.Same(iron, ElementModule.Fe);
        // Co and C start with the same letter but must be distinct elements.
        Assert.NotSame(ElementModule.Co, ElementModule.C);
    }

    [Fact]
    public void XmlNames()
    {
        Assert.Equal("http://eos.example/eos", EoS.Xml.XNamespace.EoS.NamespaceName);
        // Adding a local name to an XNamespace gives an XName, so the named constants must equal
        // these.
        Assert.Equal(EoS.Xml.XNamespace.EoS + "phase", EoS.Xml.XName.EoSPhase);
        Assert.Equal(EoS.Xml.XNamespace.EoS + "collection", EoS.Xml.XName.EoSCollection);
    }

    [Theory]
    [InlineData(1E+05, 298.15)]
    [InlineData(1E+10, 1500.0)]
    public void DerivativesOfEnergyModel(double p, double T)
    {
        var solid = new Solid();
        var V = solid.Volume(p, T, null);
        Assert.Equal(1.0, ThermoElastic.VolumeFromEnergy(solid, p, T, null) / V, 1E-06);
        Assert.Equal(1.0, ThermoElastic.EntropyFromEnergy(solid, p, T, null) / solid.Entropy(p, T, null), 1E-06);
        Assert.Equal(1.0, ThermoElastic.HeatCapacityFromEntropy(solid, p, T, null) / Solid.C, 1E-06);
        // The expected value is -(1/V) dV/dp = V0/(K V), about 1.068E-11 1/Pa at 1E+10 Pa and 1500
        // K.
        Assert.Equal(1.0, ThermoElastic.CompressibilityFromVolume(solid, p, T, null) / (Solid.V0 / (Solid.K * V)), 1E-06);
        Assert.Equal(1.0, ThermoElastic.ExpansivityFromVolume(solid, p, T, null) / (Solid.A * Solid.V0 / V), 1E-06);
    }

    [Fact]
    public void DeriveKeepsToItsSideAndReachesTolerance()
    {
        // Each function throws on the far side of 2, so the test fails if derive samples there.
        // The slope of sqrt(t − 1) at 2 is 1/2.
        var above = FuncConvert.FromFunc<double, double>(t => t >= 2.0 ? System.Math.Sqrt(t - 2.0 + 1.0) : throw new ArgumentOutOfRangeException());
        var below = FuncConvert.FromFunc<double, double>(t => t <= 2.0 ? System.Math.Sqrt(3.0 - t) : throw new ArgumentOutOfRangeException());
        Assert.Equal(0.5, EoS.Math.derive(1E-08, 1.0, above, 2.0, 1), 1E-06);
        Assert.Equal(-0.5, EoS.Math.derive(1E-08, 1.0, below, 2.0, -1), 1E-06);
        // The central difference of exp at 1 must reach e within 1E-09.
        Assert.Equal(System.Math.Exp(1.0), EoS.Math.derive(1E-10, 1.0, FuncConvert.FromFunc<double, double>(System.Math.Exp), 1.0, 0), 1E-09);
    }

    [Fact]
    public void WritesComposition()
    {
        // The amount 0.5 + 0 + 1.5 is 2, and %g prints it as "2" and zero as "0".
        Assert.Equal(new[] { "> 2 Phase", ">   0.5 Phase[0]", ">   0 Phase[1]", ">   1.5 Phase[2]" }, Write(new Phase("Phase", 3), new[] { 0.5, 0.0, 1.5 }, "  ", "> "));
    }

    [Fact]
    public void WritesContainerPhasesWithTheirSlices()
    {
        var box = new Container("Box", new Phase("A", 1), new Phase("B", 2));
        // Box totals 6; A gets {1} and B gets {2, 3}, so B sums to 5, and B's components sit one
        // indent deeper.
        Assert.Equal(new[] { "6 Box", "  1 A", "  5 B", "    2 B[0]", "    3 B[1]" }, Write(box, new[] { 1.0, 2.0, 3.0 }, "  ", ""));
    }

    [Fact]
    public void WritesToConsoleWithTabByDefaultAndAmountOneForNullComposition()
    {
        // The console writer is restored in finally, so a failure here does not redirect other
        // tests' output.
        var console = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            CompositionExtensions.WriteComposition(new Phase("Phase", 2), new[] { 0.25, 0.5 }, null, null, null);
            CompositionExtensions.WriteComposition(new Phase("Phase", 2), null, null, null, null);
        }
        finally
        {
            Console.SetOut(console);
        }
        // The defaults are the console, a tab indent and no prefix. The null composition prints
        // amount 1 and no component lines.
        Assert.Equal(new[] { "0.75 Phase", "\t0.25 Phase[0]", "\t0.5 Phase[1]", "1 Phase" }, writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
