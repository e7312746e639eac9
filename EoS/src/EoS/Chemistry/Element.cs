using Microsoft.FSharp.Core;


namespace EoS.Chemistry
{
    /// <summary>
    /// A chemical element: symbol, atomic number, name and molar mass in kg/mol. The shared
    /// instances are held by the element catalogue and compared by reference.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public sealed class Element
    {
        public Element(string symbol, int number, string name, double mass)
        {
            this.Symbol = symbol;
            this.Number = number;
            this.Name = name;
            this.Mass = mass;
        }

        public string Symbol { get; }
        public int Number { get; }
        public string Name { get; }
        public double Mass { get; }

        public override string ToString()
        {
            return this.Symbol;
        }
    }
}
