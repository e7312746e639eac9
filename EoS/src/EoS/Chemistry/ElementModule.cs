/*
 * Gives each element, from hydrogen through bohrium, a static read-only property named by its
 * chemical symbol, so callers can write ElementModule.Fe instead of the element's full name. Each
 * property is a getter with no backing field that forwards to the like-named member of the aliased
 * type, so this class stores nothing and each read returns whatever that member returns at that
 * moment. The properties run in order of atomic number, one per element, 107 in all.
 */
namespace EoS.Chemistry
{
    using ChemicalElement = global::d.l.Chemistry.Element;

    /// <summary>
    /// Property names are chemical symbols, not English names, so each lookup follows the symbol:
    /// Fe forwards to Iron, Na to Sodium, K to Potassium, W to Tungsten. C# names are
    /// case-sensitive, so a new entry must copy the symbol's exact capitalisation; Co and CO would
    /// be two different properties.
    /// </summary>
    public static class ElementModule
    {
        /// <summary>
        /// Nothing is cached here: each read returns whatever the aliased member returns, and the
        /// getter adds no null check, validation or explicit conversion of its own.
        /// </summary>
        public static Element H { get { return ChemicalElement.Hydrogen; } }
        public static Element He { get { return ChemicalElement.Helium; } }
        public static Element Li { get { return ChemicalElement.Lithium; } }
        public static Element Be { get { return ChemicalElement.Beryllium; } }
        public static Element B { get { return ChemicalElement.Boron; } }
        public static Element C { get { return ChemicalElement.Carbon; } }
        public static Element N { get { return ChemicalElement.Nitrogen; } }
        public static Element O { get { return ChemicalElement.Oxygen; } }
        public static Element F { get { return ChemicalElement.Fluorine; } }
        public static Element Ne { get { return ChemicalElement.Neon; } }
        public static Element Na { get { return ChemicalElement.Sodium; } }
        public static Element Mg { get { return ChemicalElement.Magnesium; } }
        /// <summary>
        /// Each target name must match the aliased member's spelling exactly, as with Aluminium,
        /// Sulfur and Caesium. A different spelling is a compile error, not a silent miss.
        /// </summary>
        public static Element Al { get { return ChemicalElement.Aluminium; } }
        public static Element Si { get { return ChemicalElement.Silicon; } }
        public static Element P { get { return ChemicalElement.Phosphorus; } }
        public static Element S { get { return ChemicalElement.Sulfur; } }
        public static Element Cl { get { return ChemicalElement.Chlorine; } }
        public static Element Ar { get { return ChemicalElement.Argon; } }
        public static Element K { get { return ChemicalElement.Potassium; } }
        public static Element Ca { get { return ChemicalElement.Calcium; } }
        public static Element Sc { get { return ChemicalElement.Scandium; } }
        public static Element Ti { get { return ChemicalElement.Titanium; } }
        public static Element V { get { return ChemicalElement.Vanadium; } }
        public static Element Cr { get { return ChemicalElement.Chromium; } }
        public static Element Mn { get { return ChemicalElement.Manganese; } }
        public static Element Fe { get { return ChemicalElement.Iron; } }
        public static Element Co { get { return ChemicalElement.Cobalt; } }
        public static Element Ni { get { return ChemicalElement.Nickel; } }
        public static Element Cu { get { return ChemicalElement.Copper; } }
        public static Element Zn { get { return ChemicalElement.Zinc; } }
        public static Element Ga { get { return ChemicalElement.Gallium; } }
        public static Element Ge { get { return ChemicalElement.Germanium; } }
        public static Element As { get { return ChemicalElement.Arsenic; } }
        public static Element Se { get { return ChemicalElement.Selenium; } }
        public static Element Br { get { return ChemicalElement.Bromine; } }
        public static Element Kr { get { return ChemicalElement.Krypton; } }
        public static Element Rb { get { return ChemicalElement.Rubidium; } }
        public static Element Sr { get { return ChemicalElement.Strontium; } }
        public static Element Y { get { return ChemicalElement.Yttrium; } }
        public static Element Zr { get { return ChemicalElement.Zirconium; } }
        public static Element Nb { get { return ChemicalElement.Niobium; } }
        public static Element Mo { get { return ChemicalElement.Molybdenum; } }
        public static Element Tc { get { return ChemicalElement.Technetium; } }
        public static Element Ru { get { return ChemicalElement.Ruthenium; } }
        public static Element Rh { get { return ChemicalElement.Rhodium; } }
        public static Element Pd { get { return ChemicalElement.Palladium; } }
        public static Element Ag { get { return ChemicalElement.Silver; } }
        public static Element Cd { get { return ChemicalElement.Cadmium; } }
        public static Element In { get { return ChemicalElement.Indium; } }
        public static Element Sn { get { return ChemicalElement.Tin; } }
        public static Element Sb { get { return ChemicalElement.Antimony; } }
        public static Element Te { get { return ChemicalElement.Tellurium; } }
        public static Element I { get { return ChemicalElement.Iodine; } }
        public static Element Xe { get { return ChemicalElement.Xenon; } }
        public static Element Cs { get { return ChemicalElement.Caesium; } }
        public static Element Ba { get { return ChemicalElement.Barium; } }
        public static Element La { get { return ChemicalElement.Lanthanum; } }
        public static Element Ce { get { return ChemicalElement.Cerium; } }
        public static Element Pr { get { return ChemicalElement.Praseodymium; } }
        public static Element Nd { get { return ChemicalElement.Neodymium; } }
        public static Element Pm { get { return ChemicalElement.Promethium; } }
        public static Element Sm { get { return ChemicalElement.Samarium; } }
        public static Element Eu { get { return ChemicalElement.Europium; } }
        public static Element Gd { get { return ChemicalElement.Gadolinium; } }
        public static Element Tb { get { return ChemicalElement.Terbium; } }
        public static Element Dy { get { return ChemicalElement.Dysprosium; } }
        public static Element Ho { get { return ChemicalElement.Holmium; } }
        public static Element Er { get { return ChemicalElement.Erbium; } }
        public static Element Tm { get { return ChemicalElement.Thulium; } }
        public static Element Yb { get { return ChemicalElement.Ytterbium; } }
        public static Element Lu { get { return ChemicalElement.Lutetium; } }
        public static Element Hf { get { return ChemicalElement.Hafnium; } }
        public static Element Ta { get { return ChemicalElement.Tantalum; } }
        public static Element W { get { return ChemicalElement.Tungsten; } }
        public static Element Re { get { return ChemicalElement.Rhenium; } }
        public static Element Os { get { return ChemicalElement.Osmium; } }
        public static Element Ir { get { return ChemicalElement.Iridium; } }
        public static Element Pt { get { return ChemicalElement.Platinum; } }
        public static Element Au { get { return ChemicalElement.Gold; } }
        public static Element Hg { get { return ChemicalElement.Mercury; } }
        public static Element Tl { get { return ChemicalElement.Thallium; } }
        public static Element Pb { get { return ChemicalElement.Lead; } }
        public static Element Bi { get { return ChemicalElement.Bismuth; } }
        public static Element Po { get { return ChemicalElement.Polonium; } }
        public static Element At { get { return ChemicalElement.Astatine; } }
        public static Element Rn { get { return ChemicalElement.Radon; } }
        public static Element Fr { get { return ChemicalElement.Francium; } }
        public static Element Ra { get { return ChemicalElement.Radium; } }
        public static Element Ac { get { return ChemicalElement.Actinium; } }
        public static Element Th { get { return ChemicalElement.Thorium; } }
        public static Element Pa { get { return ChemicalElement.Protactinium; } }
        public static Element U { get { return ChemicalElement.Uranium; } }
        public static Element Np { get { return ChemicalElement.Neptunium; } }
        public static Element Pu { get { return ChemicalElement.Plutonium; } }
        public static Element Am { get { return ChemicalElement.Americium; } }
        public static Element Cm { get { return ChemicalElement.Curium; } }
        public static Element Bk { get { return ChemicalElement.Berkelium; } }
        public static Element Cf { get { return ChemicalElement.Californium; } }
        public static Element Es { get { return ChemicalElement.Einsteinium; } }
        public static Element Fm { get { return ChemicalElement.Fermium; } }
        public static Element Md { get { return ChemicalElement.Mendelevium; } }
        /// <summary>
        /// No is the symbol for nobelium; the property returns an element and has nothing to do
        /// with a yes/no value.
        /// </summary>
        public static Element No { get { return ChemicalElement.Nobelium; } }
        public static Element Lr { get { return ChemicalElement.Lawrencium; } }
        public static Element Rf { get { return ChemicalElement.Rutherfordium; } }
        public static Element Db { get { return ChemicalElement.Dubnium; } }
        public static Element Sg { get { return ChemicalElement.Seaborgium; } }
        /// <summary>
        /// The list ends here with bohrium, atomic number 107. A symbol beyond it, such as Hs, has
        /// no property in this class, and referencing ElementModule.Hs fails to compile.
        /// </summary>
        public static Element Bh { get { return ChemicalElement.Bohrium; } }
    }
}
