/*
 * Distinguishes a note symbol from a rest symbol.
 */
namespace ChordGame.Models
{
    public enum SymbolType
    {
        Note,
        Rest
    }
}
