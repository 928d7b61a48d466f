/*
 * Builds the starting scale library set: one system library named Default, with id 0 and selected,
 * holding C major and C natural minor.
 */
using System.Collections.Generic;
using Zendelix.Services;

namespace ChordGame.Models
{
    public class ScaleUserLibrariesDto : BaseLibrariesDto<ScaleUserLibraryDto>
    {
        public static ScaleUserLibrariesDto GetDefaultLibrary()
        {
            // The scale ids come from the ScaleService in the shared container, which must be
            // registered before this runs.
            var scaleService = Container.Instance.Resolve<ScaleService>();
            // Each call returns new objects, and the next AddLibrary on the result assigns id 1.
            return new ScaleUserLibrariesDto
            {
                Libraries = new List<ScaleUserLibraryDto>
                {
                    {
                        new ScaleUserLibraryDto
                        {
                            Name = "Default",
                            Id = 0, IsSystemLibrary = true,
                            Scales = new List<ScaleDto>
                            {
                                new ScaleDto
                                {
                                    ScaleId = scaleService.Major.Id,
                                    Note = Semitone.C
                                },
                                new ScaleDto
                                {
                                    ScaleId = scaleService.NaturalMinor.Id,
                                    Note = Semitone.C
                                },
                            }
                        }
                    }
                },
                SelectedId = 0
            };
        }
    }
}
