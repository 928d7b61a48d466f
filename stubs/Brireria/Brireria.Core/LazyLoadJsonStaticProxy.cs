// Stand-in for Brireria.Core: the base of the generated SMuFL proxies, loading each property from JSON on first use.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Brireria.Core.Serialization
{
    public abstract class LazyLoadJsonStaticProxy<TInterface> where TInterface : class
    {
        private readonly JObject _json;
        private readonly Dictionary<string, object> _loaded = new Dictionary<string, object>();

        // json: the whole document; section: the object inside it that holds one entry per property (null: the root).
        protected LazyLoadJsonStaticProxy(string json, string section)
        {
            var root = JObject.Parse(json);
            _json = section == null ? root : (JObject)root[section];
        }

        // Keys are SMuFL glyph names ("fClef"); property names differ only in case ("FClef").
        protected object Load(string propertyName)
        {
            object value;
            if (_loaded.TryGetValue(propertyName, out value))
            {
                return value;
            }
            var token = _json.GetValue(propertyName, StringComparison.OrdinalIgnoreCase);
            value = token?.ToObject(GetType().GetProperty(propertyName).PropertyType);
            _loaded[propertyName] = value;
            return value;
        }
    }
}
