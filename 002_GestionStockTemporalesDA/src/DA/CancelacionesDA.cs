/*
 * Reads and writes stock and cancellation data through one connection string captured per
 * instance. Two readers return a whole view or table as a DataTable. getSaldosDisponiblesByDIT
 * maps rows of a balance view into Cancelaciones objects through loadCancelaciones.
 * asignar_cancelacion_dit and eliminar_cancelacion_dit each run all their statements in one
 * transaction on one connection, so either every change is kept or none is. Readers signal errors
 * by returning null and writers by returning false, after passing the exception to Utils.setError.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporalesDA.DA
{
    public class CancelacionesDA
    {
        /// <summary>
        /// Holds the string reference read at construction. A later call to
        /// DataAccessConfig.Conectar does not change instances that already exist.
        /// </summary>
        private string _connection = null;

        /// <summary>
        /// Build instances only after DataAccessConfig.Conectar has run; otherwise they keep
        /// whatever value the static field had at that moment.
        /// </summary>
        public CancelacionesDA()
        {
            _connection = DataAccessConfig.Connection;
        }

        /// <summary>
        /// Returns every row of v_DIT_sin_cancelar. No rows gives an empty table, and an error
        /// gives null, so callers can tell the two apart.
        /// </summary>
        public DataTable getDITS_para_asignar_cancelacion()
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                {
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cn.Open();
                        cm.Connection = cn;
                        // A timeout of 0 lets the query run with no time limit.
                        cm.CommandTimeout = 0;
                        cm.CommandText = "select * from v_DIT_sin_cancelar";
                        cm.ExecuteNonQuery();
                        SqlDataAdapter da = new SqlDataAdapter(cm);
                        da.Fill(dt);
                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Same pattern as the method above, over the whole cancellation table: an empty table
        /// means no rows, and null means an error.
        /// </summary>
        public DataTable getDITS_canceladas()
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                {
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cn.Open();
                        cm.Connection = cn;
                        cm.CommandTimeout = 0;
                        cm.CommandText = "select * from CTIT_STOCK_TEMPORALES_CANCELACIONES";
                        cm.ExecuteNonQuery();
                        SqlDataAdapter da = new SqlDataAdapter(cm);
                        da.Fill(dt);
                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Records the cancellation for a DIT, then nationalizes each stock line in the list, all
        /// inside one transaction. Open and BeginTransaction sit outside the try, so a connection
        /// failure reaches the caller as an exception rather than as false.
        /// </summary>
        public bool asignar_cancelacion_dit(String dit, string cancelacion, DateTime?fecha_oficializacion_cancelacion, List<Cancelaciones> listCtit_stock_temporales)
        {
            using (SqlConnection cn = new SqlConnection(_connection))
            {
                cn.Open();
                // Every command below must be given this transaction; a command on a connection
                // with a pending transaction fails without it.
                SqlTransaction trans = cn.BeginTransaction("Transaccion");

                try
                {
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Transaction = trans;

                        cm.CommandType = CommandType.StoredProcedure;
                        cm.Parameters.AddWithValue("@dit", dit);
                        cm.Parameters.AddWithValue("@cancelacion", cancelacion);
                        // A missing date is sent as NULL.
                        cm.Parameters.AddWithValue("@fecha_oficializacion_cancelacion", (object)fecha_oficializacion_cancelacion ?? DBNull.Value);
                        cm.CommandText = "sp_asignar_cancelacion_dit";
                        cm.ExecuteNonQuery();
                    }

                    // Each item gets its own command on the shared connection and transaction. If
                    // any item fails, the header call and all earlier items are rolled back too.
                    // An empty list commits only the header call. A null list throws inside the
                    // try and returns false.
                    foreach (Cancelaciones cancelacion1 in listCtit_stock_temporales)
                    {
                        using (SqlCommand cm2 = new SqlCommand())
                        {
                            cm2.Connection = cn;
                            cm2.Transaction = trans;

                            cm2.CommandType = CommandType.StoredProcedure;
                            cm2.Parameters.Clear();
                            cm2.Parameters.AddWithValue("@Despacho", cancelacion1.Despacho);
                            cm2.Parameters.AddWithValue("@Item", cancelacion1.Item);
                            cm2.Parameters.AddWithValue("@Subitem", cancelacion1.Subitem);
                            cm2.Parameters.AddWithValue("@Disponible_item", cancelacion1.Disponible_item);
                            cm2.Parameters.AddWithValue("@Disponible_subitem", cancelacion1.Disponible_subitem);
                            cm2.Parameters.AddWithValue("@Expo", cancelacion1.Expo);
                            cm2.Parameters.AddWithValue("@Cantidad_expo", cancelacion1.Cantidad_expo);
                            // A missing date is sent as NULL, in the same way as the prórroga date
                            // below.
                            cm2.Parameters.AddWithValue("@Ec_fecha_oficializacion", (object)cancelacion1.Ec_fecha_oficializacion ?? DBNull.Value);
                            cm2.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_ITEM_STOCK", cancelacion1.Cantidad_descargada_item);
                            cm2.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_SUBITEM_STOCK", cancelacion1.Cantidad_descargada_subitem);
                            cm2.Parameters.AddWithValue("@Insumo", cancelacion1.Insumo);

                            if (cancelacion1.Fecha_vencimiento_prorroga == null)
                                cm2.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", DBNull.Value);
                            else
                                cm2.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", cancelacion1.Fecha_vencimiento_prorroga);

                            cm2.Parameters.AddWithValue("@FECHA_OFICIALIZACION", cancelacion1.Fecha_oficializacion);
                            cm2.Parameters.AddWithValue("@fecha_vencimiento", cancelacion1.Fecha_vencimiento);
                            

                            
                            cm2.CommandText = "sp_nacionalizar_stock_temporal";
                            cm2.ExecuteNonQuery();
                        }
                    }

                    // The commit happens only after every item has succeeded.
                    trans.Commit();

                    return true;
                }
                catch (Exception ex)
                {
                    // Undoes the header call and every item already sent, so the database stays as
                    // it was before the call.
                    trans.Rollback();
                    Utils.setError(ex, "");
                    return false;
                }
            
            }
        }

        /// <summary>
        /// Deletes the cancellation rows for the DIT and the temporary stock rows whose EC_EXPO
        /// matches nacionalizacion, atomically. Matching zero rows is not an error and still
        /// returns true. As above, a failure to open escapes as an exception.
        /// </summary>
        public bool eliminar_cancelacion_dit(String dit, string nacionalizacion)
        {
            using (SqlConnection cn = new SqlConnection(_connection))
            {
                cn.Open();
                SqlTransaction trans = cn.BeginTransaction("Transaccion");

                try
                {
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Transaction = trans;
                        cm.CommandType = CommandType.Text;
                        cm.Parameters.AddWithValue("@dit", dit);
                        cm.CommandText = "DELETE FROM CTIT_STOCK_TEMPORALES_CANCELACIONES WHERE DIT = @dit";
                        cm.ExecuteNonQuery();
                    }

                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.Transaction = trans;
                        cm.CommandType = CommandType.Text;
                        cm.Parameters.AddWithValue("@ec_expo", nacionalizacion);
                        cm.CommandText = "DELETE FROM CTIT_STOCK_TEMPORALES WHERE EC_EXPO = @ec_expo";
                        cm.ExecuteNonQuery();
                    }

                    trans.Commit();

                    return true;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    Utils.setError(ex, "");
                    return false;
                }

            }
        }

        /// <summary>
        /// Returns the available-balance rows whose DESPACHO equals the given DIT, one
        /// Cancelaciones per row. No match gives an empty list and an error gives null. The objects
        /// carry the despacho, item, balance and date fields that asignar_cancelacion_dit also
        /// sends.
        /// </summary>
        public List<Cancelaciones> getSaldosDisponiblesByDIT(String dit)
        {
            SqlDataReader dr = null;
            var cancelaciones = new List<Cancelaciones>();

            try
            {
                using (var cn = new SqlConnection(_connection))
                {
                    cn.Open();
                    using (var cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        cm.CommandTimeout = 0;
                        // The DIT is passed as a parameter, not concatenated into the SQL text.
                        cm.Parameters.AddWithValue("@dit", dit);

                        cm.CommandText = @"select DESPACHO,NRO_ITEM,NRO_SUBITEM,DISPONIBLE_ITEM_STOCK,DISPONIBLE_SUBITEM_STOCK,CODIGO_DE_INSUMO,FECHA_VENCIMIENTO_PRORROGA,FECHA_OFICIALIZACION,FECHA_VENCIMIENTO from V_DESPACHOS_EN_STOCK_COMPLETO_DISPONIBLE_temporales where DESPACHO = @dit";

                        dr = cm.ExecuteReader();

                        while (dr.Read())
                        {
                            cancelaciones.Add(loadCancelaciones(dr));

                        }

                        return cancelaciones;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "CATALOGOSDA - Error al leer los catalogos desde la base");
                return null;
            }
        }

        /// <summary>
        /// Copies each non-NULL column into the matching property. A NULL column leaves that
        /// property at its default value.
        /// </summary>
        private Cancelaciones loadCancelaciones(IDataReader dr)
        {
            var cancelaciones = new Cancelaciones();

            if (!Convert.IsDBNull(dr["DESPACHO"]))
                cancelaciones.Despacho = dr["DESPACHO"].ToString();

            if (!Convert.IsDBNull(dr["NRO_ITEM"]))
                cancelaciones.Item = dr["NRO_ITEM"].ToString();

            if (!Convert.IsDBNull(dr["NRO_SUBITEM"]))
                cancelaciones.Subitem = dr["NRO_SUBITEM"].ToString();

            if (!Convert.IsDBNull(dr["CODIGO_DE_INSUMO"]))
                cancelaciones.Insumo = dr["CODIGO_DE_INSUMO"].ToString();

            if (!Convert.IsDBNull(dr["DISPONIBLE_ITEM_STOCK"]))
                cancelaciones.Disponible_item = Convert.ToDecimal(Math.Round(Convert.ToDecimal(dr["DISPONIBLE_ITEM_STOCK"]), 5));

            if (!Convert.IsDBNull(dr["DISPONIBLE_SUBITEM_STOCK"]))
                cancelaciones.Disponible_subitem = Convert.ToDecimal(Math.Round(Convert.ToDecimal(dr["DISPONIBLE_SUBITEM_STOCK"]), 5));

            if (!Convert.IsDBNull(dr["FECHA_VENCIMIENTO_PRORROGA"]))
                cancelaciones.Fecha_vencimiento_prorroga = Convert.ToDateTime(dr["FECHA_VENCIMIENTO_PRORROGA"]);

            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"]))
                cancelaciones.Fecha_oficializacion = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);

            // The lower-case name still finds FECHA_VENCIMIENTO from the select, because
            // SqlDataReader name lookup falls back to a case-insensitive match.
            if (!Convert.IsDBNull(dr["fecha_vencimiento"]))
                cancelaciones.Fecha_vencimiento = Convert.ToDateTime(dr["fecha_vencimiento"]);


            return cancelaciones;
        }
    }
}
