/*
 * Runs parameterized SQL over ODBC. DbExcute fills a DataTable from a query, and ExecuteNonQuery
 * returns the count of affected rows. Each call opens its own connection from the appSettings
 * ConnectionString through fnOpen and builds its command with fnCommand. The using blocks dispose
 * the connection, command and adapter when the call ends, so no connection outlives a call.
 */
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Odbc;

namespace CommonDP
{
    public class clsOLEDB
    {
        // < 조회 : DataTable 반환 > ///////////////////////////////////////
        public static DataTable DbExcute(string rsQuery, ArrayList rlistParameter)
        {
            using (OdbcConnection conn = fnOpen())
            using (OdbcCommand cmd = fnCommand(conn, rsQuery, rlistParameter))
            using (OdbcDataAdapter adapter = new OdbcDataAdapter(cmd))
            {
                DataTable dtOutput = new DataTable();
                adapter.Fill(dtOutput);
                return dtOutput;
            }
        }
        // < 실행 : 적용 건수 반환 > ///////////////////////////////////////
        public static int ExecuteNonQuery(string rsQuery, ArrayList rlistParameter)
        {
            using (OdbcConnection conn = fnOpen())
            using (OdbcCommand cmd = fnCommand(conn, rsQuery, rlistParameter))
            {
                // Returns the number of rows the statement changed; for statements that change no
                // rows, ODBC gives -1.
                return cmd.ExecuteNonQuery();
            }
        }

        private static OdbcConnection fnOpen()
        {
            OdbcConnection conn = new OdbcConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            // If the connection string is missing or the source can't be reached, Open throws, and
            // the exception goes to the caller.
            conn.Open();
            return conn;
        }

        // ODBC binds by position: the parameters are added in the list's order.
        private static OdbcCommand fnCommand(OdbcConnection conn, string rsQuery, ArrayList rlistParameter)
        {
            OdbcCommand cmd = new OdbcCommand(rsQuery, conn);
            // Each item must be an OdbcParameter, because the foreach casts each item and any
            // other type throws InvalidCastException.
            foreach (OdbcParameter param in rlistParameter)
            {
                cmd.Parameters.Add(param);
            }
            return cmd;
        }
    }
}
