/*
 * Reads and writes Sintia folder data identified by an interno. getInternosFromSintia lists
 * folders created in a date range. ExistArticulosSintiaByInterno reports whether V_VISTA_SUBITEMS
 * has any row for an interno. transferirArticulosByInterno clears the folder's subitems and
 * descargas rows and inserts new ones, all inside one transaction. Each method opens its own
 * connection from the string captured at construction, and failures are logged through
 * Utils.setError and returned as null or false.
 */
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GestionStockTemporalesDA.DA
{
    public class SintiaDA
    {
        /// <summary>
        /// Connection string taken once from DataAccessConfig; each method creates and disposes its
        /// own connection with it.
        /// </summary>
        string _connection = null;

        public SintiaDA()
        {
            _connection = DataAccessConfig.Connection;
        }






        /**
         * Optiene todos los internos de la carpeta sintia en las fecha especificadas
         * @fecha desde
         * @fecha hasta
         * Retorna un data table con los internos obtenidos
         */

        public DataTable getInternosFromSintia(DateTime desde, DateTime hasta)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConn.Open();
                        cmd.Connection = sqlConn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@desde", desde);
                        cmd.Parameters.AddWithValue("@hasta", hasta);
                        // BETWEEN includes both ends; if fechaalta carries a time of day, a hasta
                        // at midnight leaves out later rows from that same day. Results come
                        // newest first.
                        cmd.CommandText = "select interno, cuitcliente, fechaalta from v_carpetas_sintia where fechaalta between @desde and @hasta order by fechaalta desc";
                        cmd.ExecuteNonQuery();

                        // Fill runs the command on the connection that is already open and leaves
                        // it open; the surrounding using block closes it.
                        SqlDataAdapter daAdapter = new SqlDataAdapter(cmd);
                        daAdapter.Fill(dt);

                        return dt;
                    }

                }
            }
            catch (Exception e)
            {
                Utils.setError(e, "");
                // Null signals a failure; no matching folders gives an empty DataTable instead.
                return null;
            }
        }


        /**
         * Carga las cancelaciones de a la carpeta del sintia.
         */

        public bool transferirArticulosByInterno(string interno, List<Stock> listInsumosCancelaciones, List<Producto> listProductosExportar)
        {
            // Open sits outside the try, so a connection failure is thrown to the caller instead
            // of being turned into false.
            using (SqlConnection sqlConnection = new SqlConnection(_connection))
            {
                sqlConnection.Open();

                // Every command below must set this transaction, because SqlCommand refuses to run
                // on a connection that has a pending local transaction unless it is enlisted.
                SqlTransaction sqlTransaction = sqlConnection.BeginTransaction("Transaccion");
                try
                {

                    using (SqlCommand commandAction = new SqlCommand())
                    {
                        commandAction.Connection = sqlConnection;
                        commandAction.Transaction = sqlTransaction;
                        // A timeout of 0 removes the time limit, so long deletes and inserts wait
                        // indefinitely.
                        commandAction.CommandTimeout = 0;
                        commandAction.Parameters.AddWithValue("@interno", interno);
                        // Deleting the folder's existing rows first means a repeated transfer
                        // replaces the earlier load instead of adding to it; a later failure rolls
                        // these deletes back too.
                        commandAction.CommandText = "delete from OTROS.dbo.subitems where interno=@interno";
                        commandAction.ExecuteNonQuery();
                    }


                    using (SqlCommand commandAction = new SqlCommand())
                    {
                        commandAction.Connection = sqlConnection;
                        commandAction.Transaction = sqlTransaction;
                        commandAction.CommandTimeout = 0;
                        commandAction.Parameters.AddWithValue("@interno", interno);
                        commandAction.CommandText = "delete from OTROS.dbo.descargas where interno=@interno";
                        commandAction.ExecuteNonQuery();
                    }



                    /*Carga insumos que son cancelaciones*/
                    foreach (Stock entitystock in listInsumosCancelaciones)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            command.Connection = sqlConnection;
                            command.Transaction = sqlTransaction;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandTimeout = 0;
                            // The command is new, so Clear has nothing to remove; each item gets
                            // its own command and parameter set.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@interno", interno);
                            command.Parameters.AddWithValue("@idreg", DBNull.Value);
                            command.Parameters.AddWithValue("@idext ", entitystock.Idext);
                            command.Parameters.AddWithValue("@dit", entitystock.Despacho);
                            command.Parameters.AddWithValue("@item", entitystock.Numero_de_item);

                            // A subitem of "-" is sent as "0000"; every other value is passed as
                            // it is.
                            if (entitystock.Numero_de_subitem == "-")
                            {
                                command.Parameters.AddWithValue("@subitem", "0000");

                            }
                            else
                            {
                                command.Parameters.AddWithValue("@subitem", entitystock.Numero_de_subitem);
                            }



                            command.Parameters.AddWithValue("@ncm", entitystock.Ncm);
                            command.Parameters.AddWithValue("@expctit", entitystock.Ctit);
                            command.Parameters.AddWithValue("@cantidad", entitystock.Cantidad_expo);
                            // Weighting factor and export id are always sent as 0, and the
                            // certificate, item id and invoice number are always sent as NULL.
                            command.Parameters.AddWithValue("@factorponderacion", 0);
                            command.Parameters.AddWithValue("@cif", entitystock.Valor_cif_Utilizado);
                            command.Parameters.AddWithValue("@idexportacion", 0);
                            command.Parameters.AddWithValue("@CERTIFICADO_ORIGEN", DBNull.Value);
                            command.Parameters.AddWithValue("@iditem", DBNull.Value);
                            command.Parameters.AddWithValue("@factura_nro", DBNull.Value);
                            command.CommandText = "sp_insert_DescargaSintia";
                            command.ExecuteNonQuery();

                        }
                    }




                    /**Carga productos a exportar */

                    foreach (Producto product in listProductosExportar)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            command.Connection = sqlConnection;
                            command.Transaction = sqlTransaction;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandTimeout = 0;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@interno", interno);
                            command.Parameters.AddWithValue("@codigoArticulo", product.Idarticulo);
                            command.Parameters.AddWithValue("@catalogo", product.Catalogo);
                            command.Parameters.AddWithValue("@ncm", product.Ncm);
                            command.Parameters.AddWithValue("@paisorigen", product.IdPais);
                            command.Parameters.AddWithValue("@unidadDeclarada", product.Idunidad);
                            command.Parameters.AddWithValue("@sufijosDeValor", product.Sufijos);
                            command.Parameters.AddWithValue("@descripcionMaria", product.Descripcion);
                            command.Parameters.AddWithValue("@idext", product.Idext);
                            // These parameters are typed explicitly as Money and Decimal, while
                            // the others let AddWithValue infer the SQL type from the CLR value.
                            SqlParameter preciounitario = new SqlParameter("@preciounitario", SqlDbType.Money);
                            preciounitario.Value = product.Valor_fob;
                            command.Parameters.Add(preciounitario);
                            SqlParameter cantidad = new SqlParameter("@cantidad", SqlDbType.Decimal);
                            cantidad.Value = product.Cantidad;
                            command.Parameters.Add(cantidad);
                            SqlParameter TotalCifInsumosNecesarios = new SqlParameter("@TotalCifInsumosNecesarios", SqlDbType.Decimal);
                            TotalCifInsumosNecesarios.Value = product.TotalCifInsumosNecesarios;
                            command.Parameters.Add(TotalCifInsumosNecesarios);
                            command.CommandText = "sp_transferirArticulos_TemporalesSintia";
                            command.ExecuteNonQuery();



                        }



                    }



                    // Commit happens only after both deletes and every insert succeed; with both
                    // lists empty, the commit just clears the folder's subitems and descargas.
                    sqlTransaction.Commit();
                    return true;




                }
                catch (Exception e)
                {

                    // Any failure in the deletes or inserts is logged and then rolled back, so
                    // none of the earlier deletes or inserts in this call persist.
                    Utils.setError(e, "Error al transferir los articulos a la caratula del sintia");
                    try
                    {
                        sqlTransaction.Rollback();
                    }
                    catch (Exception)
                    {
                        // A failed rollback is also logged, and the method still returns false.
                        Utils.setError(e, "en la transaccion");

                    }

                    return false;

                }
            }
        }


        /**
        * Permite consultar si existen articulos ya cargados del sintia determinado
        * @interno identificador del sintia
        * Retorna si existen o no lso articulos dentro del sintia
        */
        public bool ExistArticulosSintiaByInterno(string interno)
        {

            SqlDataReader dr = null;

            try
            {
                using (SqlConnection sqlConn = new SqlConnection(_connection))
                {
                    sqlConn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = sqlConn;
                        // No CommandType is set, so the default Text is used with this
                        // parameterised query and no time limit.
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.AddWithValue("@interno", interno);
                        cmd.CommandText = "select * FROM V_VISTA_SUBITEMS where interno = @interno";

                        dr = cmd.ExecuteReader();

                       

                        // Only the first row is read; any matching row is enough to return true.
                        if (dr.Read())
                        {
                            return true;
                        }



                        return false;

                    }
                }

            }
            catch (Exception e)
            {
                Utils.setError(e, "Error al consultar si existe la operacion en el consulta de operaciones.");
                // A failed query also returns false, which the caller cannot tell apart from "no
                // articles loaded".
                return false;

            }



        }







    }
}
