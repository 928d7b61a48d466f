/*
 * Carries the chord-row callback, the group-row callback and the group-header flag that
 * UserLibraryChordsSelectPage reads.
 */
using System;
using ChordGame.Models;

namespace ChordGame.Pages
{
  public class UserLibrariChordsNavParams
  {
    public Action<ChordDtoEx> ChordSelectedAction { get; set; }
    public Action<ChordDtoEx> GroupSelectedAction { get; set; }
    public bool InsertGroups { get; set; }
  }
}
