// Part of the stand-in for Windows' System.Management.dll: reads the WMI instances from the state file wmi.txt.
// Format: each instance starts with a line "[ClassName]"; its property lines follow, "Name=Value" for a string or
// "Name:bool=True" / "Name:bool=False" for a boolean, "Name:uint=266240" for an unsigned integer. Blank lines and lines starting with '#' are skipped.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    internal static class WmiState
    {
        private const string StateFile = "wmi.txt";

        public static List<ManagementObject> Instances()
        {
            string path = StateFolder.File(StateFile);
            List<ManagementObject> instances = new List<ManagementObject>();
            ManagementObject instance = null;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    instance = new ManagementObject(line.Substring(1, line.Length - 2).Trim());
                    instances.Add(instance);
                    continue;
                }

                int separator = line.IndexOf('=');
                if (instance == null || separator < 0)
                {
                    throw new FormatException(path + ": not a property of an instance: " + rawLine);
                }
                string name = line.Substring(0, separator).Trim();
                object value = line.Substring(separator + 1).Trim();
                if (name.EndsWith(":bool", StringComparison.OrdinalIgnoreCase))
                {
                    name = name.Substring(0, name.Length - ":bool".Length);
                    value = bool.Parse((string)value);
                }
                else if (name.EndsWith(":uint", StringComparison.OrdinalIgnoreCase))
                {
                    name = name.Substring(0, name.Length - ":uint".Length);
                    value = uint.Parse((string)value);
                }
                instance.Properties.Add(new PropertyData(name, value));
            }
            return instances;
        }
    }
}
