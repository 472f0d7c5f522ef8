/*
 * Holds the process-wide connection string that the data-access classes read. Conectar asks
 * DamNetMain for the settings of a named entity. It stores the connection string only when the
 * type is SQL or ODBC; any other type leaves Connection unchanged. Call Conectar before anything
 * that reads Connection; CancelacionesDA copies the value when it is constructed.
 */
using System;
using System.Data.SqlClient;
using Alpha.DamNet;

namespace GestionStockTemporalesDA
{
    public class DataAccessConfig    
    {

        /// <summary>
        /// Holds the text name of the last accepted connection type.
        /// </summary>
        private static string tipoDeConexion = "";
        
        
        /// <summary>
        /// A public mutable static, shared by every caller in the process.
        /// </summary>
        public static String Connection;

        public static void Conectar(String Entidad)
        {
            DatosConexionNet datosConexion;
            DamNetMain dm = new DamNetMain();

            try
            {
                datosConexion = dm.getDatosConexion(Entidad);

                if (datosConexion != null)
                {
                    if (datosConexion.Tipo == Tipos.SQL)
                    {
                        tipoDeConexion = datosConexion.Tipo.ToString();
                        Connection = datosConexion.ConnectionStringNet;
                    
                        
                    }
                    
                }
                if (datosConexion != null)
                {
                    // For ODBC, the %ProgramFiles% token is replaced, in any letter case, with
                    // this machine's Program Files folder. For example, %programfiles%\x becomes
                    // that folder followed by \x.
                    if (datosConexion.Tipo == Tipos.ODBC)
                    {
                        tipoDeConexion = datosConexion.Tipo.ToString();

                        Connection = datosConexion.ConnectionStringNet;
                        
                        string programFiles = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                        Connection = System.Text.RegularExpressions.Regex.Replace(Connection, "%ProgramFiles%", programFiles, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    }
                    
                }



                if (datosConexion.Equals("")) 
                { 
                }

            }
            catch (Exception ex)
            {
                // The error is passed to Utils.setError and not rethrown. The method returns void,
                // so callers get no success signal from the call itself.
                Utils.setError(ex, "No se puede conectar a la entidad" + Entidad);
            }
        }
    }
}
