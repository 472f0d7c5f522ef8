/*
 * Runs a backup stored procedure on the server and returns the directory it reports. It uses the
 * static DataAccessConfig.Connection, which DataAccessConfig.Conectar fills. The result is null if
 * the procedure returns a positive code or if any exception occurs; exceptions are passed to
 * Utils.setError.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace GestionStockTemporalesDA
{
    public class Backup
    {
        public static string doBackup()
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(DataAccessConfig.Connection))
                {
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cn.Open();
                        cm.Connection = cn;
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "sp_Backup_Base_RESPOSTOCK";
                        // CommandTimeout is in seconds, so the procedure gets 90 seconds before
                        // ADO.NET aborts it with an exception, which ends in the catch below.
                        cm.CommandTimeout = 90;
                        SqlParameter p = cm.Parameters.Add("@Directorio", SqlDbType.VarChar, 255);
                        p.Direction = ParameterDirection.Output;
                        SqlParameter Return = cm.Parameters.Add("@Return", SqlDbType.Int);
                        Return.Direction = ParameterDirection.ReturnValue;
                        cm.ExecuteNonQuery();
                        // A positive return code counts as failure. Zero or a negative code yields
                        // the @Directorio output text.
                        if (Convert.ToInt32(Return.Value) > 0)
                        {
                            return null;
                        }
                        else                        
                            return p.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al generar el backup en el servidor.");
                return null;
            }
        }
    }
}
