// Stand-in for Plugin.Settings (Xam.Plugins.Settings, a device's preference store): an in-memory
// key/value store with the typed reads and writes its callers use.
using System;
using System.Collections.Generic;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        DateTime GetValueOrDefault(string key, DateTime defaultValue, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        bool AddOrUpdateValue(string key, DateTime value, string fileName = null);
        void Clear(string fileName = null);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new MemorySettings();

        class MemorySettings : ISettings
        {
            readonly Dictionary<string, object> values = new Dictionary<string, object>();

            T Get<T>(string key, T defaultValue)
            {
                lock (values)
                    return values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
            }

            bool Set(string key, object value)
            {
                lock (values)
                {
                    // Like the device stores, a null value removes the key.
                    if (value == null)
                        return values.Remove(key);
                    values[key] = value;
                    return true;
                }
            }

            public string GetValueOrDefault(string key, string defaultValue, string fileName = null) => Get(key, defaultValue);
            public DateTime GetValueOrDefault(string key, DateTime defaultValue, string fileName = null) => Get(key, defaultValue);
            public bool AddOrUpdateValue(string key, string value, string fileName = null) => Set(key, value);
            // Like a device store, a date is kept, and handed back, as UTC.
            public bool AddOrUpdateValue(string key, DateTime value, string fileName = null) => Set(key, value.ToUniversalTime());

            public void Clear(string fileName = null)
            {
                lock (values)
                    values.Clear();
            }
        }
    }
}
