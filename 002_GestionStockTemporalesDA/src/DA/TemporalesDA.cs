/*
 * Reads every row of the V_mainForm_Temporales view into a DataTable, using the connection string
 * taken from DataAccessConfig.Connection when the object is built.
 */
using System.Data;
using System.Data.SqlClient;

namespace GestionStockTemporalesDA.DA {
    public class TemporalesDA {
        #region "constructor"
        public TemporalesDA() {
            _connection = GestionStockTemporalesDA.DataAccessConfig.Connection;
        }
        #endregion
        string _connection = null;
        /// <summary>
        /// Each call opens its own connection and disposes it and the command on exit. Any
        /// exception is passed to Utils.setError with an empty second argument, and the method then
        /// returns null instead of a table, so callers must check for null.
        /// </summary>
        public DataTable getAllTemporales() {

            DataTable dt = new DataTable();

            try {
                using (SqlConnection conn = new SqlConnection(_connection)) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandTimeout = 90;
                        cmd.CommandText = "select * from V_mainForm_Temporales";
                        cmd.ExecuteNonQuery();

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);

                        return dt;
                    }
                }
            } catch (System.Exception ex) {
                Utils.setError(ex, "");
                return null;
            }
        }
    }
}
