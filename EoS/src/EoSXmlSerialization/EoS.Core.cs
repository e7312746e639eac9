/*
 * Holds a set of F# function objects for working with (Formula, amount) pairs: reading an item
 * from a formula by index, scaling amounts up or down, testing items for equality, writing items
 * into an array, filtering valid non-negative items, and folding items into mass, atom and hash
 * totals. Each object keeps its captured values in fields set by its constructor, and its Invoke
 * method does the work, so it can be passed wherever an FSharpFunc is expected. The static
 * constructor runs once before the class is first used and sets up the element lookup state that
 * ElementRef holds.
 */
using System;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Collections;
namespace EoSXmlSerialization
{
  static class ElementTypeCache {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int Revision;

    /// <summary>
    /// Resolves the element module type by name, then publishes the flag. ElementModule is assigned
    /// before the volatile write, so a reader that volatile-reads fn as 1 also sees ElementModule
    /// assigned. Type.GetType with only a name returns null rather than throwing when the type
    /// cannot be found, so ElementModule may still be null at that point.
    /// </summary>
    static ElementTypeCache() {
      EoS.Chemistry.ElementRef.ElementModule = System.Type.GetType("EoS.Chemistry.ElementModule");
      System.Threading.Volatile.Write(ref EoS.Chemistry.ElementRef.fn, 1);
    }

    [System.Serializable]
    internal sealed class FormulaItemGetter : Microsoft.FSharp.Core.FSharpFunc<int, System.Tuple<EoS.Chemistry.Formula, double>> {
      public EoS.Chemistry.Formula @this;
      public override System.Tuple<EoS.Chemistry.Formula, double> Invoke(int i) {
        return this.@this[i];
      }
    }

    [System.Serializable]
    internal sealed class MultiplyScaleFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<EoS.Chemistry.Formula, double>, System.Tuple<EoS.Chemistry.Formula, double>> {
      public double scale;
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal MultiplyScaleFunc(double scale) {
        this.scale = scale;
      }
      public override System.Tuple<EoS.Chemistry.Formula, double> Invoke(System.Tuple<EoS.Chemistry.Formula, double> tupledArg) {
        EoS.Chemistry.Formula formula = tupledArg.Item1;
        double amount = tupledArg.Item2;
        return new System.Tuple<EoS.Chemistry.Formula, double>(formula, amount * scale);
      }
    }

    [System.Serializable]
    internal sealed class DivideScaleFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<EoS.Chemistry.Formula, double>, System.Tuple<EoS.Chemistry.Formula, double>> {
      public double scale;
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DivideScaleFunc(double scale) {
        this.scale = scale;
      }
      public override System.Tuple<EoS.Chemistry.Formula, double> Invoke(System.Tuple<EoS.Chemistry.Formula, double> tupledArg) {
        EoS.Chemistry.Formula formula = tupledArg.Item1;
        double amount = tupledArg.Item2;
        return new System.Tuple<EoS.Chemistry.Formula, double>(formula, amount / scale);
      }
    }

    [System.Serializable]
    internal sealed class ItemEqualsPredicate : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<EoS.Chemistry.Formula, double>, bool> {
      public System.Tuple<EoS.Chemistry.Formula, double> item;
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ItemEqualsPredicate(System.Tuple<EoS.Chemistry.Formula, double> item) {
        this.item = item;
      }
      public override bool Invoke(System.Tuple<EoS.Chemistry.Formula, double> y) {
        EoS.Chemistry.Formula formula = item.Item1;
        double amount = item.Item2;
        EoS.Chemistry.Formula otherFormula = y.Item1;
        double otherAmount = y.Item2;
        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<EoS.Chemistry.Formula>(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer, formula, otherFormula)) {
          return amount == otherAmount;
        }
        else {
          return false;
        }
      }
    }

