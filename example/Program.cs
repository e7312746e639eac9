/*
 * Prints an element's data, then property values taken from an ideal-gas model, and finally writes
 * its composition to the console.
 */
using System;
using EoS.Chemistry;
using EoS.Phases;

var iron = ElementModule.Fe;
Console.WriteLine($"{iron.Symbol} {iron.Number} {iron.Name} {iron.Mass} kg/mol");

var gas = new IdealGas();
// For this model V = RT/p ≈ 0.00249434 m3/mol, Cp = 29.1, beta = 1/p = 1E-06 1/Pa and alpha = 1/T
// ≈ 0.00333333 1/K.
double p = 1E+06, T = 300.0;
Console.WriteLine($"V = {ThermoElastic.VolumeFromEnergy(gas, p, T, null):G6} m3/mol");
Console.WriteLine($"S = {ThermoElastic.EntropyFromEnergy(gas, p, T, null):G6} J/K/mol");
Console.WriteLine($"Cp = {ThermoElastic.HeatCapacityFromEntropy(gas, p, T, null):G6} J/K/mol");
Console.WriteLine($"beta = {ThermoElastic.CompressibilityFromVolume(gas, p, T, null):G6} 1/Pa");
Console.WriteLine($"alpha = {ThermoElastic.ExpansivityFromVolume(gas, p, T, null):G6} 1/K");
// The amounts sum to about 1, printed as "1 air", then one tab-indented line per component.
CompositionExtensions.WriteComposition(gas, new[] { 0.78, 0.21, 0.01 }, null, null, null);

/// <summary>An ideal gas of three components with a constant heat capacity Cp and, at 1 bar and 298.15 K, entropy S0.</summary>
class IdealGas : IThermoElastic
{
    const double R = 8.314462618, Cp = 29.1, S0 = 191.6, T0 = 298.15, P0 = 1E+05;

    public int XLength => 3;

    public double Volume(double p, double T, double[] x) => R * T / p;

    public double Entropy(double p, double T, double[] x) => S0 + Cp * Math.Log(T / T0) - R * Math.Log(p / P0);

    /// <summary>
    /// Energy is built so that its slope in p is Volume and its slope in T is minus Entropy.
    /// </summary>
    public double Energy(double p, double T, double[] x) => Cp * (T - T0) - T * (S0 + Cp * Math.Log(T / T0)) + R * T * Math.Log(p / P0);

    public override string ToString() => "air";
}
