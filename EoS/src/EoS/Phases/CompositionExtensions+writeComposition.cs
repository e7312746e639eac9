/*
 * Prints a composition tree: one line with the model's total amount, then, one indent deeper,
 * either one subtree per phase of a container or one line per component amount. A container's
 * composition array is cut into consecutive slices, one per phase, in enumeration order. The phase
 * recursion goes through a closure that carries the writer and the indent.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace EoS.Phases
{
    public static partial class CompositionExtensions
    {
        /// <summary>
        /// Writes the amount of thel, then, one indent deeper, each phase of a container with its
        /// own slice of x, or else each component of x.
        /// </summary>
        internal static void writeComposition(TextWriter @out, string indent, string prefix, IThermoElastic thel, double[] x)
        {
            // A null composition counts as one unit of the model, so nested phases also print 1.
            // With {0.5, 0.0, 1.5} the amount is 2.
            double amount = (x == null) ? 1.0 : x.Sum();
            new CompositionExtensions.StringToDoubleClosure(ExtraTopLevelOperators.PrintFormatLineToTextWriter<FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>>>>(@out, new PrintfFormat<FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, Unit>>>, TextWriter, Unit, Unit>("%s%g %O"))).Invoke(prefix).Invoke(amount).Invoke(thel);
            string inner = prefix + indent;
            // The container branch is checked first, so a container never prints its own
            // components; its XLength is not used here.
            IEnumerable<IPhase> phases = thel as IEnumerable<IPhase>;
            if (phases != null)
            {
                FSharpFunc<IPhase, FSharpFunc<double[], Unit>> walk = new CompositionExtensions.WalkStringClosure(new CompositionExtensions.WriteCompositionClosure(@out, indent)).Invoke(inner);
                // Slices run back to back: phases of lengths 1 and 2 over {1, 2, 3} get {1} and
                // {2, 3}. Their lengths must not add up to more than x.Length, or GetSubArray
                // throws.
                int offset = 0;
                foreach (IPhase phase in phases)
                {
                    // Every enumerated phase must also implement IThermoElastic, or this cast
                    // throws.
                    int length = ((IThermoElastic)phase).XLength;
                    walk.Invoke(phase).Invoke((x == null) ? null : ArrayModule.GetSubArray<double>(x, offset, length));
                    offset += length;
                }
            }
            else if (thel.XLength > 1 && x != null)
            {
                for (int i = 0; i < x.Length; i++)
                    new CompositionExtensions.StringDoubleThermoElasticIntClosure(ExtraTopLevelOperators.PrintFormatLineToTextWriter<FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>>>>(@out, new PrintfFormat<FSharpFunc<string, FSharpFunc<double, FSharpFunc<IThermoElastic, FSharpFunc<int, Unit>>>>, TextWriter, Unit, Unit>("%s%g %O[%d]"))).Invoke(inner).Invoke(x[i]).Invoke(thel).Invoke(i);
            }
        }
    }
}
