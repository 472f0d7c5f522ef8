/*
 * Reads export records and their line items from database views and maps each row into Exportacion
 * or Producto objects. The constructor copies the shared connection string once. Every public
 * method then opens its own connection, runs one SELECT and passes each row through loadExpo or
 * loadProducto. The header lists give DESPACHO numbers that the per-export methods take back to
 * fetch that export's lines. Any failure is handed to Utils.setError and becomes a null result, so
 * callers must tell null (error) from an empty list (no rows).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporalesDA.DA
{
    public class ExportacionesDA
    {
        /// <summary>
        /// Set once in the constructor from DataAccessConfig.Connection, so a later change to that
        /// setting is not seen by this instance.
        /// </summary>
        private string _connection = null;
        #region constructor
        public ExportacionesDA()
        {
            _connection = DataAccessConfig.Connection;
        }
        #endregion



        /// <summary>
        /// Returns all rows of V_EXPORTACIONES_ULTIMO_MES, newest official date first. The result
        /// is an empty list when the view has no rows and null after an error.
        /// </summary>
        public List<Exportacion> getExportacionesNotInStockTemporales()
        {

            SqlDataReader dr = null;
            List<Exportacion> lista = new List<Exportacion>();
            try
            {
                using (SqlConnection conn = new SqlConnection(_connection))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        // Zero removes the command timeout, so a slow view keeps the caller
                        // waiting instead of failing after the 30-second default.
                        comm.CommandTimeout = 0;
                        // The sort converts fecha_oficializacion to datetime. A value the server
                        // cannot convert aborts the query, which ends in the catch and returns
                        // null.
                        comm.CommandText = "SELECT * FROM V_EXPORTACIONES_ULTIMO_MES order by convert(datetime, fecha_oficializacion) desc";
                        // The reader is closed when the connection is disposed at the end of the
                        // using block, including on the return below.
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadExpo(dr));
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
        /// Same flow, sort and mapping as getExportacionesNotInStockTemporales, but over the
        /// V_EXPORTACIONES_ULTIMO_MES_INSUMOS view.
        /// </summary>
        public List<Exportacion> getExportacionesNotInStockTemporalesConInsumosAExportar()
        {

            SqlDataReader dr = null;
            List<Exportacion> lista = new List<Exportacion>();
            try
            {
                using (SqlConnection conn = new SqlConnection(_connection))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandTimeout = 0;
                        comm.CommandText = "SELECT * FROM V_EXPORTACIONES_ULTIMO_MES_INSUMOS order by convert(datetime, fecha_oficializacion) desc";
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadExpo(dr));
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
        /// Returns every row of V_UNIFICAR_CANTIDADES_EXPO whose DESPACHO equals NroExportacion,
        /// mapped by loadProducto. A number with no rows yields an empty list.
        /// </summary>
        public List<Producto> getProductosByExportacion(string NroExportacion)
        {
            SqlDataReader dr = null;
            List<Producto> lista = new List<Producto>();
            try
            {
                using (SqlConnection conn = new SqlConnection(_connection))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandTimeout = 0;
                        // The value travels as a parameter, not as SQL text. A null NroExportacion
                        // leaves the parameter unsupplied, so the server rejects the query and the
                        // method returns null.
                        comm.Parameters.AddWithValue("@DESPACHO", NroExportacion);
                        comm.CommandText = "SELECT * FROM V_UNIFICAR_CANTIDADES_EXPO WHERE DESPACHO=@DESPACHO";
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadProducto(dr));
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
        /// Mirror of getProductosByExportacion over the V_UNIFICAR_CANTIDADES_EXPO_INSUMOS view,
        /// returning the same Producto shape.
        /// </summary>
        public List<Producto> getInsumosByExportacion(string NroExportacion)
        {
            SqlDataReader dr = null;
            List<Producto> lista = new List<Producto>();
            try
            {
                using (SqlConnection conn = new SqlConnection(_connection))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandTimeout = 0;
                        comm.Parameters.AddWithValue("@DESPACHO", NroExportacion);
                        comm.CommandText = "SELECT * FROM V_UNIFICAR_CANTIDADES_EXPO_INSUMOS WHERE DESPACHO=@DESPACHO";
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            lista.Add(loadProducto(dr));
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
        /// Copies one reader row into a Producto, and a NULL column leaves the matching property at
        /// its default. Columns are read by name, so a view lacking any of them throws and the
        /// calling query returns null.
        /// </summary>
        private Producto loadProducto(IDataReader dr)
        {
            Producto entidad = new Producto();
            if (!Convert.IsDBNull(dr["DESPACHO"]))
            {
                entidad.Exportacion = dr["DESPACHO"].ToString();
            }
            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"]))
            {
                entidad.Fecha_oficializacion = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);
            }
            if (!Convert.IsDBNull(dr["CANTIDAD"]))
            {
                // Math.Round on decimal rounds half to even: 1.234565 becomes 1.23456, while
                // 1.234575 becomes 1.23458.
                entidad.Cantidad = Math.Round(Convert.ToDecimal(dr["CANTIDAD"]), 5);
            }
            if (!Convert.IsDBNull(dr["CODIGO"]))
            {
                entidad.Idarticulo = dr["CODIGO"].ToString();
            }
            if (!Convert.IsDBNull(dr["POSICION_ARANCELARIA"]))
            {
                entidad.Ncm = dr["POSICION_ARANCELARIA"].ToString();
            }
            if (!Convert.IsDBNull(dr["PAIS_ORIGEN"]))
            {
                entidad.IdPais = dr["PAIS_ORIGEN"].ToString();
            }
            if (!Convert.IsDBNull(dr["SUFIJOS_DE_VALOR"]))
            {
                entidad.Sufijos = dr["SUFIJOS_DE_VALOR"].ToString();
            }
            if (!Convert.IsDBNull(dr["NRO_ITEM"]))
            {
                entidad.Item = dr["NRO_ITEM"].ToString();
            }
            if (!Convert.IsDBNull(dr["NRO_SUBITEM"]))
            {
                entidad.Subitem = dr["NRO_SUBITEM"].ToString();
            }
            return entidad;
        }

        /// <summary>
        /// Maps a header row, putting DESPACHO into Expo and CODIGO into Codigo_producto. The Expo
        /// value is the number to pass to getProductosByExportacion or getInsumosByExportacion.
        /// </summary>
        private Exportacion loadExpo(IDataReader dr)
        {
            Exportacion entidad = new Exportacion();
            if (!Convert.IsDBNull(dr["DESPACHO"]))
            {
                entidad.Expo = dr["DESPACHO"].ToString();
            }
            if (!Convert.IsDBNull(dr["DESTINACION"]))
            {
                entidad.Destinacion = dr["DESTINACION"].ToString();
            }
            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"]))
            {
                entidad.Fecha_oficializacion = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);
            }
            if (!Convert.IsDBNull(dr["CODIGO"]))
            {
                entidad.Codigo_producto = dr["CODIGO"].ToString();
            }
            return entidad;
        }
    }
}
