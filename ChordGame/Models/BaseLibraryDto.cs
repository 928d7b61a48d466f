/*
 * Base shapes for saved libraries: each entry has an id, a name and a system flag, and the
 * container keeps the list plus the id of the selected entry.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack;

namespace ChordGame.Models
{
    public class BaseLibraryDto
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public bool IsSystemLibrary { get; set; }
    }
    
    
    public class BaseLibrariesDto<T> where T : BaseLibraryDto
    {
        public int SelectedId { get; set; }

        public List<T> Libraries { get; set; }
        
        /// <summary>
        /// Null when the list is null or when no entry has SelectedId.
        /// </summary>
        public T SelectedLibrary => Libraries?.FirstOrDefault(library => library.Id == SelectedId);

        public void AddLibrary(T library)
        {
            // The new id is the highest id plus one, so ids 0, 1 and 4 give 5; an empty list gives
            // 0. Any Id already on the given library is overwritten.
            var nextId = Libraries.IsNullOrEmpty() ? 0 : Libraries.Select(item => item.Id).Max() + 1;
            library.Id = nextId;
            Libraries.Add(library);
        }
    }
}
