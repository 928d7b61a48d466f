/*
 * Adds a display name and a description to a stored scale.
 */
namespace ChordGame.Models
{
    public class ScaleDtoEx : ScaleDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
