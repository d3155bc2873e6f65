// Stand-in for GTA IV's .NET ScriptHook (ScriptHookDotNet.dll), written from the CarShop mod's
// calls alone: a script's settings, read from the ini file named after its assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
    public sealed class SettingsFile
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // [SECTION] lines, then NAME=VALUE lines; a missing file holds no values.
        internal SettingsFile(string path)
        {
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2).Trim();
                else if (equals > 0) values[section + "]" + line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }

        // Each gives the default when the name is missing or its value doesn't parse.
        public string GetValueString(string name, string section, string defaultValue)
        {
            string value;
            return values.TryGetValue(section + "]" + name, out value) ? value : defaultValue;
        }

        public bool GetValueBool(string name, string section, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetValueString(name, section, null), out value) ? value : defaultValue;
        }

        public int GetValueInteger(string name, string section, int defaultValue)
        {
            int value;
            return int.TryParse(GetValueString(name, section, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public float GetValueFloat(string name, string section, float defaultValue)
        {
            float value;
            return float.TryParse(GetValueString(name, section, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public Keys GetValueKey(string name, string section, Keys defaultValue)
        {
            Keys value;
            return Enum.TryParse(GetValueString(name, section, null), true, out value) ? value : defaultValue;
        }
    }
}
