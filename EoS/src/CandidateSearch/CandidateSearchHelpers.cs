/*
 * Supports an energy-minimising search over phase candidates. DescendToMinimum moves a candidate
 * greedily across its mesh neighbours by AdjustedEnergy against a plane. ExpandCandidateList walks
 * the shared candidate linked list, which is grouped into runs by phase, and replaces or extends
 * each entry with its descended minimum. The nested classes are F# function objects passed to
 * list, seq and array helpers. They fill linear-program rows and columns, flag candidates with
 * positive weights as Keep, accumulate the solution's composition, pack mesh keys, evaluate
 * energies and enumerate neighbour candidates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using EoS.Chemistry;
using EoS.LPSolve;
using EoS.Phases;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace CandidateSearch
{
  internal static partial class CandidateSearchHelpers
  {
    /// <summary>
    /// Greedy descent. At each level it takes the neighbour with the lowest AdjustedEnergy(plane)
    /// among those strictly below c0 and moves there. When none is lower, it widens to level+1
    /// until level reaches _this.az, then returns. After a move the level is kept, so the search
    /// never narrows again. Example: at level 0 with no lower neighbour and az = 2, levels 1 and 2
    /// are tried, and c0 is returned if both are empty.
    /// </summary>
    internal static EoS.Optimization.Candidate DescendToMinimum(EoS.Optimization.OptimizationContext _this, double[] plane, EoS.Optimization.Candidate c0, int level)
    {
      // The loop ends because each move strictly lowers the adjusted energy and each empty round
      // raises level toward az.
      while (true) {
        FSharpList<EoS.Optimization.Candidate> list;
        // The filter keeps only neighbours strictly below c0, so an empty list means c0 is a local
        // minimum at this level.
        list = ListModule.Filter<EoS.Optimization.Candidate>(new CandidateSearchHelpers.LowerEnergyPredicate(plane, c0), c0.Surrounding(level));
        // An F# list node with a null TailOrNull is the empty list, so this test means at least
        // one lower neighbour exists.
        if (list.TailOrNull != null) {
          if (list.TailOrNull != null) {
            EoS.Optimization.Candidate head;
            EoS.Optimization.Candidate bestCandidate;
            double bestEnergy;
            head = list.HeadOrDefault;
            bestCandidate = head;
            bestEnergy = head.AdjustedEnergy(plane);
            FSharpList<EoS.Optimization.Candidate> rest;
            EoS.Optimization.Candidate candidate;
            FSharpList<EoS.Optimization.Candidate> tail;
            // This scans the remaining elements, where tail != null means rest is still non-empty.
            // Because the comparison below is strict, ties keep the earlier candidate.
            rest = list.TailOrNull;
            tail = rest.TailOrNull;
            while (tail != null) {
              candidate = rest.HeadOrDefault;
              double energy;
              energy = candidate.AdjustedEnergy(plane);
              if (energy < bestEnergy) {
                bestCandidate = candidate;
                bestEnergy = energy;
              }
              rest = tail;
              tail = rest.TailOrNull;
            }
            // The next round searches around the new best candidate at the same level.
            c0 = bestCandidate;
          }
          else {
            throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputSequenceEmptyString, "list");
          }
        }
        else if (level < _this.az)
          level = level + 1;
        else
          break;
      }
      return c0;
    }

    /// <summary>
    /// Walks forward from node while nodes share c0's phase. It returns false as soon as a node
    /// equal to c0 is found. It returns true on reaching the list end or a node of another phase.
    /// Example: for the list A1, A2, B1 starting at A1, a c0 equal to A2 gives false, and a new A3
    /// reaches B1 and gives true.
    /// </summary>
    internal static bool IsNewInPhaseRun(EoS.Optimization.Candidate c0, LinkedListNode<EoS.Optimization.Candidate> node)
    {
      while (true) {
        if (node == null)
          return true;
        else {
          EoS.Optimization.Candidate c2;
          c2 = node.Value;
          // Phase and candidate comparisons use F# generic equality, which honours any Equals
          // override.
          if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IPhase>(c0.Phase, c2.Phase))
            return true;
          else if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<EoS.Optimization.Candidate>(c0, c2))
            node = node.Next;
          else
            break;
        }
      }
      return false;
    }

    /// <summary>
    /// Wraps c0 as an F# function so a run starting at any node can be tested for c0.
    /// </summary>
    internal static FSharpFunc<LinkedListNode<EoS.Optimization.Candidate>, bool> CreateRunMatcher(EoS.Optimization.Candidate c0)
    {
      return new CandidateSearchHelpers.RunMatchPredicate(c0);
    }

    /// <summary>
    /// Walks the list from node, with anchor tracking the first node of the current phase run. Each
    /// candidate is descended to its minimum. If that minimum is new to the run, it is inserted
    /// after the node when the node is marked Keep, and otherwise it overwrites the node. Returns
    /// true if any change happened during this call, or the incoming modified flag.
    /// </summary>
    internal static bool ExpandCandidateList(EoS.Optimization.OptimizationContext _this, double[] plane, LinkedListNode<EoS.Optimization.Candidate> anchor, LinkedListNode<EoS.Optimization.Candidate> node, bool modified)
    {
      while (node != null) {
        EoS.Optimization.Candidate value;
        value = node.Value;
        // Phases are compared by reference here. On a change the node is not advanced, so the next
        // pass sets the anchor and then processes the same node as part of the new run.
        if ((object)value.Phase != (object)anchor.Value.Phase)
          anchor = node;
        else {
          EoS.Optimization.Candidate minimum;
          Tuple<LinkedListNode<EoS.Optimization.Candidate>, bool> tuple;
          // Descent always starts at level 0 for each node.
          minimum = DescendToMinimum(_this, plane, value, 0);
          // The search starts at anchor, so the run's earlier nodes and the node itself count. If
          // no lower neighbour existed, the minimum equals the node's own candidate and nothing
          // changes.
          if (CreateRunMatcher(minimum).Invoke(anchor)) {
            // A Keep candidate is preserved, so the minimum is added beside it rather than
            // replacing it.
            if (value.Keep)
              tuple = new Tuple<LinkedListNode<EoS.Optimization.Candidate>, bool>(_this.candidates.AddAfter(node, minimum), true);
            else {
              node.Value = minimum;
              tuple = new Tuple<LinkedListNode<EoS.Optimization.Candidate>, bool>(node, true);
            }
          }
          else
            tuple = new Tuple<LinkedListNode<EoS.Optimization.Candidate>, bool>(node, modified);
          // Advancing from Item1 skips a just-inserted minimum, so it is not descended again in
          // this pass.
          node = tuple.Item1.Next;
          modified = tuple.Item2;
        }
      }
      return modified;
    }

    /// <summary>
    /// Removes the given element from the shared amounts table. SortedList.Remove just returns
    /// false when the key is absent, so missing elements are ignored.
    /// </summary>
    [Serializable]
    internal sealed class RemoveElementAction : FSharpFunc<EoS.Chemistry.Element, Unit>
    {
      public SortedList<EoS.Chemistry.Element, double> amounts;
      [DebuggerNonUserCode]
      internal RemoveElementAction(SortedList<EoS.Chemistry.Element, double> amounts)
      {
        this.amounts = amounts;
      }

      public override Unit Invoke(EoS.Chemistry.Element element)
      {
        amounts.Remove(element);
        return null;
      }
    }

    /// <summary>
    /// Picks elements whose amount is zero or negative. A null return is F# None, so positive
    /// amounts are dropped by a choose-style caller.
    /// </summary>
    [Serializable]
    internal sealed class NonPositiveElementSelector : FSharpFunc<KeyValuePair<EoS.Chemistry.Element, double>, FSharpOption<EoS.Chemistry.Element>>
    {
      [DebuggerNonUserCode]
      internal NonPositiveElementSelector()
      {
      }

      public override FSharpOption<EoS.Chemistry.Element> Invoke(KeyValuePair<EoS.Chemistry.Element, double> pair) {
        EoS.Chemistry.Element element;
        double num;
        element = pair.Key;
        num = pair.Value;
        if (num <= 0)
          return FSharpOption<EoS.Chemistry.Element>.Some(element);
        else
          return null;
      }
    }

    /// <summary>
    /// Copies a key/value pair into a tuple, so element amounts can be fed to tuple-based helpers.
    /// </summary>
    [Serializable]
    internal sealed class KeyValuePairToTupleConverter : FSharpFunc<KeyValuePair<EoS.Chemistry.Element, double>, Tuple<EoS.Chemistry.Element, double>>
    {
      [DebuggerNonUserCode]
      internal KeyValuePairToTupleConverter()
      {
      }

      public override Tuple<EoS.Chemistry.Element, double> Invoke(KeyValuePair<EoS.Chemistry.Element, double> keyValuePair) {
        return new Tuple<EoS.Chemistry.Element, double>(keyValuePair.Key, keyValuePair.Value);
      }
    }

    /// <summary>
    /// Sets the right-hand side of LP row `row` to the element amount. The constraint is an
    /// inequality (LE) when the context's ax flag is set, and an equality otherwise. The element
    /// itself is not used, so row order comes only from the iteration order.
    /// </summary>
    [Serializable]
    internal sealed class ConstraintRowSetter : OptimizedClosures.FSharpFunc<int, Tuple<EoS.Chemistry.Element, double>, Unit>
    {
      public EoS.Optimization.OptimizationContext @this;
      public Problem problem;
      public override Unit Invoke(int row, Tuple<EoS.Chemistry.Element, double> tupledArg)
      {
        EoS.Chemistry.Element element;
        double num;
        element = tupledArg.Item1;
        num = tupledArg.Item2;
        ConstraintType kind;
        if (@this.ax)
          kind = ConstraintType.LE;
        else
          kind = ConstraintType.EQ;
        problem.set_Constraint(row, new Tuple<ConstraintType, double>(kind, num));
        return null;
      }
    }

    /// <summary>
    /// Same pair-to-tuple copy as KeyValuePairToTupleConverter.
    /// </summary>
    [Serializable]
    internal sealed class PairToTupleMapper : FSharpFunc<KeyValuePair<EoS.Chemistry.Element, double>, Tuple<EoS.Chemistry.Element, double>>
    {
      [DebuggerNonUserCode]
      internal PairToTupleMapper()
      {
      }

      public override Tuple<EoS.Chemistry.Element, double> Invoke(KeyValuePair<EoS.Chemistry.Element, double> keyValuePair) {
        return new Tuple<EoS.Chemistry.Element, double>(keyValuePair.Key, keyValuePair.Value);
      }
    }

    /// <summary>
    /// Maps an element to its row index in the context's bb table, so the rows follow bb's sorted
    /// key order. SortedList.IndexOfKey gives -1 for an element not in bb.
    /// </summary>
    [Serializable]
    internal sealed class ElementIndexMapper : FSharpFunc<Tuple<EoS.Chemistry.Element, double>, Tuple<int, double>>
    {
      public EoS.Optimization.OptimizationContext @this;
      public override Tuple<int, double> Invoke(Tuple<EoS.Chemistry.Element, double> tupledArg) {
        EoS.Chemistry.Element element;
        double num;
        element = tupledArg.Item1;
        num = tupledArg.Item2;
        return new Tuple<int, double>(@this.bb.IndexOfKey(element), num);
      }
    }

    /// <summary>
    /// Fills LP column `col` with the candidate's element amounts at their bb row indices and uses
    /// the candidate's Energy as that column's objective coefficient.
    /// </summary>
    [Serializable]
    internal sealed class ColumnSetter : OptimizedClosures.FSharpFunc<int, EoS.Optimization.Candidate, Unit>
    {
      public EoS.Optimization.OptimizationContext @this;
      public Problem problem;
      public override Unit Invoke(int col, EoS.Optimization.Candidate candidate)
      {
        problem.SetColumn(col, SeqModule.ToArray<Tuple<int, double>>(SeqModule.Map<Tuple<EoS.Chemistry.Element, double>, Tuple<int, double>>(new CandidateSearchHelpers.ElementIndexMapper(@this), candidate.Elements)));
        problem.set_Objective(col, candidate.Energy);
        return null;
      }
    }

    /// <summary>
    /// After solving, flags each candidate with a positive weight in the solution as Keep. Keep is
    /// never cleared here, so flags set earlier persist.
    /// </summary>
    [Serializable]
    internal sealed class KeepSelectedCandidate : OptimizedClosures.FSharpFunc<int, EoS.Optimization.Candidate, Unit>
    {
      public double[] solution;
      [DebuggerNonUserCode]
      internal KeepSelectedCandidate(double[] solution)
      {
        this.solution = solution;
      }

      public override Unit Invoke(int j, EoS.Optimization.Candidate candidate)
      {
        if (solution[j] > 0) {
          candidate.Keep = true;
          return null;
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Tests whether a candidate lies strictly below the reference on the plane-adjusted energy.
    /// The reference energy is recomputed on every call.
    /// </summary>
    [Serializable]
    internal sealed class LowerEnergyPredicate : FSharpFunc<EoS.Optimization.Candidate, bool>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public double[] plane;
      public EoS.Optimization.Candidate Reference;
      [DebuggerNonUserCode]
      internal LowerEnergyPredicate(double[] plane, EoS.Optimization.Candidate reference)
      {
        this.plane = plane;
        this.Reference = reference;
      }

      public override bool Invoke(EoS.Optimization.Candidate c1)
      {
        return c1.AdjustedEnergy(plane) < Reference.AdjustedEnergy(plane);
      }
    }

    /// <summary>
    /// Returns true when Origin is absent from the phase run that starts at the given node.
    /// </summary>
    [Serializable]
    internal sealed class RunMatchPredicate : FSharpFunc<LinkedListNode<EoS.Optimization.Candidate>, bool>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EoS.Optimization.Candidate Origin;
      [DebuggerNonUserCode]
      internal RunMatchPredicate(EoS.Optimization.Candidate origin)
      {
        this.Origin = origin;
      }

      public override bool Invoke(LinkedListNode<EoS.Optimization.Candidate> node)
      {
        return IsNewInPhaseRun(Origin, node);
      }
    }

    /// <summary>
    /// Adds Scale times each entry into Target starting at xoffset. Example: with xoffset 3, Scale
    /// 0.5 and entries [0.2, 0.8], it adds 0.1 to Target[3] and 0.4 to Target[4].
    /// </summary>
    [Serializable]
    internal sealed class ScaledAccumulator : OptimizedClosures.FSharpFunc<int, double, Unit>
    {
      public double[] Target;
      public int xoffset;
      public double Scale;
      [DebuggerNonUserCode]
      internal ScaledAccumulator(double[] target, int xoffset, double scale)
      {
        this.Target = target;
        this.xoffset = xoffset;
        this.Scale = scale;
      }

      public override Unit Invoke(int i, double xi)
      {
        Target[xoffset + i] += Scale * xi;
        return null;
      }
    }

    /// <summary>
    /// For each candidate with a positive solution weight, adds the weight times its composition
    /// into Accumulator at the candidate's XOffset. A candidate with no composition array adds the
    /// bare weight to the single slot at XOffset. Zero or negative weights contribute nothing.
    /// </summary>
    [Serializable]
    internal sealed class AccumulateSolutionComposition : OptimizedClosures.FSharpFunc<int, EoS.Optimization.Candidate, Unit>
    {
      public double[] solution;
      public double[] Accumulator;
      [DebuggerNonUserCode]
      internal AccumulateSolutionComposition(double[] solution, double[] accumulator)
      {
        this.solution = solution;
        this.Accumulator = accumulator;
      }

      public override Unit Invoke(int j, EoS.Optimization.Candidate candidate)
      {
        int xoffset;
        double num;
        xoffset = candidate.XOffset;
        num = solution[j];
        if (num > 0) {
          double[] composition;
          composition = candidate.Composition;
          if (composition != null) {
            ArrayModule.IterateIndexed<double>(new CandidateSearchHelpers.ScaledAccumulator(Accumulator, xoffset, num), composition);
            return null;
          }
          else {
            Accumulator[xoffset] += num;
            return null;
          }
        }
        else
          return null;
      }
    }

    /// <summary>
    /// A fold step that packs coordinates into one long key. Shift binds tighter than &amp; and |
    /// in C#, so the result is (acc &lt;&lt; keybits) | ((long)xi &amp; mask). Example: with
    /// keybits 4 and mask 15, acc 0x3 and xi 5.0 give 0x35. The fraction of xi is truncated by the
    /// cast, and bits above mask are dropped.
    /// </summary>
    [Serializable]
    internal sealed class PackedBitsAccumulator : OptimizedClosures.FSharpFunc<long, double, long>
    {
      public EoS.Optimization.CandidateMesh @this;
      public long mask;
      public override long Invoke(long acc, double xi) {
        return acc << @this.keybits | (long) xi & mask;
      }
    }

    [Serializable]
    internal sealed class CandidateFormulaFlattener : FSharpFunc<Unit, SortedList<EoS.Chemistry.Element, double>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EoS.Optimization.Candidate @this;
      public override SortedList<EoS.Chemistry.Element, double> Invoke(Unit unitVar) {
        // Flattens the candidate's formula into element amounts, passing None for the optional
        // argument.
        return @this.formula.Flatten((FSharpOption<double>) null);
      }
    }

    /// <summary>
    /// Evaluates the candidate's phase energy at the context's pressure p and temperature T for
    /// composition x. Any exception yields positive infinity instead, so a failed evaluation ranks
    /// above every finite energy and is never chosen as a minimum.
    /// </summary>
    [Serializable]
    internal sealed class SafeEnergyEvaluator : FSharpFunc<Unit, double>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EoS.Optimization.Candidate @this;
      public override double Invoke(Unit unitVar)
      {
        double energy;
        try {
          energy = ((IThermoElastic) @this.item.Phase).Energy(@this.context.p, @this.context.T, @this.x);
        }
        catch (Exception ex) {
          Exception ex1;
          {
            object obj;
            obj = ex is RuntimeWrappedException ? ((RuntimeWrappedException) ex).WrappedException : ex;
            ex1 = (Exception) obj;
          }

          energy = double.PositiveInfinity;
        }
        return energy;
      }
    }

    [Serializable]
    internal sealed class PairToTupleCopier : FSharpFunc<KeyValuePair<EoS.Chemistry.Element, double>, Tuple<EoS.Chemistry.Element, double>>
    {
      [DebuggerNonUserCode]
      internal PairToTupleCopier()
      {
      }

      public override Tuple<EoS.Chemistry.Element, double> Invoke(KeyValuePair<EoS.Chemistry.Element, double> keyValuePair) {
        return new Tuple<EoS.Chemistry.Element, double>(keyValuePair.Key, keyValuePair.Value);
      }
    }

    /// <summary>
    /// True when the amount is zero or negative, or when the element has a positive bulk element
    /// number in the context. So only positive amounts of elements absent from the bulk make it
    /// false.
    /// </summary>
    [Serializable]
    internal sealed class HasPositiveBulkElement : FSharpFunc<KeyValuePair<EoS.Chemistry.Element, double>, bool>
    {
      public EoS.Optimization.Candidate @this;
      public override bool Invoke(KeyValuePair<EoS.Chemistry.Element, double> pair) {
        EoS.Chemistry.Element element;
        double num;
        element = pair.Key;
        num = pair.Value;
        if (num <= 0)
          return true;
        else
          return @this.context.BulkElementNumber(element) > 0;
      }
    }

    /// <summary>
    /// A fold step that subtracts, for each positive amount, the amount times the plane value at
    /// that element's bb index. This gives energy measured from the plane. Example: with G = -10,
    /// amounts Si 1 and O 2, and plane values -3 and -1, the result is -10 + 3 + 2 = -5.
    /// </summary>
    [Serializable]
    internal sealed class ReducedBulkFolder : OptimizedClosures.FSharpFunc<double, KeyValuePair<EoS.Chemistry.Element, double>, double>
    {
      public EoS.Optimization.Candidate @this;
      public double[] plane;
      public override double Invoke(double G, KeyValuePair<EoS.Chemistry.Element, double> pair) {
        EoS.Chemistry.Element element;
        double num;
        element = pair.Key;
        num = pair.Value;
        if (num > 0)
          return G - num * plane[@this.context.bb.IndexOfKey(element)];
        else
          return G;
      }
    }

    /// <summary>
    /// Inclusive range test for [-1, 1].
    /// </summary>
    [Serializable]
    internal sealed class IsWithinSymmetricUnit : FSharpFunc<double, bool>
    {
      [DebuggerNonUserCode]
      internal IsWithinSymmetricUnit()
      {
      }

      public override bool Invoke(double xi) {
        if (-1 <= xi)
          return xi <= 1;
        else
          return false;
      }
    }

    /// <summary>
    /// Inclusive range test for [0, 1].
    /// </summary>
    [Serializable]
    internal sealed class IsWithinUnitInterval : FSharpFunc<double, bool>
    {
      [DebuggerNonUserCode]
      internal IsWithinUnitInterval()
      {
      }

      public override bool Invoke(double xi) {
        if (0 <= xi)
          return xi <= 1;
        else
          return false;
      }
    }

    /// <summary>
    /// Adds Step at index First and subtracts it at Second, so the coordinate sum is unchanged.
    /// Example: x = [0.2, 0.5, 0.3], Step 0.1, First 0, Second 2 gives [0.3, 0.5, 0.2]. If First
    /// equals Second, only the addition applies.
    /// </summary>
    [Serializable]
    internal sealed class PerturbCoordinate : OptimizedClosures.FSharpFunc<int, double, double>
    {
      public double Step;
      public int First;
      public int Second;
      [DebuggerNonUserCode]
      internal PerturbCoordinate(double step, int first, int second)
      {
        this.Step = step;
        this.First = first;
        this.Second = second;
      }

      public override double Invoke(int k, double it)
      {
        if (k == First)
          return it + Step;
        if (k == Second)
          return it - Step;
        return it;
      }
    }

    [Serializable]
    internal sealed partial class NeighbourCandidateSequence : GeneratedSequenceBase<EoS.Optimization.Candidate>
    {
      public EoS.Optimization.Candidate @this;
      public EoS.Optimization.CandidateMesh mesh;
      public int Dimension;
      public double Delta;
      public FSharpFunc<double, bool> inRange;
      public int Row;
      public int Column;
      public EoS.Optimization.Candidate that;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<int> @enum;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<int> enum0;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int State;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EoS.Optimization.Candidate current;

      /// <summary>
      /// Yields each neighbour made by moving Delta from coordinate Column to coordinate Row, for
      /// Row != Column. It requires both shifted values to pass inRange and the mesh candidate to
      /// have a bulk-compatible composition. Returns 1 with current set for each neighbour and 0 at
      /// the end.
      /// </summary>
      public override int GenerateNext(ref IEnumerable<EoS.Optimization.Candidate> next)
      {
        bool inner = false;
        bool finished = false;
        switch (State) {
          case 1:
            finished = true;
            break;
          case 2:
            State = 1;
            LanguagePrimitives.IntrinsicFunctions.Dispose(enum0);
            enum0 = null;
            Row = 0;
            break;
          // Resuming after a yield continues the inner loop with the next Column for the same Row.
          case 3:
            that = null;
            Column = 0;
            inner = true;
            break;
          case 4:
            current = null;
            return 0;
          default:
            // The range is inclusive of Dimension, so each index takes Dimension + 1 values.
            @enum = Operators.OperatorIntrinsics.RangeInt32(0, 1, Dimension).GetEnumerator();
            State = 1;
            break;
        }
        while (!finished) {
          if (!inner) {
            if (!@enum.MoveNext()) {
              finished = true;
              break;
            }
            Row = @enum.Current;
            enum0 = Operators.OperatorIntrinsics.RangeInt32(0, 1, Dimension).GetEnumerator();
            State = 2;
            inner = true;
          }
          if (!enum0.MoveNext()) {
            State = 1;
            LanguagePrimitives.IntrinsicFunctions.Dispose(enum0);
            enum0 = null;
            Row = 0;
            inner = false;
            continue;
          }
          Column = enum0.Current;
          bool flag;
          // The diagonal is skipped, and the inRange checks short-circuit, so no mesh lookup
          // happens for out-of-range shifts.
          if (Row != Column)
            flag = inRange.Invoke(@this.x[Row] + Delta);
          else
            flag = false;
          bool flag1;
          if (flag)
            flag1 = inRange.Invoke(@this.x[Column] - Delta);
          else
            flag1 = false;
          if (flag1) {
            that = mesh.Candidate(ArrayModule.MapIndexed<double, double>(new CandidateSearchHelpers.PerturbCoordinate(Delta, Row, Column), @this.x));
            // Neighbours whose composition is not bulk-compatible are discarded without yielding.
            if (that.HasBulkCompatibleComposition) {
              State = 3;
              current = that;
              return 1;
            }
            that = null;
          }
          Column = 0;
        }
        // Reaching here means the outer enumerator is exhausted, so it is disposed and the
        // sequence is marked finished.
        State = 4;
        LanguagePrimitives.IntrinsicFunctions.Dispose(@enum);
        @enum = null;
        current = null;
        return 0;
      }

      /// <summary>
      /// Disposes whichever enumerators the current state says are open, repeating until State is
      /// 4. The last exception caught is rethrown after cleanup, so one failing dispose does not
      /// leave the other enumerator open.
      /// </summary>
      public override void Close()
      {
        Exception ex1;
        ex1 = null;
        while (State != 4) {
          try {
            if (State == 2 || State == 3) {
              State = 1;
              LanguagePrimitives.IntrinsicFunctions.Dispose(enum0);
            }
            if (State == 1) {
              State = 4;
              LanguagePrimitives.IntrinsicFunctions.Dispose(@enum);
            }
            State = 4;
            current = null;
          }
          catch (Exception ex) {
            object obj;
            obj = ex is RuntimeWrappedException ? ((RuntimeWrappedException) ex).WrappedException : ex;
            ex1 = (Exception) obj;
          }
        }
        if (ex1 != null) {
          throw ex1;
        }
      }

      /// <summary>
      /// True only while enumerators may be open, which is in states 1 to 3.
      /// </summary>
      public override bool CheckClose
      {
        get {
          switch (State) {
            case 0:
            case 4:
              return false;
            default:
              return true;
          }
        }
      }

      [DebuggerNonUserCode]
      public override EoS.Optimization.Candidate LastGenerated
      {
        get { return current; }
      }

      [DebuggerNonUserCode]
      public override IEnumerator<EoS.Optimization.Candidate> GetFreshEnumerator()
      {
        // Starts a new enumeration with the same captured inputs and a reset state, so each
        // enumerator walks all pairs independently.
        return new CandidateSearchHelpers.NeighbourCandidateSequence(@this, mesh, Dimension, Delta, inRange, 0, 0, null, null, null, 0, null);
      }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    [Serializable]
    internal sealed class IdentityString : FSharpFunc<string, string>
    {
      [DebuggerNonUserCode]
      internal IdentityString()
      {
      }

      public override string Invoke(string x) {
        return x;
      }
    }

    /// <summary>
    /// Forwards every call to Inner.
    /// </summary>
    [Serializable]
    internal sealed class ComposedStringFunction : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      [DebuggerNonUserCode]
      internal ComposedStringFunction(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(string value)
      {
        return Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Builds the per-phase string function from Factory and wraps it in a ComposedStringFunction.
    /// </summary>
    [Serializable]
    internal sealed class PhaseFormatterFactory : FSharpFunc<IPhase, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IPhase, FSharpFunc<string, string>> Factory;
      [DebuggerNonUserCode]
      internal PhaseFormatterFactory(FSharpFunc<IPhase, FSharpFunc<string, string>> factory)
      {
        this.Factory = factory;
      }

      public override FSharpFunc<string, string> Invoke(IPhase phase)
      {
        return new CandidateSearchHelpers.ComposedStringFunction(Factory.Invoke(phase));
      }
    }

    /// <summary>
    /// Formats a double with the invariant culture, so 1.5 becomes "1.5" even where the current
    /// culture uses a decimal comma.
    /// </summary>
    [Serializable]
    internal sealed class InvariantDoubleFormatter : FSharpFunc<double, string>
    {
      [DebuggerNonUserCode]
      internal InvariantDoubleFormatter()
      {
      }

      public override string Invoke(double x) {
        object obj;
        obj = x;
        if (obj != null) {
          IFormattable formattable;
          formattable = obj as IFormattable;
          if (formattable != null)
            return formattable.ToString(null, CultureInfo.InvariantCulture);
          else
            return obj.ToString();
        }
        else
          return "";
      }
    }
  }
}
