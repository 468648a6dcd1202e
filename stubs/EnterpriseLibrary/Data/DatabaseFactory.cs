// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory: the parameterless
// CreateDatabase() that WPT_WebServiceClient/DBComponent.cs calls.
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Creates the databases named in the program's configuration.
    /// </summary>
    public static class DatabaseFactory
    {
        /// <summary>
        /// The default database: the connectionStrings entry named by dataConfiguration/@defaultDatabase.
        /// </summary>
        public static Database CreateDatabase()
        {
            DatabaseSettings settings = ConfigurationManager.GetSection(DatabaseSettings.SectionName) as DatabaseSettings;
            if (settings == null)
            {
                throw new ConfigurationErrorsException(
                    "The configuration has no '" + DatabaseSettings.SectionName + "' section naming the default database.");
            }

            ConnectionStringSettings connection = ConfigurationManager.ConnectionStrings[settings.DefaultDatabase];
            if (connection == null)
            {
                throw new ConfigurationErrorsException(
                    "The default database '" + settings.DefaultDatabase + "' is not in the connectionStrings section.");
            }
            return new Database(connection.ConnectionString);
        }
    }
}
