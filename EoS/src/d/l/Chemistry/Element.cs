/*
 * Builds one shared table of chemical elements, hydrogen through bohrium, as static read-only
 * fields, each holding an EoS.Chemistry.Element. The fields have no initializers, so the static
 * constructor fills all 107 of them in ascending atomic number. The runtime runs that constructor
 * once, before the first access to any static member of the class. Because of that, readers of an
 * element field see a constructed value unless the constructor itself failed. Each entry is built
 * from a symbol, an atomic number, a display name and an atomic weight scaled by 0.001.
 */
namespace d.l.Chemistry {
using EoS.Chemistry;
using System.Diagnostics;

/// <summary>
/// Static holder with the same simple name as the type it stores. Inside namespace d.l.Chemistry,
/// name lookup finds this class before any type brought in by the using directive, so an
/// unqualified Element here means this static class. That is why every field type and every
/// constructor call writes EoS.Chemistry.Element in full. Being internal, the table is reachable
/// only from within the same assembly.
/// </summary>
internal static class Element
{
  /// <summary>
  /// DebuggerBrowsable with Never hides the field below it from the debugger's variable and watch
  /// windows, so expanding this class while debugging shows no element entries. The attribute
  /// covers only the one member it precedes, which is why it is repeated before every field. It has
  /// no effect on how the program runs.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Hydrogen;
  /// <summary>
  /// Fields are declared in ascending atomic number, the same order the static constructor assigns
  /// them. Declaration order has no effect on behaviour, because each field is set by name rather
  /// than by position.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Helium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Lithium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Beryllium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Boron;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Carbon;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Nitrogen;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Oxygen;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Fluorine;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Neon;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Sodium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Magnesium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Aluminium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Silicon;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Phosphorus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Sulfur;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Chlorine;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Argon;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Potassium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Calcium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Scandium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Titanium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Vanadium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Chromium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Manganese;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Iron;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Cobalt;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Nickel;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Copper;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Zinc;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Gallium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Germanium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Arsenic;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Selenium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Bromine;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Krypton;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Rubidium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Strontium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Yttrium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Zirconium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Niobium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Molybdenum;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Technetium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Ruthenium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Rhodium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Palladium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Silver;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Cadmium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Indium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Tin;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Antimony;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Tellurium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Iodine;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Xenon;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Caesium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Barium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Lanthanum;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Cerium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Praseodymium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Neodymium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Promethium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Samarium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Europium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Gadolinium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Terbium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Dysprosium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Holmium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Erbium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Thulium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Ytterbium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Lutetium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Hafnium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Tantalum;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Tungsten;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Rhenium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Osmium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Iridium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Platinum;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Gold;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Mercury;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Thallium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Lead;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Bismuth;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Polonium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Astatine;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Radon;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Francium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Radium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Actinium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Thorium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Protactinium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Uranium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Neptunium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Plutonium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Americium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Curium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Berkelium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Californium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Einsteinium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Fermium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Mendelevium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Nobelium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Lawrencium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Rutherfordium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Dubnium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Seaborgium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly EoS.Chemistry.Element Bohrium;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static int ElementCount;

