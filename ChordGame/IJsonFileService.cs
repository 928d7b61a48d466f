/*
 * Generic contract that loads, saves and deletes objects stored as files by file name.
 */
namespace ChordGame
{
    public interface IJsonFileService
    {
        T LoadFromLibrary<T>(string fileName);
        bool SaveToLibrary<T>(T instance, string fileName);
        bool DeleteFromLibrary(string fileName);
    }
}
