/*
 * Stand-in glue between MySql.Data.Entity 6.9 and MariaDB, named by each App.config's
 * entityFramework codeConfigurationType. MariaDB calls its 3-byte utf8 "utf8mb3", a name the
 * connector does not know; the static constructor adds it to the connector's private character set
 * table as another name of "utf8".
 */
using System.Collections;
using System.Reflection;
using MySql.Data.Entity;
using MySql.Data.MySqlClient;

namespace BrowseSimulation.Stubs
{
    public class MariaDbConfiguration : MySqlEFConfiguration
    {
        static MariaDbConfiguration()
        {
            var charSetMap = typeof(MySqlConnection).Assembly.GetType("MySql.Data.MySqlClient.CharSetMap");
            // The map is filled by CharSetMap's own static constructor, which reading the field runs.
            var mapping = (IDictionary)charSetMap.GetField("mapping", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (!mapping.Contains("utf8mb3"))
            {
                mapping.Add("utf8mb3", mapping["utf8"]);
            }
        }
    }
}
