// Stand-in for the maker's AbSettingsKeeper library: keeps named values in a binary file in the
// user's application data folder.
using System;
using System.Collections.Generic;
using System.IO;
using AbSettingsKeeper.Managers;

namespace AbSettingsKeeper
{
    public class SettingsKeeper
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        private readonly string _file;
        private readonly bool _autoSave;

        public SettingsKeeper(ManagerType managerType, string appName, bool autoSave)
        {
            _file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appName, "settings.bin");
            _autoSave = autoSave;
            if (!File.Exists(_file))
                return;
            using (var reader = new BinaryReader(File.OpenRead(_file)))
            {
                for (int count = reader.ReadInt32(); count > 0; count--)
                    _values[reader.ReadString()] = reader.ReadString();
            }
        }

        public string Get(string key)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : null;
        }

        public void Set(string key, string value)
        {
            _values[key] = value;
            if (_autoSave)
                Save();
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            using (var writer = new BinaryWriter(File.Create(_file)))
            {
                writer.Write(_values.Count);
                foreach (var pair in _values)
                {
                    writer.Write(pair.Key);
                    writer.Write(pair.Value);
                }
            }
        }
    }
}

namespace AbSettingsKeeper.Managers
{
    public enum ManagerType
    {
        Binary
    }
}
