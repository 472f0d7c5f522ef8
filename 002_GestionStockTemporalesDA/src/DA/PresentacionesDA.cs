/*
 * Reads and updates temporary-import presentation records in SQL Server. Each public method opens
 * its own connection from the string captured in the constructor, runs a stored procedure or a
 * view query, and maps each row into a Presentaciones through one of two private loaders that skip
 * NULL columns. getImportacionLineas chains two procedures on one connection: first the import
 * lines, then, for each line, the exports that discharged it. Failures caught inside the try
 * blocks go to Utils.setError and come back as a null list or a false result instead of an
 * exception.
 */
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GestionStockTemporalesDA.DA
{
    public class PresentacionesDA
    {
        /// <summary>
        /// Connection string copied from DataAccessConfig.Connection once, when the instance is
        /// built; later changes to that setting do not reach an existing instance.
        /// </summary>
        string _connection = null;
        public PresentacionesDA()
        {
            _connection = DataAccessConfig.Connection;
        }

        /// <summary>
        /// Returns the finished import lines of one temporal, followed by the export lines that
        /// discharged each of them, all mapped with loadLineasDITPresentaciones. Example: if the
        /// first procedure yields lines A and B, and A has three exports and B has one, the result
        /// holds six entries in the order A, B, A's three, B's one. On any error the partial list
        /// is dropped and null is returned.
        /// </summary>
        public List<Presentaciones> getImportacionLineas(string temporal)
        {
            List<Presentaciones> list = new List<Presentaciones>();
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    cnn.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // A timeout of 0 lets the procedure run with no time limit.
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.AddWithValue("@temporal", temporal);
                        cmd.CommandText = "sp_getLineasNivelSubitemByTemporalTerminada";

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            list.Add(loadLineasDITPresentaciones(dr));
                        }
                        // The reader must be closed before the next ExecuteReader on the same
                        // connection, because a connection holds only one open reader unless
                        // multiple active result sets are enabled.
                        dr.Close();
                    }

                    //Recuperar todas las exportaciones que descargaron en esta importación
                    foreach (var importacion in list.ToArray())
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Connection = cnn;
                            cmd.Parameters.Clear();
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandTimeout = 0;
                            // The second procedure's result set must carry every column that
                            // loadLineasDITPresentaciones reads. A missing column throws, and the
                            // whole call returns null.
                            cmd.Parameters.AddWithValue("@temporal", importacion.Despacho);
                            cmd.Parameters.AddWithValue("@item", importacion.Item);
                            cmd.Parameters.AddWithValue("@subitem", importacion.Subitem);
                            cmd.CommandText = "SP_GET_ExportacionesQueDescagaronByImpo";

                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                list.Add(loadLineasDITPresentaciones(dr));
                            }
                            dr.Close();
                        }
                    }

                }

                return list;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Loads the rows of V_presentaciones_Temporales for one company and maps them with the
        /// shorter loadPresentaciones. A null empresa fails on empresa.CUIT inside the try and
        /// yields null, like any query error.
        /// </summary>
        public List<Presentaciones> getPresentacionesPorImprimir(Perfiles empresa)
        {
            List<Presentaciones> list = new List<Presentaciones>();
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // Only the rows of the given company's CUIT come back.
                        cmd.Parameters.AddWithValue("@CUIT_IMPO_EXPO", empresa.CUIT);
                        cmd.CommandTimeout = 90;
                        cmd.CommandText = "select * from V_presentaciones_Temporales where CUIT_IMPO_EXPO = @CUIT_IMPO_EXPO";

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            list.Add(loadPresentaciones(dr));
                        }
                        // Returning from inside the using blocks disposes the command and closes
                        // the connection, which also ends the reader that is still open.
                        return list;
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
        /// Maps a row from either procedure used by getImportacionLineas. Each column is read only
        /// when it is not DBNull, so a NULL leaves the property as the new Presentaciones set it.
        /// Numeric and date columns go through Convert, which throws if the value cannot be
        /// converted.
        /// </summary>
        Presentaciones loadLineasDITPresentaciones(IDataReader dr)
        {
            Presentaciones p = new Presentaciones();

            if (!Convert.IsDBNull(dr["IDN_DESPACHO"])) p.Despacho = dr["IDN_DESPACHO"].ToString();
            if (!Convert.IsDBNull(dr["NUMERO_DE_ITEM"])) p.Item = dr["NUMERO_DE_ITEM"].ToString();
            if (!Convert.IsDBNull(dr["NRO_SUBITEM"])) p.Subitem = dr["NRO_SUBITEM"].ToString();
            if (!Convert.IsDBNull(dr["CODIGO_DE_INSUMO"])) p.CodigoInsumo= dr["CODIGO_DE_INSUMO"].ToString();
            if (!Convert.IsDBNull(dr["CANTIDAD"])) p.Cantidad = Convert.ToDecimal(dr["CANTIDAD"]);
            if (!Convert.IsDBNull(dr["cantidad_insumo_conjunto"])) p.RelacionInsumoProducto = Convert.ToDecimal(dr["cantidad_insumo_conjunto"]);
            if (!Convert.IsDBNull(dr["ID_UNIDAD_DE_MEDIDA_INSUMO_CONJUNTO"])) p.UnidadDeMedidaInsumoProducto = dr["ID_UNIDAD_DE_MEDIDA_INSUMO_CONJUNTO"].ToString();
            if (!Convert.IsDBNull(dr["Ctit"])) p.Ctit = dr["Ctit"].ToString();
            if (!Convert.IsDBNull(dr["CANTIDAD_MERMA"])) p.CantidadMerma = Convert.ToDecimal(dr["CANTIDAD_MERMA"]);
            if (!Convert.IsDBNull(dr["cantidad_residuos"])) p.CantidadResiduo = Convert.ToDecimal(dr["cantidad_residuos"]);

            if (!Convert.IsDBNull(dr["cantidad_sobrantes"])) p.CantidadSobrante = Convert.ToDecimal(dr["cantidad_sobrantes"]);
            if (!Convert.IsDBNull(dr["cantidad_perdidas"])) p.CantidadPerdida = Convert.ToDecimal(dr["cantidad_perdidas"]);
            if (!Convert.IsDBNull(dr["fecha_de_emision"])) p.Fecha_emision_ctit = Convert.ToDateTime(dr["fecha_de_emision"]);
            if (!Convert.IsDBNull(dr["aduana"])) p.Aduana = dr["aduana"].ToString();
            if (!Convert.IsDBNull(dr["descripcion"])) p.DescripcionInsumo= dr["descripcion"].ToString();
            if (!Convert.IsDBNull(dr["fecha_oficializacion"])) p.FechaOficializacion = Convert.ToDateTime(dr["fecha_oficializacion"]);
            if (!Convert.IsDBNull(dr["vencimiento"])) p.VencimientoImpo = Convert.ToDateTime(dr["vencimiento"]);
            if (!Convert.IsDBNull(dr["valor_cif_total"])) p.ValorCIFTotal = Convert.ToDecimal(dr["valor_cif_total"]);
            return p;
        }

        /// <summary>
        /// Maps a view row for getPresentacionesPorImprimir. It fills only the despacho, the two
        /// dates, the company CUIT and name, and the quantity; every other property stays as the
        /// new Presentaciones set it.
        /// </summary>
        Presentaciones loadPresentaciones(IDataReader dr)
        {
            Presentaciones p = new Presentaciones();

            if (!Convert.IsDBNull(dr["IDN_DESPACHO"])) p.Despacho = dr["IDN_DESPACHO"].ToString();
           
            if (!Convert.IsDBNull(dr["vencimiento"])) p.VencimientoImpo = Convert.ToDateTime(dr["vencimiento"]);

            if (!Convert.IsDBNull(dr["fecha_oficializacion"])) p.FechaOficializacion = Convert.ToDateTime(dr["fecha_oficializacion"]);
            if (!Convert.IsDBNull(dr["CUIT_IMPO_EXPO"])) p.Cuit_impo_expo = dr["CUIT_IMPO_EXPO"].ToString();
            if (!Convert.IsDBNull(dr["nombre_impo_expo"])) p.Nombre_impo_expo = dr["nombre_impo_expo"].ToString();
          
            if (!Convert.IsDBNull(dr["CANTIDAD"])) p.Cantidad = Convert.ToDecimal(dr["CANTIDAD"]);
           
            return p;
        }

        /// <summary>
        /// Runs sp_UpdatePresentaciones_ALL_Temporales for one despacho, item and subitem inside a
        /// transaction, and returns true after the commit. Opening the connection and beginning the
        /// transaction sit outside the try, so their exceptions reach the caller instead of
        /// becoming false.
        /// </summary>
        public Boolean UpdateImpresionAnexoAllPresentaciones(string despacho, string item, string subitem)
        {

            using (SqlConnection cnn = new SqlConnection(_connection))
            {
                cnn.Open();
                SqlTransaction transaction = cnn.BeginTransaction("Transaccion"); //Inicio la transacción
                try
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cnn;
                        cmd.Transaction = transaction;

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@despacho", despacho);
                        cmd.Parameters.AddWithValue("@item", item);
                        cmd.Parameters.AddWithValue("@subitem", subitem);
                        cmd.CommandText = "sp_UpdatePresentaciones_ALL_Temporales";
                        cmd.ExecuteNonQuery();
                        
                        // Commit comes before return true, so true is reported only once the
                        // update is committed. If Commit itself throws, the catch below still
                        // attempts the rollback.
                        transaction.Commit();
                        return true;
                    }

                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "");
                    try
                    {
                        // Rollback can throw as well, so it is wrapped and its error only logged;
                        // the method still returns false.
                        transaction.Rollback();
                    }
                    catch (Exception exRollback)
                    {
                        Utils.setError(exRollback, "");

                    }
                    return false;
                }
            }

        }
    }
}
