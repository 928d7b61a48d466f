/*
 * Platform contract exposing read-write current culture and current UI culture for localisation.
 */
using System.Globalization;

namespace ChordGame
{
    public interface ICultureInfo
    {
        CultureInfo CurrentCulture { get; set; }
        CultureInfo CurrentUICulture { get; set; }
    }
}
