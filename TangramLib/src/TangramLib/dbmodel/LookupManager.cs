/*
 * Defines static LookupTable code lists that map one-letter codes to display text. Each table is
 * built once through a collection initializer and shared through a readonly field.
 */
using TangramLib.core;

namespace TangramLib.dbmodel
{
  public static class LookupManager
  {
    public static readonly LookupTable EdiImportStav = new LookupTable
    {
      { "A", "akceptované" },
      { "B", "neakceptované" },
      { "C", "chyba" },
      { "D", "ignorované" },
      { "E", "čaká" }
    };

    public static readonly LookupTable SposobUhrady = new LookupTable
    {
      { "P", "Prevodný príkaz" },
      { "I", "Inkaso" },
      { "H", "Hotovosť" },
      { "D", "Dobierka" },
      { "V", "Platba vopred" },
      { "R", "Barter" },
      { "X", "Iná platba" },
      { "A", "Payment Order" },
      { "B", "Cash On Delivery" },
      { "E", "Überweisungauftrag" },
      { "F", "Lohnnachzahlung" },
      { "Z", "Zápočet" },
      { "Y", "Bez úhrady" },
    };
  }
}
