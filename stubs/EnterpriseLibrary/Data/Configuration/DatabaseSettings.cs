// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Configuration.DatabaseSettings: the
// app.config section "dataConfiguration" whose attribute defaultDatabase names a connectionStrings entry.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    /// <summary>
    /// The dataConfiguration section of the program's configuration.
    /// </summary>
    public class DatabaseSettings : ConfigurationSection
    {
        /// <summary>Name of the section in the configuration file.</summary>
        public const string SectionName = "dataConfiguration";

        /// <summary>
        /// Name of the connectionStrings entry that DatabaseFactory.CreateDatabase() uses.
        /// </summary>
        [ConfigurationProperty("defaultDatabase", IsRequired = true)]
        public string DefaultDatabase
        {
            get { return (string)this["defaultDatabase"]; }
        }
    }
}
