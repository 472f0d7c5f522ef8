/*
 * Returns the rows of view v_repostock_Despachos_mal_Declarados as a DataTable, using a connection
 * string read at construction. Any error is logged through Utils.setError and returned as null.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows;

namespace GestionStockTemporalesDA.DA
{
    public class DespachosDA
    {
        private string _connection = null;



        public DespachosDA()
        {
            _connection = DataAccessConfig.Connection;
        }

        public DataTable getDespachos_ignorados_nivel_subitem()
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "SELECT * from v_repostock_Despachos_mal_Declarados";
                    cmd.ExecuteNonQuery();
                    System.Data.SqlClient.SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Fill builds the table's columns from the result set, so an empty view still
                    // yields a table with columns and no rows rather than null.
                    da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;

            }

        }

    }
}
