namespace Zendelix.Guitar.DataTypes
{
    // Named by an alias (GuitarPlay) in MinorOrMajorGameViewModel; no member is used.
    public class PlaySettings
    {
    }
}
