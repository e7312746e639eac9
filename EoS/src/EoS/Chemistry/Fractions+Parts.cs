/*
 * Defines F# function objects that work on pairs of a formula and a quantity. Four converters each
 * turn a pair into one number: the quantity times the formula's mass, divided by its mass, times
 * its atom count, or divided by its atom count. Each converter has a matching scaler that
 * multiplies its input by a factor stored at construction, and a selector that returns the pair's
 * formula and drops the number.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace EoS.Chemistry
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class Fractions
  {
    /// <summary>
    /// Multiplies the quantity by the formula's mass. For a formula with Mass 18 and a quantity of
    /// 2.0, the result is 36.0. Holds no state, so one instance can be reused.
    /// </summary>
    [Serializable]
    internal class MassOfPart : FSharpFunc<Tuple<Formula, double>, double>
    {
      internal MassOfPart() { }
      public override double Invoke(Tuple<Formula, double> tupledArg)
      {
        Formula item = tupledArg.Item1;
        double num = tupledArg.Item2;
        return num * item.Mass;
      }
    }

    [Serializable]
    internal class ScaleMass : FSharpFunc<double, double>
    {
      /// <summary>
      /// Factor stored by the constructor. Invoke returns x * y, so with x = 0.5 and y = 36 it
      /// returns 18. The field is public and mutable, so changing it changes every later result.
      /// </summary>
      public double x;
      internal ScaleMass(double x)
      {
        this.x = x;
      }
      public override double Invoke(double y)
      {
        return this.x * y;
      }
    }

    /// <summary>
    /// Returns Item1 unchanged and ignores the number; FormulaOfMolePart, FormulaOfAtomPart and
    /// FormulaOfFormulaUnitPart do the same.
    /// </summary>
    [Serializable]
    internal class FormulaOfMassPart : FSharpFunc<Tuple<Formula, double>, Formula>
    {
      internal FormulaOfMassPart() { }
      public override Formula Invoke(Tuple<Formula, double> tuple)
      {
        return tuple.Item1;
      }
    }

    /// <summary>
    /// Divides the quantity by the formula's mass, so 36.0 with Mass 18 gives 2.0. The division is
    /// done in double, so a zero mass gives infinity or NaN instead of throwing.
    /// </summary>
    [Serializable]
    internal class MolesOfPart : FSharpFunc<Tuple<Formula, double>, double>
    {
      internal MolesOfPart() { }
      public override double Invoke(Tuple<Formula, double> tupledArg)
      {
        Formula item = tupledArg.Item1;
        double num = tupledArg.Item2;
        return num / item.Mass;
      }
    }

    [Serializable]
    internal class ScaleMoles : FSharpFunc<double, double>
    {
      public double x;
      internal ScaleMoles(double x)
      {
        this.x = x;
      }
      public override double Invoke(double y)
      {
        return this.x * y;
      }
    }

    [Serializable]
    internal class FormulaOfMolePart : FSharpFunc<Tuple<Formula, double>, Formula>
    {
      internal FormulaOfMolePart() { }
      public override Formula Invoke(Tuple<Formula, double> tuple)
      {
        return tuple.Item1;
      }
    }

    /// <summary>
    /// Multiplies the quantity by the formula's atom count, so Atoms 3 and a quantity of 2.0 give
    /// 6.0.
    /// </summary>
    [Serializable]
    internal class AtomsOfPart : FSharpFunc<Tuple<Formula, double>, double>
    {
      internal AtomsOfPart() { }
      public override double Invoke(Tuple<Formula, double> tupledArg)
      {
        Formula item = tupledArg.Item1;
        double num = tupledArg.Item2;
        return num * item.Atoms;
      }
    }

    [Serializable]
    internal class ScaleAtoms : FSharpFunc<double, double>
    {
      public double x;
      internal ScaleAtoms(double x)
      {
        this.x = x;
      }
      public override double Invoke(double y)
      {
        return this.x * y;
      }
    }

    [Serializable]
    internal class FormulaOfAtomPart : FSharpFunc<Tuple<Formula, double>, Formula>
    {
      internal FormulaOfAtomPart() { }
      public override Formula Invoke(Tuple<Formula, double> tuple)
      {
        return tuple.Item1;
      }
    }

    /// <summary>
    /// Divides the quantity by the atom count, so 6.0 with Atoms 3 gives 2.0. A zero atom count
    /// gives infinity or NaN.
    /// </summary>
    [Serializable]
    internal class FormulaUnitsOfPart : FSharpFunc<Tuple<Formula, double>, double>
    {
      internal FormulaUnitsOfPart() { }
      public override double Invoke(Tuple<Formula, double> tupledArg)
      {
        Formula item = tupledArg.Item1;
        double num = tupledArg.Item2;
        return num / item.Atoms;
      }
    }

    /// <summary>
    /// Same multiply-by-stored-factor rule as ScaleMass, ScaleMoles and ScaleAtoms.
    /// </summary>
    [Serializable]
    internal class ScaleFormulaUnits : FSharpFunc<double, double>
    {
      public double x;
      internal ScaleFormulaUnits(double x)
      {
        this.x = x;
      }
      public override double Invoke(double y)
      {
        return this.x * y;
      }
    }

    [Serializable]
    internal class FormulaOfFormulaUnitPart : FSharpFunc<Tuple<Formula, double>, Formula>
    {
      internal FormulaOfFormulaUnitPart() { }
      public override Formula Invoke(Tuple<Formula, double> tuple)
      {
        return tuple.Item1;
      }
    }
  }
}
