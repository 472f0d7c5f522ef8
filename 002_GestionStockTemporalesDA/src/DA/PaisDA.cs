/*
 * Loads the whole pais table into a list of Pais objects. The constructor copies the connection
 * string once, and each row is mapped through loadPais. A failed query is passed to Utils.setError
 * and returns null instead of a list.
 */
using System;
using System.Collections.Generic;
using GestionStockTemporalesDA.Entidades;
using System.Data.SqlClient;
using System.Data;

namespace GestionStockTemporalesDA.DA
{
    public class PaisDA
    {
        private string _connection = null;

        public PaisDA()
        {
            _connection = DataAccessConfig.Connection;
        }
        /// <summary>
        /// Copies the id and descripcion columns into a Pais, both as text.
        /// </summary>
        private Pais loadPais(IDataReader dr)
        {
            Pais pais = new Pais();
            if (!Convert.IsDBNull(dr["id"].ToString()))
            {
                pais.Id = dr["id"].ToString();
            }
            if (!Convert.IsDBNull(dr["descripcion"].ToString()))
            {
                pais.Descripcion = dr["descripcion"].ToString();
            }
            return pais;
        }

        public List<Pais> GetPaises()
        {
            List<Pais> list = new List<Pais>();
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(_connection))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.Text;
                        comm.CommandTimeout = 90;
                        // Reads every column of every row, but loadPais keeps only id and
                        // descripcion. Rows come in whatever order the server returns them.
                        comm.CommandText = "SELECT * FROM pais";

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            list.Add(loadPais(dr));
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                return null;
            }
        }
    }
}
