// Stand-in for Windows' System.Management.ManagementObjectSearcher: the WMI queries of MainInfoRetriever.cs and
// WptServiceDiagnostic.cs, answered from the instances of the state file wmi.txt (see WmiState.cs). It understands
// the WQL the project sends: select * from Class [where Property like "pattern"].
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// A WQL query and the instances it selects.
    /// </summary>
    public class ManagementObjectSearcher
    {
        private static readonly Regex Wql = new Regex(
            @"^\s*select\s+\*\s+from\s+(?<class>\w+)" +
            @"(\s+where\s+(?<property>\w+)\s+like\s+(""(?<pattern>([^""\\]|\\.)*)""|'(?<pattern>([^'\\]|\\.)*)'))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// A query in a WMI namespace such as \\MACHINE\root\SecurityCenter2 or root\WMI. The stand-in keeps one set of
        /// instances, so the namespace is not looked at (under Mono the SecurityCenter namespace the project picks
        /// depends on the Linux kernel's version).
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
            : this(queryString)
        {
        }

        /// <summary>
        /// Runs the query over the instances in wmi.txt.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match query = Wql.Match(queryString);
            if (!query.Success)
            {
                throw new ManagementException("Invalid query: the WMI stand-in understands only " +
                    "'select * from Class [where Property like \"pattern\"]', not '" + queryString + "'.");
            }

            string className = query.Groups["class"].Value;
            Regex like = query.Groups["property"].Success ? LikePattern(query.Groups["pattern"].Value) : null;
            List<ManagementObject> selected = new List<ManagementObject>();
            foreach (ManagementObject instance in WmiState.Instances())
            {
                if (!string.Equals(instance.ClassName, className, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (like != null)
                {
                    PropertyData property = instance.Properties.Find(query.Groups["property"].Value);
                    if (property == null || property.Value == null || !like.IsMatch(property.Value.ToString()))
                    {
                        continue;
                    }
                }
                selected.Add(instance);
            }
            return new ManagementObjectCollection(selected);
        }

        /// <summary>
        /// The WQL LIKE pattern (a string literal: backslash escapes the next character; % any characters, _ one
        /// character; compared without regard to case) as a regular expression.
        /// </summary>
        private static Regex LikePattern(string literal)
        {
            StringBuilder pattern = new StringBuilder("^");
            for (int i = 0; i < literal.Length; i++)
            {
                char c = literal[i];
                if (c == '\\' && i + 1 < literal.Length)
                {
                    pattern.Append(Regex.Escape(literal[++i].ToString()));
                }
                else if (c == '%')
                {
                    pattern.Append(".*");
                }
                else if (c == '_')
                {
                    pattern.Append('.');
                }
                else
                {
                    pattern.Append(Regex.Escape(c.ToString()));
                }
            }
            pattern.Append('$');
            return new Regex(pattern.ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        }
    }
}