  /// <summary>
  /// Assigns every read-only field. C# lets a static readonly field be written only in its
  /// initializer or in the static constructor, so a new element must be created here. If any
  /// EoS.Chemistry.Element constructor call throws, the runtime reports a
  /// TypeInitializationException. Every later access to any member of this class then throws again,
  /// so one failing entry makes the whole table unusable for the rest of the process.
  /// </summary>
  static Element()
  {
    // Arguments are passed in the order symbol, atomic number, display name, weight. The weight
    // literal is the standard atomic weight in grams per mole, and multiplying by 0.001 gives
    // kilograms per mole. For hydrogen, 1.00794 * 0.001 yields 0.00100794.
    d.l.Chemistry.Element.Hydrogen = new EoS.Chemistry.Element("H", 1, "Hydrogen", 1.00794 * 0.001);
    d.l.Chemistry.Element.Helium = new EoS.Chemistry.Element("He", 2, "Helium", 4.002602 * 0.001);
    d.l.Chemistry.Element.Lithium = new EoS.Chemistry.Element("Li", 3, "Lithium", 6.941 * 0.001);
    d.l.Chemistry.Element.Beryllium = new EoS.Chemistry.Element("Be", 4, "Beryllium", 9.012182 * 0.001);
    d.l.Chemistry.Element.Boron = new EoS.Chemistry.Element("B", 5, "Boron", 10.811 * 0.001);
    // Both factors are constants, so the compiler folds the product in double arithmetic: 12.011 *
    // 0.001 is stored as the double nearest to 0.012011. The result can differ from the exact
    // decimal in its last binary digit. Stored weights should therefore be compared with a
    // tolerance, not with ==.
    d.l.Chemistry.Element.Carbon = new EoS.Chemistry.Element("C", 6, "Carbon", 12.011 * 0.001);
    d.l.Chemistry.Element.Nitrogen = new EoS.Chemistry.Element("N", 7, "Nitrogen", 14.00674 * 0.001);
    d.l.Chemistry.Element.Oxygen = new EoS.Chemistry.Element("O", 8, "Oxygen", 15.9994 * 0.001);
    d.l.Chemistry.Element.Fluorine = new EoS.Chemistry.Element("F", 9, "Fluorine", 18.9984032 * 0.001);
    d.l.Chemistry.Element.Neon = new EoS.Chemistry.Element("Ne", 10, "Neon", 20.1797 * 0.001);
    // Symbols are one uppercase letter, optionally followed by one lowercase letter. Sodium's Na
    // shows that a symbol need not start with the first letter of the display name, so the symbol
    // and the name are independent keys. The single-letter symbols in the table are H, B, C, N, O,
    // F, P, S, K, V, Y, I, W and U.
    d.l.Chemistry.Element.Sodium = new EoS.Chemistry.Element("Na", 11, "Sodium", 22.989768 * 0.001);
    d.l.Chemistry.Element.Magnesium = new EoS.Chemistry.Element("Mg", 12, "Magnesium", 24.305 * 0.001);
    d.l.Chemistry.Element.Aluminium = new EoS.Chemistry.Element("Al", 13, "Aluminium", 26.981539 * 0.001);
    d.l.Chemistry.Element.Silicon = new EoS.Chemistry.Element("Si", 14, "Silicon", 28.0855 * 0.001);
    d.l.Chemistry.Element.Phosphorus = new EoS.Chemistry.Element("P", 15, "Phosphorous", 30.973762 * 0.001);
    d.l.Chemistry.Element.Sulfur = new EoS.Chemistry.Element("S", 16, "Sulfur", 32.066 * 0.001);
    d.l.Chemistry.Element.Chlorine = new EoS.Chemistry.Element("Cl", 17, "Chlorine", 35.4527 * 0.001);
    // Weight does not rise with atomic number. Argon, number 18, gets 39.948 * 0.001 = 0.039948,
    // while potassium, number 19, gets 0.0390983. Any sorting, range check or search over these
    // entries must therefore key on the atomic number, not on the weight.
    d.l.Chemistry.Element.Argon = new EoS.Chemistry.Element("Ar", 18, "Argon", 39.948 * 0.001);
    d.l.Chemistry.Element.Potassium = new EoS.Chemistry.Element("K", 19, "Potassium", 39.0983 * 0.001);
    d.l.Chemistry.Element.Calcium = new EoS.Chemistry.Element("Ca", 20, "Calcium", 40.078 * 0.001);
    d.l.Chemistry.Element.Scandium = new EoS.Chemistry.Element("Sc", 21, "Scandium", 44.95591 * 0.001);
    d.l.Chemistry.Element.Titanium = new EoS.Chemistry.Element("Ti", 22, "Titanium", 47.88 * 0.001);
    d.l.Chemistry.Element.Vanadium = new EoS.Chemistry.Element("V", 23, "Vanadium", 50.9415 * 0.001);
    d.l.Chemistry.Element.Chromium = new EoS.Chemistry.Element("Cr", 24, "Chromium", 51.9961 * 0.001);
    d.l.Chemistry.Element.Manganese = new EoS.Chemistry.Element("Mn", 25, "Manganese", 54.93805 * 0.001);
    d.l.Chemistry.Element.Iron = new EoS.Chemistry.Element("Fe", 26, "Iron", 55.847 * 0.001);
    // Cobalt, number 27, is heavier than nickel, number 28: 0.0589332 against 0.0586934. This is
    // another case where ordering by weight would swap two neighbours.
    d.l.Chemistry.Element.Cobalt = new EoS.Chemistry.Element("Co", 27, "Cobalt", 58.9332 * 0.001);
    d.l.Chemistry.Element.Nickel = new EoS.Chemistry.Element("Ni", 28, "Nickel", 58.6934 * 0.001);
    d.l.Chemistry.Element.Copper = new EoS.Chemistry.Element("Cu", 29, "Copper", 63.546 * 0.001);
    d.l.Chemistry.Element.Zinc = new EoS.Chemistry.Element("Zn", 30, "Zinc", 65.39 * 0.001);
    d.l.Chemistry.Element.Gallium = new EoS.Chemistry.Element("Ga", 31, "Gallium", 69.723 * 0.001);
    d.l.Chemistry.Element.Germanium = new EoS.Chemistry.Element("Ge", 32, "Germanium", 72.61 * 0.001);
    d.l.Chemistry.Element.Arsenic = new EoS.Chemistry.Element("As", 33, "Arsenic", 74.92159 * 0.001);
    d.l.Chemistry.Element.Selenium = new EoS.Chemistry.Element("Se", 34, "Selenium", 78.96 * 0.001);
    d.l.Chemistry.Element.Bromine = new EoS.Chemistry.Element("Br", 35, "Bromine", 79.904 * 0.001);
    // Literals keep exactly the digits written. Krypton's 83.8 carries fewer digits than its
    // neighbours, and the code does no rounding of its own beyond what double precision imposes.
    d.l.Chemistry.Element.Krypton = new EoS.Chemistry.Element("Kr", 36, "Krypton", 83.8 * 0.001);
    d.l.Chemistry.Element.Rubidium = new EoS.Chemistry.Element("Rb", 37, "Rubidium", 85.4678 * 0.001);
    d.l.Chemistry.Element.Strontium = new EoS.Chemistry.Element("Sr", 38, "Strontium", 87.62 * 0.001);
    d.l.Chemistry.Element.Yttrium = new EoS.Chemistry.Element("Y", 39, "Yttrium", 88.90585 * 0.001);
    d.l.Chemistry.Element.Zirconium = new EoS.Chemistry.Element("Zr", 40, "Zirconium", 91.224 * 0.001);
    d.l.Chemistry.Element.Niobium = new EoS.Chemistry.Element("Nb", 41, "Niobium", 92.90638 * 0.001);
    d.l.Chemistry.Element.Molybdenum = new EoS.Chemistry.Element("Mo", 42, "Molybdenum", 95.94 * 0.001);
    d.l.Chemistry.Element.Technetium = new EoS.Chemistry.Element("Tc", 43, "Technetium", 98.9063 * 0.001);
    d.l.Chemistry.Element.Ruthenium = new EoS.Chemistry.Element("Ru", 44, "Ruthenium", 101.07 * 0.001);
    d.l.Chemistry.Element.Rhodium = new EoS.Chemistry.Element("Rh", 45, "Rhodium", 102.9055 * 0.001);
    d.l.Chemistry.Element.Palladium = new EoS.Chemistry.Element("Pd", 46, "Palladium", 106.42 * 0.001);
    d.l.Chemistry.Element.Silver = new EoS.Chemistry.Element("Ag", 47, "Silver", 107.8682 * 0.001);
    d.l.Chemistry.Element.Cadmium = new EoS.Chemistry.Element("Cd", 48, "Cadmium", 112.411 * 0.001);
    d.l.Chemistry.Element.Indium = new EoS.Chemistry.Element("In", 49, "Indium", 114.818 * 0.001);
    d.l.Chemistry.Element.Tin = new EoS.Chemistry.Element("Sn", 50, "Tin", 118.71 * 0.001);
    d.l.Chemistry.Element.Antimony = new EoS.Chemistry.Element("Sb", 51, "Antimony", 121.757 * 0.001);
    // Tellurium, number 52, gets 127.6 * 0.001 = 0.1276. Iodine, number 53, gets 0.12690447,
    // another place where the heavier entry has the lower number.
    d.l.Chemistry.Element.Tellurium = new EoS.Chemistry.Element("Te", 52, "Tellurium", 127.6 * 0.001);
    d.l.Chemistry.Element.Iodine = new EoS.Chemistry.Element("I", 53, "Iodine", 126.90447 * 0.001);
    d.l.Chemistry.Element.Xenon = new EoS.Chemistry.Element("Xe", 54, "Xenon", 131.29 * 0.001);
    d.l.Chemistry.Element.Caesium = new EoS.Chemistry.Element("Cs", 55, "Caesium", 132.9054 * 0.001);
    d.l.Chemistry.Element.Barium = new EoS.Chemistry.Element("Ba", 56, "Barium", 137.327 * 0.001);
    // Lanthanum through lutetium, numbers 57 to 71, follow barium directly. The numbering
    // therefore runs without a gap from 56 to 72, and every number from 1 to 107 is passed by
    // exactly one assignment in this method.
    d.l.Chemistry.Element.Lanthanum = new EoS.Chemistry.Element("La", 57, "Lanthanum", 138.9055 * 0.001);
    d.l.Chemistry.Element.Cerium = new EoS.Chemistry.Element("Ce", 58, "Cerium", 140.115 * 0.001);
    d.l.Chemistry.Element.Praseodymium = new EoS.Chemistry.Element("Pr", 59, "Praesodymium", 140.90765 * 0.001);
    d.l.Chemistry.Element.Neodymium = new EoS.Chemistry.Element("Nd", 60, "Neodymium", 144.24 * 0.001);
    d.l.Chemistry.Element.Promethium = new EoS.Chemistry.Element("Pm", 61, "Promethium", 146.9151 * 0.001);
    d.l.Chemistry.Element.Samarium = new EoS.Chemistry.Element("Sm", 62, "Samarium", 150.36 * 0.001);
    d.l.Chemistry.Element.Europium = new EoS.Chemistry.Element("Eu", 63, "Europium", 151.965 * 0.001);
    d.l.Chemistry.Element.Gadolinium = new EoS.Chemistry.Element("Gd", 64, "Gadolinium", 157.25 * 0.001);
    d.l.Chemistry.Element.Terbium = new EoS.Chemistry.Element("Tb", 65, "Terbium", 158.92534 * 0.001);
    d.l.Chemistry.Element.Dysprosium = new EoS.Chemistry.Element("Dy", 66, "Dysprosium", 162.5 * 0.001);
    d.l.Chemistry.Element.Holmium = new EoS.Chemistry.Element("Ho", 67, "Holmium", 164.93032 * 0.001);
    d.l.Chemistry.Element.Erbium = new EoS.Chemistry.Element("Er", 68, "Erbium", 167.26 * 0.001);
    d.l.Chemistry.Element.Thulium = new EoS.Chemistry.Element("Tm", 69, "Thulium", 168.93421 * 0.001);
    d.l.Chemistry.Element.Ytterbium = new EoS.Chemistry.Element("Yb", 70, "Ytterbium", 173.04 * 0.001);
    d.l.Chemistry.Element.Lutetium = new EoS.Chemistry.Element("Lu", 71, "Lutetium", 174.967 * 0.001);
    d.l.Chemistry.Element.Hafnium = new EoS.Chemistry.Element("Hf", 72, "Hafnium", 178.49 * 0.001);
    d.l.Chemistry.Element.Tantalum = new EoS.Chemistry.Element("Ta", 73, "Tantalum", 180.9479 * 0.001);
    // Tungsten's symbol W, like sodium's Na, shares no first letter with its display name. Code
    // that derives a symbol from a name cannot reproduce these entries.
    d.l.Chemistry.Element.Tungsten = new EoS.Chemistry.Element("W", 74, "Tungsten", 183.84 * 0.001);
    d.l.Chemistry.Element.Rhenium = new EoS.Chemistry.Element("Re", 75, "Rhenium", 186.207 * 0.001);
    d.l.Chemistry.Element.Osmium = new EoS.Chemistry.Element("Os", 76, "Osmium", 190.23 * 0.001);
    d.l.Chemistry.Element.Iridium = new EoS.Chemistry.Element("Ir", 77, "Iridium", 192.22 * 0.001);
    d.l.Chemistry.Element.Platinum = new EoS.Chemistry.Element("Pt", 78, "Platinum", 195.08 * 0.001);
    d.l.Chemistry.Element.Gold = new EoS.Chemistry.Element("Au", 79, "Gold", 196.96654 * 0.001);
    d.l.Chemistry.Element.Mercury = new EoS.Chemistry.Element("Hg", 80, "Mercury", 200.59 * 0.001);
    d.l.Chemistry.Element.Thallium = new EoS.Chemistry.Element("Tl", 81, "Thallium", 204.3833 * 0.001);
    d.l.Chemistry.Element.Lead = new EoS.Chemistry.Element("Pb", 82, "Lead", 207.2 * 0.001);
    d.l.Chemistry.Element.Bismuth = new EoS.Chemistry.Element("Bi", 83, "Bismuth", 208.98037 * 0.001);
    d.l.Chemistry.Element.Polonium = new EoS.Chemistry.Element("Po", 84, "Polonium", 208.9824 * 0.001);
    d.l.Chemistry.Element.Astatine = new EoS.Chemistry.Element("At", 85, "Astatine", 209.9871 * 0.001);
    d.l.Chemistry.Element.Radon = new EoS.Chemistry.Element("Rn", 86, "Radon", 222.0176 * 0.001);
    d.l.Chemistry.Element.Francium = new EoS.Chemistry.Element("Fr", 87, "Francium", 223.0197 * 0.001);
    d.l.Chemistry.Element.Radium = new EoS.Chemistry.Element("Ra", 88, "Radium", 226.0254 * 0.001);
    d.l.Chemistry.Element.Actinium = new EoS.Chemistry.Element("Ac", 89, "Actinium", 227.0278 * 0.001);
    // Thorium, number 90, gets 232.0381 * 0.001 = 0.2320381, above protactinium's 0.23103588 at
    // number 91. Uranium and neptunium, and plutonium and americium, are ordered the same way.
    d.l.Chemistry.Element.Thorium = new EoS.Chemistry.Element("Th", 90, "Thorium", 232.0381 * 0.001);
    d.l.Chemistry.Element.Protactinium = new EoS.Chemistry.Element("Pa", 91, "Proactinium", 231.03588 * 0.001);
    d.l.Chemistry.Element.Uranium = new EoS.Chemistry.Element("U", 92, "Uranium", 238.0289 * 0.001);
    d.l.Chemistry.Element.Neptunium = new EoS.Chemistry.Element("Np", 93, "Neptunium", 237.0482 * 0.001);
    d.l.Chemistry.Element.Plutonium = new EoS.Chemistry.Element("Pu", 94, "Plutonium", 244.0642 * 0.001);
    d.l.Chemistry.Element.Americium = new EoS.Chemistry.Element("Am", 95, "Americium", 243.0614 * 0.001);
    // Curium and berkelium receive the identical weight, 247.0703 * 0.001, so weight alone cannot
    // identify an element. Symbols and atomic numbers are distinct across all entries and are the
    // values to match on.
    d.l.Chemistry.Element.Curium = new EoS.Chemistry.Element("Cm", 96, "Curium", 247.0703 * 0.001);
    d.l.Chemistry.Element.Berkelium = new EoS.Chemistry.Element("Bk", 97, "Berkelium", 247.0703 * 0.001);
    d.l.Chemistry.Element.Californium = new EoS.Chemistry.Element("Cf", 98, "Californium", 251.0796 * 0.001);
    d.l.Chemistry.Element.Einsteinium = new EoS.Chemistry.Element("Es", 99, "Einsteinium", 252.0829 * 0.001);
    d.l.Chemistry.Element.Fermium = new EoS.Chemistry.Element("Fm", 100, "Fermium", 257.0951 * 0.001);
    d.l.Chemistry.Element.Mendelevium = new EoS.Chemistry.Element("Md", 101, "Mendelevium", 258.0986 * 0.001);
    // Nobelium's symbol No is distinct only under case-sensitive comparison. Symbol lookups should
    // compare exactly, as the symbols are written here with a capital first letter and a lowercase
    // second letter.
    d.l.Chemistry.Element.Nobelium = new EoS.Chemistry.Element("No", 102, "Nobelium", 259.1009 * 0.001);
    d.l.Chemistry.Element.Lawrencium = new EoS.Chemistry.Element("Lr", 103, "Lawrencium", 260.1053 * 0.001);
    d.l.Chemistry.Element.Rutherfordium = new EoS.Chemistry.Element("Rf", 104, "Rutherfordium", 261.1087 * 0.001);
    d.l.Chemistry.Element.Dubnium = new EoS.Chemistry.Element("Db", 105, "Dubnium", 262.1138 * 0.001);
    d.l.Chemistry.Element.Seaborgium = new EoS.Chemistry.Element("Sg", 106, "Seaborgium", 263.1182 * 0.001);
    // Bohrium, number 107, is the last assignment. Its weight 262.1229 * 0.001 is below
    // seaborgium's 263.1182 * 0.001, so the last entry is not the heaviest. Adding an element
    // takes both a new field declaration and a new assignment here. A field that is declared but
    // never assigned keeps its type's default value.
    d.l.Chemistry.Element.Bohrium = new EoS.Chemistry.Element("Bh", 107, "Bohrium", 262.1229 * 0.001);
  }
}
}
