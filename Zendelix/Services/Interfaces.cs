/*
 * Contracts resolved through Container: settings read and written by key, localized strings by
 * key, object-to-text serialization and back, and a connectivity check that NetworkService
 * implements.
 */
namespace Zendelix.Services
{
    public interface ISettingsManager
    {
        T GetObject<T>(string key);
        void SetObject(string key, object value);
        void SetString(string key, string value);
    }

    public interface ILocalization
    {
        string GetString(string key);
    }

    public interface ISerializer
    {
        T FromString<T>(string text);
        string ToString(object instance);
    }

    public interface INetworkService
    {
        bool IsNetworkConnected { get; }
    }
}
