/*
 * Stores and reads company profiles in the PERFILES_REPOSTOCK table, keyed by the EMPRESA column.
 * Inserts, updates and reads map the same four fields: EMPRESA to empresa, SUSCRIPTOR to
 * descripcion, imagen to RutaLogo and CUIT to CUIT. Each method opens its own connection from the
 * string copied in the constructor. Insert and update report errors only through Utils.setError
 * and return nothing, reads return null on error, and delete lets exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using GestionStockTemporalesDA.Entidades;
using System.Data;

namespace GestionStockTemporalesDA.DA
{
    public class PerfilesDA
    {

        #region variables globales
        /// <summary>
        /// Public and writable. Each method reads it when it opens its connection.
        /// </summary>
        public string connectionString = null;
        #endregion
        #region constructor
        public PerfilesDA()
        {
            connectionString = DataAccessConfig.Connection;
        }
        #endregion
        /// <summary>
        /// A failure such as a rejected row goes to Utils.setError and is not rethrown, so the
        /// caller gets no sign that the insert did not happen.
        /// </summary>
        public void InsertPerfil(Perfiles perfil)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandText = "INSERT INTO PERFILES_REPOSTOCK(EMPRESA,SUSCRIPTOR,imagen,CUIT) VALUES (@EMPRESA,@SUSCRIPTOR,@imagen,@CUIT)";
                        comm.CommandType = CommandType.Text;
                        // The parameters are declared as NVarChar up front, so each one has a type
                        // even when its value ends up as DBNull.
                        comm.Parameters.Add("@EMPRESA", SqlDbType.NVarChar);
                        comm.Parameters.Add("@SUSCRIPTOR", SqlDbType.NVarChar);
                        comm.Parameters.Add("@imagen", SqlDbType.NVarChar);
                        comm.Parameters.Add("@CUIT", SqlDbType.NVarChar);
                        // SqlClient rejects a null Value, so a null field is stored as NULL
                        // through DBNull.Value.
                        comm.Parameters["@EMPRESA"].Value = (object)perfil.empresa ?? DBNull.Value;
                        comm.Parameters["@SUSCRIPTOR"].Value = (object)perfil.descripcion ?? DBNull.Value;
                        comm.Parameters["@imagen"].Value = (object)perfil.RutaLogo ?? DBNull.Value;
                        comm.Parameters["@CUIT"].Value = (object)perfil.CUIT ?? DBNull.Value;
                        comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
            }
        }
        /// <summary>
        /// Rewrites SUSCRIPTOR, imagen and CUIT of the row whose EMPRESA matches, and the key
        /// itself never changes. An EMPRESA that is not in the table updates no rows and raises no
        /// error.
        /// </summary>
        public void UpdatePerfil(Perfiles perfil)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        comm.Connection = conn;
                        comm.CommandText = "UPDATE PERFILES_REPOSTOCK SET SUSCRIPTOR=@SUSCRIPTOR,imagen=@IMAGEN,CUIT=@CUIT WHERE EMPRESA=@EMPRESA";
                        comm.CommandType = CommandType.Text;
                        comm.Parameters.AddWithValue("@EMPRESA", (object)perfil.empresa ?? DBNull.Value);
                        comm.Parameters.AddWithValue("@SUSCRIPTOR", (object)perfil.descripcion ?? DBNull.Value);
                        comm.Parameters.AddWithValue("@imagen", (object)perfil.RutaLogo ?? DBNull.Value);
                        comm.Parameters.AddWithValue("@CUIT", (object)perfil.CUIT ?? DBNull.Value);
                        // The connection opens only once the command is fully built, just before
                        // it runs.
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
            }
        }

        /// <summary>
        /// A NULL column leaves the property at its default. The reader matches column names
        /// without regard to case, so "cuit" reads the CUIT column.
        /// </summary>
        private Perfiles loadPerfiles(IDataReader dr)
        {
            Perfiles per = new Perfiles();
            if (!Convert.IsDBNull(dr["empresa"]))
            {
                per.empresa = dr["empresa"].ToString();
            }
            if (!Convert.IsDBNull(dr["SUSCRIPTOR"]))
            {
                per.descripcion = dr["SUSCRIPTOR"].ToString();
            }
            if (!Convert.IsDBNull(dr["imagen"]))
            {
                per.RutaLogo = dr["imagen"].ToString();
            }
            if (!Convert.IsDBNull(dr["cuit"]))
            {
                per.CUIT = dr["cuit"].ToString();
            }
            
            return per;
        }

        /// <summary>
        /// Returns every profile. An empty list means the table has no rows, and null means the
        /// query failed.
        /// </summary>
        public List<Perfiles> loadAll()
        {
            SqlDataReader dr = null;
            List<Perfiles> lista = new List<Perfiles>();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandText = "select * from PERFILES_REPOSTOCK";

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadPerfiles(dr));
                        }
                        return lista;
                    }
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the profile whose empresa matches. If several rows match, each overwrites the
        /// previous one and the last one read is returned. If none match, the caller gets a new
        /// empty Perfiles rather than null, which is reserved for a failed query.
        /// </summary>
        public Perfiles loadByID (string empresa)
        {
            SqlDataReader dr = null;
            Perfiles per = new Perfiles();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.Parameters.AddWithValue("@empresa",empresa);
                        comm.CommandText = "select * from PERFILES_REPOSTOCK where empresa=@empresa";
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            per = loadPerfiles(dr);
                        }
                        return per;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other methods here, this one has no catch, so a failure to connect or delete
        /// reaches the caller as an exception. Deleting an EMPRESA that does not exist affects no
        /// rows and raises nothing.
        /// </summary>
        public void DeletePerfil(string empresa)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand comm = new SqlCommand())
                {
                    conn.Open();
                    comm.Connection = conn;
                    comm.CommandText = "DELETE FROM PERFILES_REPOSTOCK WHERE EMPRESA=@EMPRESA";
                    comm.CommandType = CommandType.Text;
                    comm.Parameters.AddWithValue("@empresa", empresa);
                    comm.ExecuteNonQuery();
                }
            }
        }
    }
}
