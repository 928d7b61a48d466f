/*
 * Reads and writes typed Preferences values through Android SharedPreferences. Both methods hold
 * locker for the whole access and choose the storage call by pattern-matching on the runtime type.
 * Doubles are stored as their 64-bit pattern in a long, because SharedPreferences has no double
 * type, so such a key can only be read back as a double.
 */
using System;

namespace ChordGame.Services
{
    // The typed reads and writes of Preferences over Android's SharedPreferences.
    public partial class Preferences
    {
        T PlatformGet<T>(string key, T defaultValue)
        {
            lock (locker)
            {
                object value = defaultValue;
                // Type patterns never match null, so a null default always ends in the default
                // branch.
                switch (defaultValue)
                {
                    case string s:
                        value = sharedPreferences.GetString(key, s);
                        break;
                    case bool b:
                        value = sharedPreferences.GetBoolean(key, b);
                        break;
                    case int i:
                        value = sharedPreferences.GetInt(key, i);
                        break;
                    case long l:
                        value = sharedPreferences.GetLong(key, l);
                        break;
                    case float f:
                        value = sharedPreferences.GetFloat(key, f);
                        break;
                    case double d:
                        // Example: a default of 1.5 is passed as its bit pattern, and the stored
                        // or default long is converted back to 1.5.
                        value = BitConverter.Int64BitsToDouble(sharedPreferences.GetLong(key, BitConverter.DoubleToInt64Bits(d)));
                        break;
                    // For a string type with a null default, the stored string is read with a null
                    // fallback. Any other type not listed above returns defaultValue without
                    // reading anything.
                    default:
                        if (typeof(T) == typeof(string))
                        {
                            value = sharedPreferences.GetString(key, null);
                        }
                        break;
                }
                // Each branch produces the same type as the default, so the cast back to T holds.
                return (T)value;
            }
        }

        void PlatformSet<T>(string key, T value)
        {
            lock (locker)
            {
                using (var editor = sharedPreferences.Edit())
                {
                    switch (value)
                    {
                        // A null value removes the key, so a later read returns the caller's
                        // default.
                        case null:
                            editor.Remove(key);
                            break;
                        case string s:
                            editor.PutString(key, s);
                            break;
                        case bool b:
                            editor.PutBoolean(key, b);
                            break;
                        case int i:
                            editor.PutInt(key, i);
                            break;
                        case long l:
                            editor.PutLong(key, l);
                            break;
                        case float f:
                            editor.PutFloat(key, f);
                            break;
                        case double d:
                            editor.PutLong(key, BitConverter.DoubleToInt64Bits(d));
                            break;
                        // An unsupported type throws before Apply, so nothing is written, and the
                        // editor is still disposed.
                        default:
                            throw new NotSupportedException(typeof(T).Name);
                    }
                    editor.Apply();
                }
            }
        }
    }
}
