using Microsoft.FSharp.Core;


namespace EoS
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Math
    {
        /// <summary>
        /// The derivative of f at x by Ridders' extrapolation of finite differences: the step
        /// starts at step and shrinks until the estimated error, relative to the estimate, is
        /// below tolerance or stops improving, and the best estimate is returned. Direction 0
        /// takes central differences; 1 samples f only at x and above, -1 only at x and below.
        /// </summary>
        public static double derive(double tolerance, double step, FSharpFunc<double, double> f, double x, int direction)
        {
            double fx = (direction == 0) ? 0.0 : f.Invoke(x);
            double shrink = (direction == 0) ? Shrink * Shrink : Shrink;
            double[,] table = new double[Steps, Steps];
            double h = step;
            table[0, 0] = Math.difference(f, x, fx, h, direction);
            double best = table[0, 0];
            double error = double.MaxValue;
            for (int i = 1; i < Steps; i++)
            {
                h /= Shrink;
                table[0, i] = Math.difference(f, x, fx, h, direction);
                double factor = shrink;
                for (int j = 1; j <= i; j++)
                {
                    table[j, i] = (table[j - 1, i] * factor - table[j - 1, i - 1]) / (factor - 1.0);
                    factor *= shrink;
                    double estimate = System.Math.Max(System.Math.Abs(table[j, i] - table[j - 1, i]), System.Math.Abs(table[j, i] - table[j - 1, i - 1]));
                    if (estimate <= error)
                    {
                        error = estimate;
                        best = table[j, i];
                    }
                }
                if (error <= tolerance * System.Math.Abs(best) || System.Math.Abs(table[i, i] - table[i - 1, i - 1]) >= 2.0 * error)
                    break;
            }
            return best;
        }

        internal static double difference(FSharpFunc<double, double> f, double x, double fx, double h, int direction)
        {
            if (direction == 0)
                return (f.Invoke(x + h) - f.Invoke(x - h)) / (2.0 * h);
            return (f.Invoke(x + direction * h) - fx) / (direction * h);
        }

        internal const double Shrink = 1.4;

        internal const int Steps = 10;
    }
}
