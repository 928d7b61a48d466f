namespace Zendelix.Services
{
    public enum ClefType
    {
        /// <summary>
        /// Both is 3, the sum of Treble and Bass.
        /// </summary>
        Treble = 1,
        Bass = 2,
        Both = 3
    }

    // How note names are written; shown with the key "notation_" + name in lower case.
    public enum Notation
    {
        English,
        Italian,
        German,
        French,
        Russian,
        Japanese,
        Korean,
        ChineseNumbers,
        Numbers
    }
}
