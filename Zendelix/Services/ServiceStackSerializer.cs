using System;
using ServiceStack.Text;

namespace Zendelix.Services
{
    public class ServiceStackSerializer : ISerializer
    {
        // Stored data names the app's own subclasses (a ChordDtoEx kept in a List<ChordDto>): they may be read back.
        static ServiceStackSerializer()
        {
            // A process-wide ServiceStack setting, made before this type is first used. A type
            // named in the JSON is created only when its namespace starts with ChordGame or
            // Zendelix.
            JsConfig.AllowRuntimeType = type => type.Namespace != null && (type.Namespace.StartsWith("ChordGame") || type.Namespace.StartsWith("Zendelix"));
        }

        public T FromString<T>(string text)
        {
            return string.IsNullOrEmpty(text) ? default(T) : JsonSerializer.DeserializeFromString<T>(text);
        }

        public string ToString(object instance)
        {
            // The runtime type is written, so a subclass keeps its own fields.
            return instance == null ? null : JsonSerializer.SerializeToString(instance, instance.GetType());
        }

        // Runs a serialization with the settings of the older stored data: no type info, nulls left out.
        public static string InBackCompatibility(Func<string> action)
        {
            // Disposing the scope restores the previous settings, even when action throws.
            using (JsConfig.With(new Config { ExcludeTypeInfo = true, IncludeNullValues = false }))
            {
                return action();
            }
        }
    }
}