    [System.Serializable]
    internal sealed class ItemMatchPredicate : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<EoS.Chemistry.Formula, double>, bool> {
      public System.Tuple<EoS.Chemistry.Formula, double> item;
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ItemMatchPredicate(System.Tuple<EoS.Chemistry.Formula, double> item) {
        this.item = item;
      }
      public override bool Invoke(System.Tuple<EoS.Chemistry.Formula, double> y) {
        EoS.Chemistry.Formula formula = item.Item1;
        double amount = item.Item2;
        EoS.Chemistry.Formula otherFormula = y.Item1;
        double otherAmount = y.Item2;
        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<EoS.Chemistry.Formula>(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer, formula, otherFormula)) {
          return amount == otherAmount;
        }
        else {
          return false;
        }
      }
    }

    [System.Serializable]
    internal sealed class ArraySetter : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, System.Tuple<EoS.Chemistry.Formula, double>, Microsoft.FSharp.Core.Unit> {
      public System.Tuple<EoS.Chemistry.Formula, double>[] target;
      public int start;
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ArraySetter(System.Tuple<EoS.Chemistry.Formula, double>[] target, int start) {
        this.target = target;
        this.start = start;
      }
      public override Microsoft.FSharp.Core.Unit Invoke(int i, System.Tuple<EoS.Chemistry.Formula, double> item) {
        target[start + i] = item;
        // Unit has no instance at run time, so null stands for the unit result here.
        return null;
      }
    }

    [System.Serializable]
    internal sealed class StringIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal StringIdentity() {
      }
      public override string Invoke(string x) {
        return Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }

    [System.Serializable]
    internal sealed class ValidNonNegativePredicate : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<EoS.Chemistry.Formula, double>, bool> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ValidNonNegativePredicate() {
      }
      public override bool Invoke(System.Tuple<EoS.Chemistry.Formula, double> tupledArg) {
        EoS.Chemistry.Formula formula = tupledArg.Item1;
        double amount = tupledArg.Item2;
        if (formula.IsValid) {
          return amount >= 0;
        }
        else {
          return false;
        }
      }
    }

    [System.Serializable]
    internal sealed class SumMassFold : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<double, System.Tuple<EoS.Chemistry.Formula, double>, double> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal SumMassFold() {
      }
      public override double Invoke(double acc, System.Tuple<EoS.Chemistry.Formula, double> tupledArg) {
        EoS.Chemistry.Formula formula = tupledArg.Item1;
        double amount = tupledArg.Item2;
        return acc + amount * formula.Mass;
      }
    }

    [System.Serializable]
    internal sealed class SumAtomsFold : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<double, System.Tuple<EoS.Chemistry.Formula, double>, double> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal SumAtomsFold() {
      }
      public override double Invoke(double acc, System.Tuple<EoS.Chemistry.Formula, double> tupledArg) {
        EoS.Chemistry.Formula formula = tupledArg.Item1;
        double amount = tupledArg.Item2;
        return acc + amount * formula.Atoms;
      }
    }

    [System.Serializable]
    internal sealed class PairEqualsFunc : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<System.Tuple<EoS.Chemistry.Formula, double>, System.Tuple<EoS.Chemistry.Formula, double>, bool> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal PairEqualsFunc() {
      }
      public override bool Invoke(System.Tuple<EoS.Chemistry.Formula, double> x, System.Tuple<EoS.Chemistry.Formula, double> y) {
        EoS.Chemistry.Formula formula = x.Item1;
        double amount = x.Item2;
        EoS.Chemistry.Formula otherFormula = y.Item1;
        double otherAmount = y.Item2;
        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<EoS.Chemistry.Formula>(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer, formula, otherFormula)) {
          return amount == otherAmount;
        }
        else {
          return false;
        }
      }
    }

    [System.Serializable]
    internal sealed class HashCombineFold : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, System.Tuple<EoS.Chemistry.Formula, double>, int> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal HashCombineFold() {
      }
      public override int Invoke(int acc, System.Tuple<EoS.Chemistry.Formula, double> tupledArg) {
        EoS.Chemistry.Formula formula = tupledArg.Item1;
        double amount = tupledArg.Item2;
        return acc + ((int)amount * Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashIntrinsic<EoS.Chemistry.Formula>(formula));
      }
    }
  }
}
