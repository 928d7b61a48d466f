/*
 * Builds the starting chord library set. It holds one system library named Default, with id 0,
 * containing C major, A minor and B diminished for piano, and SelectedId 0 selects it.
 */
using System.Collections.Generic;
using Zendelix.Services;

namespace ChordGame.Models
{
    public class ChordsUserLibrariesDto : BaseLibrariesDto<ChordsUserLibraryDto>
    {
        public static ChordsUserLibrariesDto GetDefaultLibrary()
        {
            // The descriptor ids come from the ChordService in the shared container, so that
            // service must be registered before this is called.
            var chordsService = Container.Instance.Resolve<ChordService>();
            // Each call builds new objects. Because the only id is 0, the first AddLibrary on the
            // returned set assigns id 1.
            return new ChordsUserLibrariesDto
            {
                Libraries = new List<ChordsUserLibraryDto>
                {
                    {
                        new ChordsUserLibraryDto
                        {
                            Name = "Default",
                            Id = 0, IsSystemLibrary = true,
                            Chords = new List<ChordDto>
                            {
                                new ChordDto
                                {
                                    DescriptorId = chordsService.Major.Id,
                                    RootSemitone = Semitone.C
                                },
                                new ChordDto
                                {
                                    DescriptorId = chordsService.Minor.Id,
                                    RootSemitone = Semitone.A
                                },
                                new ChordDto
                                {
                                    DescriptorId = chordsService.Diminished.Id,
                                    RootSemitone = Semitone.B
                                }
                            },
                            LibraryInstrument = Instrument.Piano
                        }
                    }
                },
                SelectedId = 0
            };
        }
    }
}
