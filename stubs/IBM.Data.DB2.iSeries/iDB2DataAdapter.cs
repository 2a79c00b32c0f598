// Stand-in for IBM's DB2 for IBM i data provider, which cannot be had here: it hands the query
// and the connection string on to a MariaDB server through MySqlConnector.
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace IBM.Data.DB2.iSeries
{
    public class iDB2DataAdapter : DbDataAdapter
    {
        public iDB2DataAdapter(string selectCommandText, string connectionString)
        {
            // DB2's labeled durations ("CURRENT_DATE - 1 MONTH") are written with INTERVAL in MariaDB.
            string query = Regex.Replace(selectCommandText,
              @"([+-]\s*)(\d+)\s+(YEAR|MONTH|DAY|HOUR|MINUTE|SECOND)S?\b", "$1INTERVAL $2 $3");
            base.SelectCommand = new MySqlCommand(query, new MySqlConnection(connectionString));
        }

        public new MySqlCommand SelectCommand => (MySqlCommand)base.SelectCommand;
    }
}
