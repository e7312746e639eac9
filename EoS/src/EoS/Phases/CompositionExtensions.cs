/*
 * Writes the composition of a phase to a text writer and supplies the function objects behind that
 * printing. WriteComposition resolves each omitted optional argument to a default, which are the
 * console, a tab indent and an empty prefix, then hands everything to writeComposition.
 * WriteCompositionClosure fixes the writer and indent, so writeComposition can be called again
 * with only a prefix, phase and composition. The remaining classes adapt curried functions: each
 * Invoke passes its argument to the wrapped function and wraps the function returned in the next
 * adapter of its chain, so arguments are applied one at a time.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.IO;


namespace EoS.Phases
{
    [AutoOpen]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class CompositionExtensions
    {
        /// <summary>
        /// The argument counts tell F# callers that the phase forms one argument group and that the
        /// composition plus the three optional settings form a second group of four.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 4 })]
        public static void WriteComposition(IThermoElastic @this, double[] x, [OptionalArgument] FSharpOption<TextWriter> @out, [OptionalArgument] FSharpOption<string> indent, [OptionalArgument] FSharpOption<string> prefix)
        {
            // An omitted F# option arrives as null, so each null test picks the default. A
            // supplied writer is used as given and is not flushed or disposed here.
            TextWriter textWriter = (@out == null) ? Console.Out : @out.Value;
            string indentText = (indent == null) ? "\t" : indent.Value;
            string prefixText = (prefix == null) ? string.Empty : prefix.Value;
            // writeComposition does the actual printing. Arguments go in as writer, indent, prefix,
            // phase, composition, which differs from this method's own parameter order.
            CompositionExtensions.writeComposition(textWriter, indentText, prefixText, @this, x);
        }

        /// <summary>
        /// Captures the writer and indent so a nested phase can be printed with a different prefix,
        /// through writeComposition, without passing the writer and indent again.
        /// </summary>
        [Serializable]
        internal sealed class WriteCompositionClosure : OptimizedClosures.FSharpFunc<string, IThermoElastic, double[], Unit>
        {
            [DebuggerNonUserCode]
            internal WriteCompositionClosure(TextWriter @out, string indent)
            {
                this.@out = @out;
                this.indent = indent;
            }

            public override Unit Invoke(string prefix, IThermoElastic thel, double[] x)
            {
                CompositionExtensions.writeComposition(this.@out, this.indent, prefix, thel, x);
                // F# represents the unit value as null, so returning null here means the call
                // completed, not that it failed.
                return null;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TextWriter @out;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string indent;
        }

        /// <summary>
        /// Last stage of the prefix, amount, phase chain: applying the phase runs the wrapped
        /// action and passes its unit result straight back.
        /// </summary>
        [Serializable]
        internal sealed class ThermoElasticActionClosure : FSharpFunc<IThermoElastic, Unit>
        {
            [DebuggerNonUserCode]
            internal ThermoElasticActionClosure(FSharpFunc<IThermoElastic, Unit> inner)
            {
                this.Inner = inner;
            }

            public override Unit Invoke(IThermoElastic thel)
            {
                return this.Inner.Invoke(thel);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IThermoElastic, Unit> Inner;
        }

        /// <summary>
        /// Second stage: applying an amount calls the wrapped function at once and wraps the phase
        /// action it returns in ThermoElasticActionClosure.
        /// </summary>
        [Serializable]
        internal sealed class DoubleToActionClosure : FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>>
        {
            [DebuggerNonUserCode]
            internal DoubleToActionClosure(FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IThermoElastic, Unit> Invoke(double amount)
            {
                return new CompositionExtensions.ThermoElasticActionClosure(this.Inner.Invoke(amount));
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>> Inner;
        }

        /// <summary>
        /// Entry point of that chain, used as f.Invoke(prefix).Invoke(amount).Invoke(phase). Each
        /// stage calls the wrapped function immediately, so any work that function does on partial
        /// arguments happens at the stage that supplies them.
        /// </summary>
        [Serializable]
        internal sealed class StringToDoubleClosure : FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>>>
        {
            [DebuggerNonUserCode]
            internal StringToDoubleClosure(FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>> Invoke(string prefix)
            {
                return new CompositionExtensions.DoubleToActionClosure(this.Inner.Invoke(prefix));
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>>> Inner;
        }

        /// <summary>
        /// Final stage of the walk chain: forwards the composition array to the wrapped action.
        /// </summary>
        [Serializable]
        internal sealed class DoubleArrayActionClosure : FSharpFunc<double[], Unit>
        {
            [DebuggerNonUserCode]
            internal DoubleArrayActionClosure(FSharpFunc<double[], Unit> inner)
            {
                this.Inner = inner;
            }

            public override Unit Invoke(double[] x)
            {
                return this.Inner.Invoke(x);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<double[], Unit> Inner;
        }

        [Serializable]
        internal sealed class PhaseActionClosure : FSharpFunc<IPhase, FSharpFunc<double[], Unit>>
        {
            [DebuggerNonUserCode]
            internal PhaseActionClosure(FSharpFunc<IThermoElastic, FSharpFunc<double[], Unit>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<double[], Unit> Invoke(IPhase phase)
            {
                // Lets a function written for IThermoElastic take an IPhase. The cast throws
                // InvalidCastException for a non-null phase that doesn't implement IThermoElastic,
                // while a null phase passes through as null.
                return new CompositionExtensions.DoubleArrayActionClosure(this.Inner.Invoke((IThermoElastic)phase));
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IThermoElastic, FSharpFunc<double[], Unit>> Inner;
        }

        /// <summary>
        /// Presents a walk over IThermoElastic as a walk over IPhase. The prefix is applied to walk
        /// straight away, and the result is wrapped so the phase is cast before the composition is
        /// taken.
        /// </summary>
        [Serializable]
        internal sealed class WalkStringClosure : FSharpFunc<string, FSharpFunc<IPhase, FSharpFunc<double[], Unit>>>
        {
            [DebuggerNonUserCode]
            internal WalkStringClosure(FSharpFunc<string, FSharpFunc<IThermoElastic, FSharpFunc<double[], Unit>>> walk)
            {
                this.walk = walk;
            }

            public override FSharpFunc<IPhase, FSharpFunc<double[], Unit>> Invoke(string prefix)
            {
                return new CompositionExtensions.PhaseActionClosure(this.walk.Invoke(prefix));
            }

            public FSharpFunc<string, FSharpFunc<IThermoElastic, FSharpFunc<double[], Unit>>> walk;
        }

        /// <summary>
        /// Final stage of the prefix, amount, phase, integer chain: forwards the integer to the
        /// wrapped action.
        /// </summary>
        [Serializable]
        internal sealed class IntActionClosure : FSharpFunc<int, Unit>
        {
            [DebuggerNonUserCode]
            internal IntActionClosure(FSharpFunc<int, Unit> inner)
            {
                this.Inner = inner;
            }

            public override Unit Invoke(int i)
            {
                return this.Inner.Invoke(i);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;
        }

        /// <summary>
        /// Third stage: applying a phase yields an IntActionClosure around the wrapped function's
        /// integer action.
        /// </summary>
        [Serializable]
        internal sealed class ThermoElasticIntActionClosure : FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>
        {
            [DebuggerNonUserCode]
            internal ThermoElasticIntActionClosure(FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<int, Unit> Invoke(IThermoElastic thel)
            {
                return new CompositionExtensions.IntActionClosure(this.Inner.Invoke(thel));
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>> Inner;
        }

        /// <summary>
        /// Second stage: applying an amount yields the phase stage, wrapped in
        /// ThermoElasticIntActionClosure.
        /// </summary>
        [Serializable]
        internal sealed class DoubleThermoElasticIntClosure : FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>>
        {
            [DebuggerNonUserCode]
            internal DoubleThermoElasticIntClosure(FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>> Invoke(double amount)
            {
                return new CompositionExtensions.ThermoElasticIntActionClosure(this.Inner.Invoke(amount));
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>> Inner;
        }

        /// <summary>
        /// Entry point of a four-stage chain taking a prefix, an amount, a phase and an integer. It
        /// is built like StringToDoubleClosure, with one extra stage at the end.
        /// </summary>
        [Serializable]
        internal sealed class StringDoubleThermoElasticIntClosure : FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>>>
        {
            [DebuggerNonUserCode]
            internal StringDoubleThermoElasticIntClosure(FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>> Invoke(string prefix)
            {
                return new CompositionExtensions.DoubleThermoElasticIntClosure(this.Inner.Invoke(prefix));
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>>> Inner;
        }
    }
}
