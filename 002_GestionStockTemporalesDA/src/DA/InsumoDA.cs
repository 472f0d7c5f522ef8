/*
 * Reads and writes rows of the CTIT_INSUMOS table and answers lookups about a single insumo code,
 * using the connection string copied in the constructor. Two row mappers turn reader rows into
 * Insumo objects, one for the table and one for the V_CTIT_INSUMOS view. The list methods differ
 * mainly in which source they query. Insert and Update wrap their writes in a transaction, so a
 * failure rolls back everything written in that call. Reads report failure through Utils.setError
 * and a null or false result, and the existence checks return false both for a missing row and for
 * a failed query.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporalesDA.DA
{
    public class InsumoDA
    {
        #region variables globales
        /// <summary>
        /// Public and writable, so a caller may point this instance at another database after
        /// construction. Every method reads it when it opens its connection.
        /// </summary>
        public string connectionString = null;
        #endregion
        #region constructor
        public InsumoDA()
        {
            connectionString = DataAccessConfig.Connection;
        }
        #endregion
        #region METODOS
        /// <summary>
        /// Maps a CTIT_INSUMOS row, and a NULL column leaves the property at its default. valor_cif
        /// is rounded half to even to two places, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
        /// </summary>
        private Insumo loadInsumos(IDataReader dr)
        {
            Insumo ins = new Insumo();
            if (!Convert.IsDBNull(dr["codigo"]))
            {
                ins.Codigo_insumo = dr["codigo"].ToString();
            }
            if (!Convert.IsDBNull(dr["descripcion"]))
            {
                ins.Descripcion_insumo = dr["descripcion"].ToString();
            }
            if (!Convert.IsDBNull(dr["ncm"]))
            {
                ins.Ncm = dr["ncm"].ToString();
            }
            if (!Convert.IsDBNull(dr["valor_cif"]))
            {
                ins.Valor_cif =  Math.Round(Convert.ToDecimal(dr["valor_cif"]),2);
            }
            if (!Convert.IsDBNull(dr["idpais_origen"]))
            {
                ins.IdPais = dr["idpais_origen"].ToString();
            }
            return ins;
        }

        /// <summary>
        /// Maps a V_CTIT_INSUMOS row into the same fields as loadInsumos. The view's Valor_CIF
        /// column is read by its own name.
        /// </summary>
        private Insumo loadInsumosFromVista(IDataReader dr)
        {
            Insumo ins = new Insumo();
            
            if (!Convert.IsDBNull(dr["codigo"]))
            {
                ins.Codigo_insumo = dr["codigo"].ToString();
            }
            if (!Convert.IsDBNull(dr["descripcion"]))
            {
                ins.Descripcion_insumo = dr["descripcion"].ToString();
            }
            if (!Convert.IsDBNull(dr["ncm"]))
            {
                ins.Ncm = dr["ncm"].ToString();
            }
            if (!Convert.IsDBNull(dr["Valor_CIF"]))
            {
                // The value goes through ToString and back to decimal. Both steps use the current
                // culture, so the text is parsed under the same culture that formatted it, then
                // rounded to two places.
                ins.Valor_cif = Math.Round(Convert.ToDecimal(dr["Valor_CIF"].ToString()), 2);
            }
            if (!Convert.IsDBNull(dr["idpais_origen"]))
            {
                ins.IdPais = dr["idpais_origen"].ToString();
            }
            return ins;
        }

        /// <summary>
        /// Returns every row of V_CTIT_INSUMOS mapped by loadInsumosFromVista. An empty list means
        /// no rows and null means the query failed.
        /// </summary>
        public List<Insumo> LoadViewModificar()
        {
            SqlDataReader dr = null;
            List<Insumo> lista = new List<Insumo>();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.Text;
                        comm.CommandTimeout = 90;
                        comm.CommandText = "SELECT * FROM V_CTIT_INSUMOS";

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadInsumosFromVista(dr));
                        }
                        return lista;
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
        /// Returns every CTIT_INSUMOS row through loadInsumos. No CommandTimeout is set here, so
        /// the 30-second default applies instead of the 90 seconds used by the other queries in
        /// this class.
        /// </summary>
        public List<Insumo> loadAllInsumos()
        {
            SqlDataReader dr = null;
            List<Insumo> lista = new List<Insumo>();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = "SELECT * FROM CTIT_INSUMOS";

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadInsumos(dr));
                        }
                        return lista;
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
        /// Looks in CTIT_RIPS, not CTIT_INSUMOS, for any row whose CODIGO_INSUMO matches the given
        /// code.
        /// </summary>
        public bool InsumoExisteEnCTIT(string codigo_insumo)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.Text;
                        comm.CommandTimeout = 90;
                        comm.Parameters.AddWithValue("@codigo_insumo", codigo_insumo);
                        comm.CommandText = "SELECT * FROM CTIT_RIPS WHERE CODIGO_INSUMO=@CODIGO_INSUMO";
                        
                        dr = comm.ExecuteReader();
                        // The loop returns on the first row, so it only tests whether the reader
                        // has any row. Further rows are never read.
                        while (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "No se pudo consultar la existencia de este insumo en la tabla ctit_rips.");
                // A failed query also yields false, so a caller cannot tell an error from a
                // missing code by the result alone.
                return false;
            }
        }

        /// <summary>
        /// Same check as InsumoExisteEnCTIT but against CTIT_INSUMOS, matching only
        /// insumo.Codigo_insumo. A null insumo throws inside the try and so returns false.
        /// </summary>
        public bool InsumoExisteEnCtit_Insumos(Insumo insumo)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.Text;
                        comm.CommandTimeout = 90;
                        comm.Parameters.AddWithValue("@CODIGO", insumo.Codigo_insumo);
                        comm.CommandText = "SELECT * FROM CTIT_INSUMOS WHERE CODIGO=@CODIGO";
                        
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "No se pudo consultar la existencia de este insumo en la tabla CTIT_INSUMOS.");
                return false;
            }
        }





        /// <summary>
        /// Deletes every CTIT_INSUMOS row with the given code. It returns true whenever the
        /// statement runs, even if no row matched, because the affected-row count from
        /// ExecuteNonQuery is not checked.
        /// </summary>
        public bool deleteInsumo(string codigo_insumo)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.Text;
                        comm.CommandTimeout = 90;
                        comm.Parameters.AddWithValue("@CODIGO", codigo_insumo);
                        comm.CommandText = "DELETE FROM CTIT_INSUMOS WHERE CODIGO=@CODIGO";
                        comm.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "No se pudo consultar la existencia de este insumo en la tabla ctit_rips.");
                return false;
            }
        }

        /// <summary>
        /// With Mediante_Excel false, only insumo is inserted and _listInsumos is ignored. With
        /// true, only the list is inserted and insumo is ignored. All inserts share one
        /// transaction, so if the second of three inserts throws, the first is rolled back and
        /// nothing is stored.
        /// </summary>
        public bool Insert(Insumo insumo, bool Mediante_Excel,List<Insumo> _listInsumos)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // Open and BeginTransaction sit outside the try, so a connection failure reaches
                // the caller as an exception instead of returning false.
                conn.Open();
                SqlTransaction transaction = conn.BeginTransaction("Transaccion");
                try
                {
                    SqlCommand comm;
                    if (!Mediante_Excel)
                    {
                        using (comm = new SqlCommand())
                        {
                            comm.Connection = conn;
                            comm.Transaction = transaction;
                            comm.CommandType = CommandType.Text;
                            comm.Parameters.AddWithValue("Codigo", insumo.Codigo_insumo);
                            comm.Parameters.AddWithValue("Descripcion", insumo.Descripcion_insumo);
                            comm.Parameters.AddWithValue("NCM", insumo.Ncm);
                            comm.Parameters.AddWithValue("Valor_CIF", insumo.Valor_cif);
                            comm.Parameters.AddWithValue("id_Pais_Origen", insumo.IdPais);
                            comm.CommandText = "INSERT INTO CTIT_INSUMOS(CODIGO,DESCRIPCION,NCM,VALOR_CIF,idPais_Origen) VALUES (@CODIGO,@DESCRIPCION,@NCM,@VALOR_CIF,@ID_PAIS_ORIGEN)";
                            comm.CommandTimeout = 90;
                            comm.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // An empty list inserts nothing, still commits and returns true.
                        foreach (Insumo ins in _listInsumos)
                        {
                            // A fresh command for each item keeps one item's parameters from
                            // carrying over to the next.
                            using (comm = new SqlCommand())
                            {
                                comm.Connection = conn;
                                comm.Transaction = transaction;
                                comm.Parameters.Clear();
                                comm.CommandType = CommandType.Text;
                                comm.Parameters.AddWithValue("Codigo", ins.Codigo_insumo);
                                comm.Parameters.AddWithValue("Descripcion", ins.Descripcion_insumo);
                                comm.Parameters.AddWithValue("NCM", ins.Ncm);
                                comm.Parameters.AddWithValue("Valor_CIF", ins.Valor_cif);
                                comm.Parameters.AddWithValue("id_Pais_Origen", ins.IdPais);
                                comm.CommandText = "INSERT INTO CTIT_INSUMOS(CODIGO,DESCRIPCION,NCM,VALOR_CIF,idPais_Origen) VALUES (@CODIGO,@DESCRIPCION,@NCM,@VALOR_CIF,@ID_PAIS_ORIGEN)";
                                comm.CommandTimeout = 90;
                                comm.ExecuteNonQuery();
                            }
                        }
                    }
                    // Commit is reached only after every insert succeeded. Any exception before it
                    // jumps to the rollback below.
                    transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    Utils.setError(ex);
                    // Rollback has its own try, so an error while rolling back is also reported
                    // instead of escaping the method.
                    try
                    {
                        transaction.Rollback();
                    }
                    catch (Exception manejador)
                    {
                        Utils.setError(manejador);
                    }
                    return false;
                }
            }

        }

        /// <summary>
        /// Sends the fields to SP_UPDATE_INSUMO inside a transaction. The inner catch covers the
        /// procedure call and rolls back, and the outer catch covers Open and BeginTransaction, so
        /// every failure ends as false.
        /// </summary>
        public bool Update(Insumo insumo)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    SqlTransaction transaction = conn.BeginTransaction("Transaccion");
                    try
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            comm.Connection = conn;
                            comm.Transaction = transaction;
                            comm.CommandType = CommandType.StoredProcedure;
                            comm.Parameters.AddWithValue("Codigo", insumo.Codigo_insumo);
                            comm.Parameters.AddWithValue("Descripcion", insumo.Descripcion_insumo);
                            comm.Parameters.AddWithValue("NCM", insumo.Ncm);
                            comm.Parameters.AddWithValue("Valor_CIF", insumo.Valor_cif);
                            comm.Parameters.AddWithValue("idPais_Origen", insumo.IdPais);
                            comm.CommandText = "SP_UPDATE_INSUMO";
                            comm.ExecuteNonQuery();
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        Utils.setError(e);
                        try
                        {
                            // An error raised by this rollback is swallowed without a report. The
                            // procedure's own error has already gone to Utils.setError.
                            transaction.Rollback();
                        }
                        catch (Exception)
                        {
                            
                        }
                        return false;
                        
                    }
                }
                catch (Exception e)
                {
                    Utils.setError(e);
                    return false;
                    
                }
            }
        }

        /// <summary>
        /// Runs SP_CONSULTAR_POR_FECHAS_INSUMOS for one code and returns its result set as a
        /// DataTable, or null if the call failed.
        /// </summary>
        public DataTable loaSearchGlobalInsumo(string codigo_insumo)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.Parameters.AddWithValue("@codigo_insumo", codigo_insumo);
                        comm.CommandText = "SP_CONSULTAR_POR_FECHAS_INSUMOS";
                        comm.ExecuteNonQuery();
                        // The adapter reuses this command with its parameter and connection. Fill
                        // finds the connection already open and leaves it open for the using block
                        // to close.
                        SqlDataAdapter da = new SqlDataAdapter(comm);
                        da.Fill(dt);
                        return dt;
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
        /// Same pattern as loaSearchGlobalInsumo, over SP_SEARCH_ORIGEN_INSUMO.
        /// </summary>
        public DataTable loaSearchOrigenesDeInsumo(string codigo_insumo)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.Parameters.AddWithValue("@codigo_insumo", codigo_insumo);
                        comm.CommandText = "SP_SEARCH_ORIGEN_INSUMO";
                        comm.ExecuteNonQuery();
                        SqlDataAdapter da = new SqlDataAdapter(comm);
                        da.Fill(dt);
                        return dt;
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
        /// Same pattern again, over SP_SEARCH_NCM_INSUMO, returning that procedure's result set for
        /// the code.
        /// </summary>
        public DataTable loaSearchPosicionArancelariaDeInsumo(string codigo_insumo)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.Parameters.AddWithValue("@codigo_insumo", codigo_insumo);
                        comm.CommandText = "SP_SEARCH_NCM_INSUMO";
                        comm.ExecuteNonQuery();
                        SqlDataAdapter da = new SqlDataAdapter(comm);
                        da.Fill(dt);
                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                return null;
            }
        }
        #endregion
    }
}
