// Stand-in for BepInEx 5's config file: it does the real work, reading and writing the plug-in's .cfg file in
// BepInEx's plain form ("[Section]" lines, "key = value" lines, "#" comments). Not BepInEx's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BepInEx.Configuration
{
    /// <summary>
    /// Bind creates a new entry object on every call, whereas BepInEx hands back the entry already
    /// bound for the same section and key.
    /// </summary>
    public class ConfigFile
    {
        private readonly string path;
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

        public ConfigFile(string path)
        {
            this.path = path;
            if (!File.Exists(path))
            {
                return;
            }
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = Section(line.Substring(1, line.Length - 2));
                }
                else if (section != null && !line.StartsWith("#") && equals > 0)
                {
                    section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue)
        {
            T value = Section(section).TryGetValue(key, out string saved)
                ? (T)Convert.ChangeType(saved, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
            return new ConfigEntry<T>(this, section, key) { Value = value };
        }

        internal void Set(string section, string key, string value)
        {
            Section(section)[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (StreamWriter writer = new StreamWriter(path))
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> pair in sections)
                {
                    writer.WriteLine("[" + pair.Key + "]");
                    writer.WriteLine();
                    foreach (KeyValuePair<string, string> entry in pair.Value)
                    {
                        // Only the section heading and bare key = value lines are written;
                        // BepInEx's own save also writes a settings-file header and, above each
                        // entry, its description, setting type and default value as comments.
                        writer.WriteLine(entry.Key + " = " + entry.Value);
                    }
                    writer.WriteLine();
                }
            }
        }

        private Dictionary<string, string> Section(string name)
        {
            if (!sections.TryGetValue(name, out Dictionary<string, string> section))
            {
                sections[name] = section = new Dictionary<string, string>();
            }
            return section;
        }
    }

    public class ConfigEntry<T>
    {
        private readonly ConfigFile file;
        private readonly string section;
        private readonly string key;
        private T value;

        internal ConfigEntry(ConfigFile file, string section, string key)
        {
            this.file = file;
            this.section = section;
            this.key = key;
        }

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                file.Set(section, key, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }
    }
}
