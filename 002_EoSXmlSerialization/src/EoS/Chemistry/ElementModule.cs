namespace EoS.Chemistry
{
    using ChemicalElement = global::d.l.Chemistry.Element;

    /// <summary>
    /// Each property forwards to the same-named member of the element catalogue, so the shorthand
    /// and the long name always give back what the catalogue holds for that element. The class
    /// stores no state and creates nothing of its own. The range runs from hydrogen through
    /// bohrium, following the periodic table. Adding an element means adding a property here as
    /// well as in the catalogue; nothing adds it automatically.
    /// </summary>
    public static class ElementModule
    {
        /// <summary>
        /// The shorthand is the periodic-table symbol with its exact case. "H" and "Hg" are
        /// different properties, and so are "Co" and "C" followed by "O". Code that builds or
        /// parses formulas must keep the symbol's case, or a two-letter symbol can be read as two
        /// one-letter ones.
        /// </summary>
        public static ChemicalElement H { get { return ChemicalElement.Hydrogen; } }
        public static ChemicalElement He { get { return ChemicalElement.Helium; } }
        public static ChemicalElement Li { get { return ChemicalElement.Lithium; } }
        public static ChemicalElement Be { get { return ChemicalElement.Beryllium; } }
        /// <summary>
        /// One-letter symbols such as B, C, N, O, F, P, S, K, V, Y, I, W and U share names with
        /// common generic type parameters and loop variables. Inside a method that declares such a
        /// name, the local name hides this property, and the property has to be reached as
        /// ElementModule.B and so on.
        /// </summary>
        public static ChemicalElement B { get { return ChemicalElement.Boron; } }
        public static ChemicalElement C { get { return ChemicalElement.Carbon; } }
        public static ChemicalElement N { get { return ChemicalElement.Nitrogen; } }
        public static ChemicalElement O { get { return ChemicalElement.Oxygen; } }
        public static ChemicalElement F { get { return ChemicalElement.Fluorine; } }
        public static ChemicalElement Ne { get { return ChemicalElement.Neon; } }
        public static ChemicalElement Na { get { return ChemicalElement.Sodium; } }
        public static ChemicalElement Mg { get { return ChemicalElement.Magnesium; } }
        public static ChemicalElement Al { get { return ChemicalElement.Aluminium; } }
        public static ChemicalElement Si { get { return ChemicalElement.Silicon; } }
        public static ChemicalElement P { get { return ChemicalElement.Phosphorus; } }
        public static ChemicalElement S { get { return ChemicalElement.Sulfur; } }
        public static ChemicalElement Cl { get { return ChemicalElement.Chlorine; } }
        public static ChemicalElement Ar { get { return ChemicalElement.Argon; } }
        public static ChemicalElement K { get { return ChemicalElement.Potassium; } }
        public static ChemicalElement Ca { get { return ChemicalElement.Calcium; } }
        public static ChemicalElement Sc { get { return ChemicalElement.Scandium; } }
        public static ChemicalElement Ti { get { return ChemicalElement.Titanium; } }
        public static ChemicalElement V { get { return ChemicalElement.Vanadium; } }
        public static ChemicalElement Cr { get { return ChemicalElement.Chromium; } }
        public static ChemicalElement Mn { get { return ChemicalElement.Manganese; } }
        public static ChemicalElement Fe { get { return ChemicalElement.Iron; } }
        public static ChemicalElement Co { get { return ChemicalElement.Cobalt; } }
        public static ChemicalElement Ni { get { return ChemicalElement.Nickel; } }
        public static ChemicalElement Cu { get { return ChemicalElement.Copper; } }
        public static ChemicalElement Zn { get { return ChemicalElement.Zinc; } }
        public static ChemicalElement Ga { get { return ChemicalElement.Gallium; } }
        public static ChemicalElement Ge { get { return ChemicalElement.Germanium; } }
        /// <summary>
        /// "As" is a C# keyword, so other C# code must write ElementModule.@As to reach this
        /// property. F# and other .NET languages can use the name as it stands.
        /// </summary>
        public static ChemicalElement As { get { return ChemicalElement.Arsenic; } }
        public static ChemicalElement Se { get { return ChemicalElement.Selenium; } }
        public static ChemicalElement Br { get { return ChemicalElement.Bromine; } }
        public static ChemicalElement Kr { get { return ChemicalElement.Krypton; } }
        public static ChemicalElement Rb { get { return ChemicalElement.Rubidium; } }
        public static ChemicalElement Sr { get { return ChemicalElement.Strontium; } }
        public static ChemicalElement Y { get { return ChemicalElement.Yttrium; } }
        public static ChemicalElement Zr { get { return ChemicalElement.Zirconium; } }
        public static ChemicalElement Nb { get { return ChemicalElement.Niobium; } }
        public static ChemicalElement Mo { get { return ChemicalElement.Molybdenum; } }
        public static ChemicalElement Tc { get { return ChemicalElement.Technetium; } }
        public static ChemicalElement Ru { get { return ChemicalElement.Ruthenium; } }
        public static ChemicalElement Rh { get { return ChemicalElement.Rhodium; } }
        public static ChemicalElement Pd { get { return ChemicalElement.Palladium; } }
        public static ChemicalElement Ag { get { return ChemicalElement.Silver; } }
        public static ChemicalElement Cd { get { return ChemicalElement.Cadmium; } }
        /// <summary>
        /// "In" is not a reserved word in C#, since only lower-case "in" is, so this name can be
        /// used directly. It has to keep its capital letter for that to hold.
        /// </summary>
        public static ChemicalElement In { get { return ChemicalElement.Indium; } }
        public static ChemicalElement Sn { get { return ChemicalElement.Tin; } }
        public static ChemicalElement Sb { get { return ChemicalElement.Antimony; } }
        public static ChemicalElement Te { get { return ChemicalElement.Tellurium; } }
        public static ChemicalElement I { get { return ChemicalElement.Iodine; } }
        public static ChemicalElement Xe { get { return ChemicalElement.Xenon; } }
        public static ChemicalElement Cs { get { return ChemicalElement.Caesium; } }
        public static ChemicalElement Ba { get { return ChemicalElement.Barium; } }
        public static ChemicalElement La { get { return ChemicalElement.Lanthanum; } }
        public static ChemicalElement Ce { get { return ChemicalElement.Cerium; } }
        public static ChemicalElement Pr { get { return ChemicalElement.Praseodymium; } }
        public static ChemicalElement Nd { get { return ChemicalElement.Neodymium; } }
        public static ChemicalElement Pm { get { return ChemicalElement.Promethium; } }
        public static ChemicalElement Sm { get { return ChemicalElement.Samarium; } }
        public static ChemicalElement Eu { get { return ChemicalElement.Europium; } }
        public static ChemicalElement Gd { get { return ChemicalElement.Gadolinium; } }
        public static ChemicalElement Tb { get { return ChemicalElement.Terbium; } }
        public static ChemicalElement Dy { get { return ChemicalElement.Dysprosium; } }
        public static ChemicalElement Ho { get { return ChemicalElement.Holmium; } }
        public static ChemicalElement Er { get { return ChemicalElement.Erbium; } }
        public static ChemicalElement Tm { get { return ChemicalElement.Thulium; } }
        public static ChemicalElement Yb { get { return ChemicalElement.Ytterbium; } }
        public static ChemicalElement Lu { get { return ChemicalElement.Lutetium; } }
        public static ChemicalElement Hf { get { return ChemicalElement.Hafnium; } }
        public static ChemicalElement Ta { get { return ChemicalElement.Tantalum; } }
        public static ChemicalElement W { get { return ChemicalElement.Tungsten; } }
        public static ChemicalElement Re { get { return ChemicalElement.Rhenium; } }
        public static ChemicalElement Os { get { return ChemicalElement.Osmium; } }
        public static ChemicalElement Ir { get { return ChemicalElement.Iridium; } }
        public static ChemicalElement Pt { get { return ChemicalElement.Platinum; } }
        public static ChemicalElement Au { get { return ChemicalElement.Gold; } }
        public static ChemicalElement Hg { get { return ChemicalElement.Mercury; } }
        public static ChemicalElement Tl { get { return ChemicalElement.Thallium; } }
        public static ChemicalElement Pb { get { return ChemicalElement.Lead; } }
        public static ChemicalElement Bi { get { return ChemicalElement.Bismuth; } }
        public static ChemicalElement Po { get { return ChemicalElement.Polonium; } }
        public static ChemicalElement At { get { return ChemicalElement.Astatine; } }
        public static ChemicalElement Rn { get { return ChemicalElement.Radon; } }
        public static ChemicalElement Fr { get { return ChemicalElement.Francium; } }
        public static ChemicalElement Ra { get { return ChemicalElement.Radium; } }
        public static ChemicalElement Ac { get { return ChemicalElement.Actinium; } }
        public static ChemicalElement Th { get { return ChemicalElement.Thorium; } }
        public static ChemicalElement Pa { get { return ChemicalElement.Protactinium; } }
        public static ChemicalElement U { get { return ChemicalElement.Uranium; } }
        public static ChemicalElement Np { get { return ChemicalElement.Neptunium; } }
        public static ChemicalElement Pu { get { return ChemicalElement.Plutonium; } }
        public static ChemicalElement Am { get { return ChemicalElement.Americium; } }
        public static ChemicalElement Cm { get { return ChemicalElement.Curium; } }
        public static ChemicalElement Bk { get { return ChemicalElement.Berkelium; } }
        public static ChemicalElement Cf { get { return ChemicalElement.Californium; } }
        public static ChemicalElement Es { get { return ChemicalElement.Einsteinium; } }
        public static ChemicalElement Fm { get { return ChemicalElement.Fermium; } }
        public static ChemicalElement Md { get { return ChemicalElement.Mendelevium; } }
        /// <summary>
        /// The symbol "No" is used unchanged even though it reads like an ordinary word. It should
        /// not be renamed, because callers look elements up by their exact symbol.
        /// </summary>
        public static ChemicalElement No { get { return ChemicalElement.Nobelium; } }
        public static ChemicalElement Lr { get { return ChemicalElement.Lawrencium; } }
        public static ChemicalElement Rf { get { return ChemicalElement.Rutherfordium; } }
        public static ChemicalElement Db { get { return ChemicalElement.Dubnium; } }
        public static ChemicalElement Sg { get { return ChemicalElement.Seaborgium; } }
        /// <summary>
        /// Bohrium is the last element exposed. A symbol past this point gives a compile error at
        /// the call site rather than a null at run time.
        /// </summary>
        public static ChemicalElement Bh { get { return ChemicalElement.Bohrium; } }
    }
}
