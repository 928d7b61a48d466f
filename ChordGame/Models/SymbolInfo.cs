/*
 * Describes a symbol by its type and its duration, kept both as a number and as a string.
 */
namespace ChordGame.Models
{
    public class SymbolInfo
    {
        public SymbolType Type { get; set; }
        public string DurationStringValue { get; set; }
        public int Duration { get; set; }

        /// <summary>
        /// DurationStringValue is ignored here, so two infos with the same Type and Duration are
        /// equal whatever their strings.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SymbolInfo symbolInfo)
            {
                return symbolInfo.Duration == Duration && symbolInfo.Type == Type;
            }

            return false;
        }
    }
}
