/*
 * Keeps settings as key=value lines in one file, loading them in the constructor and rewriting the
 * whole file after every change. A key list keeps the order in which keys first appeared and a
 * dictionary holds the values, so saving keeps the file's line order. HDRConfig and
 * TmoPreferedParamConfig both read and write through this one instance and its lock.
 */
using System.Collections.Generic;
using System.IO;

namespace com.rensaro.appbase.model.appconfigure
{
    /// <summary>
    /// The program's settings file, one key=value per line. It is read once and written back
    /// whenever a setting changes.
    /// </summary>
    public class ConfigureManager
    {
        private readonly string _file;
        /// <summary>
        /// Order in which keys first appeared; save writes the lines in this order.
        /// </summary>
        private readonly List<string> _keys = new List<string>();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        private readonly HDRConfig _hdrConfig;
        private readonly TmoPreferedParamConfig _tmoPreferedParamConfig;

        public ConfigureManager(string file)
        {
            _file = file;
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    // Splits at the first '=', so "a=b=c" gives key "a" and value "b=c". Lines
                    // with no '=' or with an empty key are dropped. A repeated key keeps its first
                    // position but takes its last value.
                    if (eq > 0)
                        put(line.Substring(0, eq), line.Substring(eq + 1));
                }
            }
            _hdrConfig = new HDRConfig(this);
            _tmoPreferedParamConfig = new TmoPreferedParamConfig(this);
        }

        public HDRConfig getHDRConfig()
        {
            return _hdrConfig;
        }

        public TmoPreferedParamConfig getTmoPreferedParamConfig()
        {
            return _tmoPreferedParamConfig;
        }

        internal string Get(string key)
        {
            lock (_values)
            {
                string value;
                return _values.TryGetValue(key, out value) ? value : null;
            }
        }

        internal void Set(string key, string value)
        {
            lock (_values)
            {
                // Null is stored as an empty string, so a later Get returns "" rather than null.
                put(key, value ?? string.Empty);
                save();
            }
        }

        internal void Remove(string key)
        {
            lock (_values)
            {
                // Removing an absent key leaves the file untouched.
                if (_values.Remove(key))
                {
                    _keys.Remove(key);
                    save();
                }
            }
        }

        internal List<string> KeysStartingWith(string prefix)
        {
            lock (_values)
                return _keys.FindAll(k => k.StartsWith(prefix));
        }

        private void put(string key, string value)
        {
            if (!_values.ContainsKey(key))
                _keys.Add(key);
            _values[key] = value;
        }

        private void save()
        {
            List<string> lines = new List<string>();
            foreach (string key in _keys)
                lines.Add(key + "=" + _values[key]);
            File.WriteAllLines(_file, lines.ToArray());
        }
    }
}
