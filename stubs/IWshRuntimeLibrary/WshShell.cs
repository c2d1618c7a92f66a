// Stands in for the Windows Script Host's COM class WshShell, as these machines have no COM (see
// the README). A shortcut is saved as a plain text file, one Name=value line for each property set.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            // A file already at that path is not loaded here, whereas WSH opens an existing
            // shortcut with its properties.
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public WshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public string Arguments { get { return Get("Arguments"); } set { _properties["Arguments"] = value; } }
        public string Description { get { return Get("Description"); } set { _properties["Description"] = value; } }
        public string Hotkey { get { return Get("Hotkey"); } set { _properties["Hotkey"] = value; } }
        public string IconLocation { get { return Get("IconLocation"); } set { _properties["IconLocation"] = value; } }
        public string RelativePath { set { _properties["RelativePath"] = value; } }
        public string TargetPath { get { return Get("TargetPath"); } set { _properties["TargetPath"] = value; } }
        public int WindowStyle { get { return int.Parse(Get("WindowStyle") ?? "1"); } set { _properties["WindowStyle"] = value.ToString(); } }
        public string WorkingDirectory { get { return Get("WorkingDirectory"); } set { _properties["WorkingDirectory"] = value; } }

        private string Get(string name)
        {
            string value;
            return _properties.TryGetValue(name, out value) ? value : null;
        }

        public void Load(string PathLink)
        {
            foreach (string line in File.ReadAllLines(PathLink))
                _properties[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        }

        public void Save()
        {
            // Writes text lines, where WSH writes a binary shell link.
            File.WriteAllLines(FullName, _properties.Select(property => property.Key + "=" + property.Value));
        }
    }
}
