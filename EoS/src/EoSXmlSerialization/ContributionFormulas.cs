/*
 * Holds F# closures and a sequence over contributions, each a pair of a phase and an amount.
 * ContributionSequence lazily reads the contribution child elements of an element into such pairs
 * through an XFormatter. SingleCompositionCheck passes pairs through or rejects them,
 * ContributionWriter renders each pair from its index, and ContributionEquality and
 * ContributionHash compare and hash pairs. The four accumulators are fold steps that take the
 * running total first and add the amount times a per-phase quantity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Linq;
using EoS.Chemistry;
using EoS.Phases;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace EoSXmlSerialization
{
    internal static class ContributionFormulas
    {
        /// <summary>
        /// The phase's Formula is called with a null argument, and the amount is kept unchanged.
        /// </summary>
        internal static Tuple<Formula, double> ToFormulaAmount(IPhase phase, double amount)
        {
            return new Tuple<Formula, double>(phase.Formula(null), amount);
        }

        internal sealed class SingleCompositionCheck : FSharpFunc<Tuple<IPhase, double>, Tuple<IPhase, double>>
        {
            internal SingleCompositionCheck()
            {
            }

            public override Tuple<IPhase, double> Invoke(Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                // The pair is returned as it is so the check can sit inside a map. Any XLength
                // other than 1 throws an ArgumentException that names the parameter
                // "contributions".
                if (phase.XLength == 1)
                {
                    return contribution;
                }
                throw new ArgumentException("Contributions with variable composition not supported", "contributions");
            }
        }

        internal sealed class ContributionWriter : OptimizedClosures.FSharpFunc<int, Tuple<IPhase, double>, Unit>
        {
            public StringBuilder buf;

            internal ContributionWriter(StringBuilder buf)
            {
                this.buf = buf;
            }

            /// <summary>
            /// i is the zero-based position, so "; " goes before every item except the first. For
            /// example, (0,(A,2)) then (1,(B,0.5)) yields "2*A; 0.5*B", where A and B stand for the
            /// phase text. Returning null gives F# unit.
            /// </summary>
            public override Unit Invoke(int i, Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                double amount = contribution.Item2;
                if (i > 0)
                {
                    buf.Append("; ");
                }
                // The amount is written in the invariant culture, like the phase text.
                StringBuilder builder = buf.Append(amount.ToString(CultureInfo.InvariantCulture)).Append('*');
                string text;
                // IFormattable phases are formatted with a null format and the invariant culture,
                // and other phases use ToString. A null phase writes nothing after the '*'.
                if (phase != null)
                {
                    IFormattable formattable = phase as IFormattable;
                    if (formattable != null)
                    {
                        text = formattable.ToString(null, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        text = phase.ToString();
                    }
                }
                else
                {
                    text = "";
                }
                builder.Append(text);
                return null;
            }
        }

        /// <summary>
        /// This is a state machine with four states. State 0 means not started, 1 means the
        /// enumerator is open, 2 means an item has been yielded, and 3 means finished. The other
        /// fields carry the formatter, the source element, the current child, the enumerator and
        /// the current pair between calls.
        /// </summary>
        internal sealed class ContributionSequence : GeneratedSequenceBase<Tuple<IPhase, double>>
        {
            public EoS.Xml.XFormatter context;
            public XElement element;
            public XElement Contribution;
            public IEnumerator<XElement> @enum;
            public int State;
            public Tuple<IPhase, double> current;

            public ContributionSequence(EoS.Xml.XFormatter context, XElement element, XElement contribution, IEnumerator<XElement> @enum, int state, Tuple<IPhase, double> current)
            {
                this.context = context;
                this.element = element;
                this.Contribution = contribution;
                this.@enum = @enum;
                this.State = state;
                this.current = current;
            }

            /// <summary>
            /// The method returns 1 when current holds a new pair and 0 at the end. The first call,
            /// in state 0, opens the enumerator over the EoS contribution children. Resuming in
            /// state 2 drops the previous child and advances. Resuming in state 1 ends the
            /// sequence, and state 3 stays finished.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<Tuple<IPhase, double>> next)
            {
                switch (State)
                {
                    case 1:
                        return Finish();
                    case 2:
                        Contribution = null;
                        break;
                    case 3:
                        current = null;
                        return 0;
                    default:
                        @enum = element.Elements(EoS.Xml.XNamespace.EoS + "contribution").GetEnumerator();
                        State = 1;
                        break;
                }
                if (@enum.MoveNext())
                {
                    Contribution = @enum.Current;
                    State = 2;
                    // The phase is deserialized from the child element named by EoSPhase, and the
                    // amount comes from GetQuantity with "1" and the contribution element.
                    current = new Tuple<IPhase, double>(
                        context.Deserialize<IPhase>(Contribution.Element(EoS.Xml.XName.EoSPhase)),
                        context.GetQuantity("1", Contribution));
                    return 1;
                }
                return Finish();
            }

            /// <summary>
            /// State is set to 3 before disposing, so a second call cannot dispose the enumerator
            /// again. Clearing current leaves LastGenerated null after the end.
            /// </summary>
            private int Finish()
            {
                State = 3;
                if (@enum != null)
                {
                    @enum.Dispose();
                }
                @enum = null;
                State = 3;
                current = null;
                return 0;
            }

            /// <summary>
            /// State becomes 3 before Dispose, so the loop ends even if Dispose throws. The caught
            /// exception is rethrown only after the state is final.
            /// </summary>
            public override void Close()
            {
                Exception error = null;
                while (State != 3)
                {
                    try
                    {
                        if (State == 1 || State == 2)
                        {
                            State = 3;
                            if (@enum != null)
                            {
                                @enum.Dispose();
                            }
                        }
                        State = 3;
                        current = null;
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                }
                if (error != null)
                {
                    throw error;
                }
            }

            public override bool CheckClose
            {
                // True only in states 1 and 2, which are the states where an enumerator may be
                // open and need Close.
                get { return State != 0 && State != 3; }
            }

            public override Tuple<IPhase, double> LastGenerated
            {
                get { return current; }
            }

            /// <summary>
            /// A fresh instance starts in state 0 with the same formatter and element, so each
            /// enumeration reads the children again from the start.
            /// </summary>
            public override IEnumerator<Tuple<IPhase, double>> GetFreshEnumerator()
            {
                return new ContributionSequence(context, element, null, null, 0, null);
            }
        }

        internal sealed class ContributionEquality : OptimizedClosures.FSharpFunc<Tuple<IPhase, double>, Tuple<IPhase, double>, bool>
        {
            internal ContributionEquality()
            {
            }

            public override bool Invoke(Tuple<IPhase, double> x, Tuple<IPhase, double> y)
            {
                IPhase phase = x.Item1;
                double amount = x.Item2;
                IPhase otherPhase = y.Item1;
                double otherAmount = y.Item2;
                // Phases are compared with F# generic equality, and amounts with ==. Pairs with a
                // NaN amount are therefore never equal, even to themselves.
                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IPhase>(LanguagePrimitives.GenericEqualityComparer, phase, otherPhase))
                {
                    return amount == otherAmount;
                }
                return false;
            }
        }

        internal sealed class ContributionHash : OptimizedClosures.FSharpFunc<int, Tuple<IPhase, double>, int>
        {
            internal ContributionHash()
            {
            }

            public override int Invoke(int acc, Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                double amount = contribution.Item2;
                // The cast binds before the multiplication, so the amount is truncated first. For
                // example, acc 10, amount 2.7 and phase hash 5 give 10 + 2*5 = 20. Any amount
                // between -1 and 1 adds nothing.
                return acc + (int)amount * phase.GetHashCode();
            }
        }

        internal sealed class MassAccumulator : OptimizedClosures.FSharpFunc<double, Tuple<IPhase, double>, double>
        {
            internal MassAccumulator()
            {
            }

            public override double Invoke(double m, Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                double amount = contribution.Item2;
                // Each step adds amount times the phase mass. Starting at 0, (A,2) with mass 18
                // and then (B,0.5) with mass 32 give 36, then 52.
                return m + amount * phase.Mass(null);
            }
        }

        internal sealed class AtomAccumulator : OptimizedClosures.FSharpFunc<double, Tuple<IPhase, double>, double>
        {
            internal AtomAccumulator()
            {
            }

            public override double Invoke(double c, Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                double amount = contribution.Item2;
                // The running count grows by amount times the phase's atom count, with Atoms
                // called with a null argument.
                return c + amount * phase.Atoms(null);
            }
        }

        internal sealed class EnergyAccumulator : OptimizedClosures.FSharpFunc<double, Tuple<IPhase, double>, double>
        {
            /// <summary>
            /// Pressure and temperature are fixed when the accumulator is built, so every
            /// contribution in one fold is evaluated at the same conditions.
            /// </summary>
            public double Pressure;
            public double Temperature;

            internal EnergyAccumulator(double p, double T)
            {
                this.Pressure = p;
                this.Temperature = T;
            }

            public override double Invoke(double G, Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                double amount = contribution.Item2;
                // The total adds amount-weighted phase energies. For example, G 0, (A,2) with
                // energy -10 and (B,1) with energy 4 give -20, then -16.
                return G + amount * phase.Energy(Pressure, Temperature, null);
            }
        }

        internal sealed class EntropyAccumulator : OptimizedClosures.FSharpFunc<double, Tuple<IPhase, double>, double>
        {
            public double Pressure;
            public double Temperature;

            internal EntropyAccumulator(double p, double T)
            {
                this.Pressure = p;
                this.Temperature = T;
            }

            public override double Invoke(double S, Tuple<IPhase, double> contribution)
            {
                IPhase phase = contribution.Item1;
                double amount = contribution.Item2;
                // Entropy is summed the same way, weighting each phase's value at the stored
                // pressure and temperature by its amount.
                return S + amount * phase.Entropy(Pressure, Temperature, null);
            }
        }
    }
}
