/*
 * Stores named tone-mapping Params as text under the key "TmoPreferedParam." plus the name, in the
 * shared settings file.
 */
using System.Collections.Generic;
using com.rensaro.helper.model.param;

namespace com.rensaro.appbase.model.appconfigure
{
    /// <summary>
    /// Tone-map settings saved under a name, kept in the settings file.
    /// </summary>
    public class TmoPreferedParamConfig
    {
        private const string Prefix = "TmoPreferedParam.";
        private readonly ConfigureManager _store;

        internal TmoPreferedParamConfig(ConfigureManager store)
        {
            _store = store;
        }

        public void SavePreferedParam(string name, Params p)
        {
            // Saving under an existing name replaces its value and keeps its line position.
            _store.Set(Prefix + name, p.ToString());
        }

        public List<string> GetPreferedParamNames()
        {
            // Names come back in the order they were first saved, with the prefix stripped.
            return _store.KeysStartingWith(Prefix).ConvertAll(k => k.Substring(Prefix.Length));
        }

        /// <summary>
        /// The setting saved under name, or null.
        /// </summary>
        public Params GetPreferedParam(string name)
        {
            string text = _store.Get(Prefix + name);
            // Returns null when no such name is stored; otherwise the text goes through
            // Params.Parse.
            return text == null ? null : Params.Parse(text);
        }

        public void DeletePreferedParam(string name)
        {
            _store.Remove(Prefix + name);
        }

        public void DeleteAllThePreferedParam()
        {
            // Each Remove rewrites the file, so deleting n names writes it n times.
            foreach (string key in _store.KeysStartingWith(Prefix))
                _store.Remove(key);
        }
    }
}
