/*
 * Reads and writes temporary-import stock records in SQL Server through ADO.NET, opening a new
 * SqlConnection inside a using block for each data call from the connection string captured at
 * construction. Writes go through SaveStock and through the insert and delete pair on
 * CTIT_STOCK_TEMPORALES_ANULADAS. SaveStock inserts two lists of Stock rows under one transaction.
 * Reads either fill a DataTable for reports or map reader rows into entities through private
 * loaders: loadAllDataBase for the availability view and the cancellation procedure, loadFromStock
 * for the dynamic search, and two smaller ones for pending inputs and balances. Most failures are
 * logged through Utils.setError and reported as false or null rather than thrown, so callers must
 * check the return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporalesDA.DA
{
    /// <summary>
    /// Data access for temporary-import stock; its only state is the connection string, so an
    /// instance carries nothing from one call to the next and can be reused.
    /// </summary>
    public class StockDA
    {
        /// <summary>
        /// Connection string copied from DataAccessConfig.Connection at construction; every method
        /// opens a fresh SqlConnection from it, so no connection is held between calls.
        /// </summary>
        private String _connection = null;

        /// <summary>
        /// Captures the configured connection string once, when the object is built; the instance
        /// does not read DataAccessConfig again afterwards.
        /// </summary>
        public StockDA()
        {
            this._connection = DataAccessConfig.Connection;
        }



        /// <summary>
        /// Saves every row of _listStock, plus every row of _listVencidas as expired, in one
        /// transaction, so either all inserts are committed or none are. Returns true after commit
        /// and false after any failure, once the error has been logged and a rollback attempted.
        /// </summary>
        public bool SaveStock(List<Stock> _listStock, List<Stock> _listVencidas)
        {
            // The using block disposes the connection on every exit path, including the return
            // inside the catch, which also releases the transaction if it was never committed.
            using (SqlConnection connection = new SqlConnection(_connection))
            {
                // Open and BeginTransaction run before the try, so a failure to connect or to
                // start the transaction reaches the caller as an exception instead of producing
                // false.
                connection.Open();
                // Every command in both loops is bound to this one transaction; SqlClient refuses
                // to execute a command on a connection with a pending local transaction unless the
                // command's Transaction is set.
                SqlTransaction transcost = connection.BeginTransaction("Transaccion");

                try
                {
                    // Each regular row is copied into locals and then into procedure parameters; a
                    // null _listStock throws here inside the try, which rolls back and returns
                    // false.
                    foreach (Stock stock in _listStock)
                    {
                        String despacho = stock.Despacho;
                        String numero_de_item = stock.Numero_de_item;
                        String nro_subitem = stock.Numero_de_subitem;
                        // A subitem number of "0" is stored as "-", e.g. item 3 with subitem "0"
                        // is inserted as item 3, subitem "-"; only regular rows get this mapping,
                        // and expired rows keep their raw subitem value.
                        if (nro_subitem == "0")
                        {
                            nro_subitem = "-";
                        }
                        Decimal cantidad_de_item_original = stock.Cantidad_de_item_original;
                        Decimal cantidad_descargada_item_original = stock.Cantidad_descargada_item_original;
                        String existencia_subitem = stock.Existencia_subitem;
                        Decimal cantidad_subitem_original = stock.Cantidad_subitem_original;
                        Decimal cantidad_descargada_subitem_stock = stock.Cantidad_descargada_subitem_stock;
                        String codigo_de_insumo = stock.Codigo_de_insumo;
                        Decimal disponible_item_original = stock.Disponible_item_original;
                        Decimal disponible_subitem_original = stock.Disponible_subitem_original;
                        String codigo_de_producto = stock.Codigo_de_producto;
                        Decimal cantidad_descargada_item_stock = stock.Cantidad_descargada_item_stock;
                        Decimal cantidad_descargada_subitem_original = stock.Cantidad_descargada_subitem_original;
                        String ec_expo = stock.Ec_expo;
                        String ec_item = stock.Ec_item;
                        String ec_subitem = stock.Ec_subitem;
                        DateTime? fecha_de_oficializacion = stock.Fecha_de_oficializacion;
                        DateTime? ec_fecha_oficializacion = stock.Ec_fecha_oficializacion;
                        DateTime? fecha_de_descarga = stock.Fecha_de_descarga;
                        // Always null, so @FECHA_CUMPLIDO below is sent as NULL for every regular
                        // row.
                        DateTime? fecha_de_cumplido = null;
                        DateTime? fecha_vencimiento = stock.Fecha_vencimiento;
                        DateTime? fecha_liberado = stock.Fecha_liberado;
                        Decimal cantidad_expo = stock.Cantidad_expo;
                        Decimal cantidad_merma = stock.Cantidad_merma;
                        Decimal cantidad_perdida = stock.Cantidad_perdida;
                        Decimal cantidad_residuo = stock.Cantidad_residuo;
                        Decimal cantidad_sobrante = stock.Cantidad_sobrante;
                        Decimal valor_cif_unitario = stock.Valor_cif_unitario;
                        Decimal valor_cif_utilizado = stock.Valor_cif_Utilizado;
                        Decimal valor_cif_disponible = stock.Valor_cif_disponible;
                        Decimal valor_cif_merma = stock.Valor_cif_merma;
                        Decimal valor_cif_perdida = stock.Valor_cif_perdida;
                        int perdida_tangible = stock.Perdida_tangible;
                        Decimal disponible_item = stock.Disponible_item_stock;
                        Decimal disponible_subitem = stock.Disponible_subitem_stock;
                        Decimal monto_fob = stock.Monto_fob;
                        String ctit = stock.Ctit;
                        String observaciones = stock.Observaciones;
                        String descarga = stock.Descarga;
                        String destinacion = stock.Destinacion;
                        String cod_aduana = stock.Aduana;
                        String codigo_de_identificacion_excel = stock.Codigo_de_identificacion_excel;
                        String ncm = stock.Ncm;
                        String motivo_suspensiva = stock.Motivo_suspensiva;
                        Int32 plazo_suspensiva = stock.Plazo_suspensiva;
                        String nro_sigea = stock.Nro_Sigea;
                        Boolean prorroga_solicitada = stock.Prorroga_solicitada;
                        DateTime? fecha_vencimiento_prorroga = stock.Fecha_vencimiento_prorroga;
                        DateTime? fecha_carga_prorroga = stock.Fecha_carga_prorroga;
                        DateTime? fecha_vencimiento_merma = stock.Fecha_vencimiento_merma;
                        // A new command per row keeps parameter sets from carrying over between
                        // rows; the using disposes it whether or not the insert runs.
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            #region parametros

                            cmd.Connection = connection;
                            cmd.Transaction = transcost;
                            // With CommandType.StoredProcedure the CommandText is a procedure name
                            // and parameters are matched by name, so every name added below must
                            // match a parameter the procedure declares.
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Each insert gets 90 seconds; a timeout raises SqlException, which
                            // lands in the catch and rolls back every row inserted so far in this
                            // call.
                            cmd.CommandTimeout = 90;
                            cmd.CommandText = "SP_INSERTAR_STOCK_TEMPORALES";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@IDN_DESPACHO", despacho);
                            cmd.Parameters.AddWithValue("@NUMERO_DE_ITEM", numero_de_item);
                            cmd.Parameters.AddWithValue("@NRO_SUBITEM", nro_subitem);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DE_ITEM_ORIGINAL", cantidad_de_item_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_ITEM_ORIGINAL", cantidad_descargada_item_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_ITEM_STOCK", cantidad_descargada_item_stock);
                            cmd.Parameters.AddWithValue("@EXISTENCIA_SUBITEM", existencia_subitem);
                            cmd.Parameters.AddWithValue("@CANTIDAD_SUBITEM_ORIGINAL", cantidad_subitem_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_SUBITEM_ORIGINAL", cantidad_descargada_subitem_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_SUBITEM_STOCK", cantidad_descargada_subitem_stock);
                            cmd.Parameters.AddWithValue("@CODIGO_DE_INSUMO", codigo_de_insumo);
                            cmd.Parameters.AddWithValue("@EC_EXPO", ec_expo);
                            cmd.Parameters.AddWithValue("@CANTIDAD_EXPO", cantidad_expo);
                            cmd.Parameters.AddWithValue("@EC_ITEM", ec_item);
                            cmd.Parameters.AddWithValue("@EC_SUBITEM", ec_subitem);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_ITEM_ORIGINAL", disponible_item_original);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_SUBITEM_ORIGINAL", disponible_subitem_original);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_ITEM_STOCK", disponible_item);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_SUBITEM_STOCK", disponible_subitem);
                            cmd.Parameters.AddWithValue("@CODIGO_DE_PRODUCTO", codigo_de_producto);
                            cmd.Parameters.AddWithValue("@FECHA_DE_DESCARGA", fecha_de_descarga);
                            cmd.Parameters.AddWithValue("@CTIT", ctit);

          
                            // These parameters get constant values rather than row data: empty
                            // strings here and for @SIMI, @FECHA_DE_VENCIMIENTO_ANEXO,
                            // @OBSERVACIONES and @RAZON_SOCIAL_PROVEEDOR, and NULL for
                            // @CARGAMANUAL and @MONTO_FOB.
                            cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROVEEDOR", "");
                            cmd.Parameters.AddWithValue("@IDENTIFICADOR_TERCERO", "");
                            cmd.Parameters.AddWithValue("@REMITO", "");
                            // A parameter whose value is a null reference or a null DateTime? is
                            // treated by SqlClient as not supplied rather than as SQL NULL, so
                            // optional dates are swapped for DBNull.Value explicitly.
                            if (fecha_de_cumplido == null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_CUMPLIDO", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_CUMPLIDO", fecha_de_cumplido);
                            }

                            cmd.Parameters.AddWithValue("@FECHA_OFICIALIZACION", fecha_de_oficializacion);
                            cmd.Parameters.AddWithValue("@SIMI", "");
                            cmd.Parameters.AddWithValue("@COD_ADUANA", cod_aduana);
                            cmd.Parameters.AddWithValue("@DESTINACION", destinacion);
                            cmd.Parameters.AddWithValue("@DESCARGA", descarga);
                            cmd.Parameters.AddWithValue("@FECHA_DE_VENCIMIENTO_ANEXO", "");
                            cmd.Parameters.AddWithValue("@OBSERVACIONES", "");
                            // Carries the row's spreadsheet identification code, the value that
                            // VerificarSiExisteElCodigoDeIdentificacionExcel searches for under
                            // the same column name.
                            cmd.Parameters.AddWithValue("@Codigo_de_identificacion_excel", codigo_de_identificacion_excel);
                           
                            if (fecha_vencimiento != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO", fecha_vencimiento);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO", DBNull.Value);
                            }
                            cmd.Parameters.AddWithValue("@RAZON_SOCIAL_PROVEEDOR", "");
                            cmd.Parameters.AddWithValue("@CARGAMANUAL", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MONTO_FOB", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MOTIVO_SUSPENSIVA", motivo_suspensiva);
                            // The suspension term is an int on Stock but goes out as text, e.g.
                            // 180 is sent as "180".
                            cmd.Parameters.AddWithValue("@PLAZO_SUSPENSIVA", plazo_suspensiva.ToString());
                            cmd.Parameters.AddWithValue("@CANTIDAD_MERMA", cantidad_merma);
                            cmd.Parameters.AddWithValue("@cantidad_residuo", cantidad_residuo);
                            cmd.Parameters.AddWithValue("@cantidad_perdida", cantidad_perdida);
                            cmd.Parameters.AddWithValue("@cantidad_sobrante", cantidad_sobrante);
                            cmd.Parameters.AddWithValue("@Nro_Sigea", nro_sigea);
                            if (fecha_carga_prorroga != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_CARGA_PRORROGA", fecha_carga_prorroga);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_CARGA_PRORROGA", DBNull.Value);
                            }
                            if (ec_fecha_oficializacion != null)
                            {
                                cmd.Parameters.AddWithValue("@EC_FECHA_OFICIALIZACION", ec_fecha_oficializacion);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("EC_FECHA_OFICIALIZACION", DBNull.Value);
                            }
                            // A bool value makes AddWithValue infer SqlDbType.Bit, so true and
                            // false arrive as 1 and 0.
                            cmd.Parameters.AddWithValue("@PRORROGA_SOLICITADA", prorroga_solicitada);
                            if (fecha_vencimiento_merma != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_MERMA", fecha_vencimiento_merma);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_MERMA", DBNull.Value);
                            }
                            if (fecha_vencimiento_prorroga != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", fecha_vencimiento_prorroga);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", DBNull.Value);
                            }

                            // In this loop this is the one parameter declared with an explicit
                            // SqlDbType.Decimal instead of a type inferred from the value; the
                            // expired-row loop sends the same property through AddWithValue.
                            SqlParameter parameter = cmd.Parameters.Add("@VALOR_CIF_ORIGINAL", SqlDbType.Decimal);
                            parameter.Value = valor_cif_unitario;
                            // A missing release date is sent as NULL, like the other dates.
                            cmd.Parameters.AddWithValue("@FECHA_LIBERADO", (object)fecha_liberado ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_UTILIZADO", valor_cif_utilizado);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_DISPONIBLE", valor_cif_disponible);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_MERMA", valor_cif_merma);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_PERDIDA", valor_cif_perdida);
                            cmd.Parameters.AddWithValue("@PERDIDA_TANGIBLE", perdida_tangible);
                            cmd.Parameters.AddWithValue("@NCM", ncm);
                            #endregion

                            // The parameter set is built for every row, but a row whose
                            // Cantidad_expo is exactly 0 is not inserted; e.g. a row with 0 is
                            // skipped while rows with 0.5 or -1 are inserted.
                            if (cantidad_expo != 0)
                            {
                                cmd.ExecuteNonQuery();
                            }

                        }
                    }

                         // Each entry of _listVencidas is stored once, with its own values, by
                         // the expired-stock procedure.
                         if (_listVencidas.Count != 0)
                        {
                            // A null _listVencidas throws on the Count check inside the try,
                            // rolling back regular rows already inserted; an empty list skips this
                            // block. Expired rows have no Cantidad_expo filter, so each one is
                            // inserted.
                            foreach (Stock s in _listVencidas)
                            {
                                using (SqlCommand cmd = new SqlCommand())
                                {
                                   
                            #region parametros

                            // Same connection and transaction as the regular inserts, so expired
                            // rows commit or roll back together with them.
                            cmd.Connection = connection;
                            cmd.Transaction = transcost;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandTimeout = 90;
                            // Expired rows use their own procedure with the same parameter names
                            // as the regular insert, minus @NCM and @FECHA_LIBERADO.
                            cmd.CommandText = "SP_INSERTAR_STOCK_TEMPORALES_VENCIDO";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@IDN_DESPACHO", s.Despacho);
                            cmd.Parameters.AddWithValue("@NUMERO_DE_ITEM", s.Numero_de_item);
                            cmd.Parameters.AddWithValue("@NRO_SUBITEM", s.Numero_de_subitem);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DE_ITEM_ORIGINAL", s.Cantidad_de_item_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_ITEM_ORIGINAL", s.Cantidad_descargada_item_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_ITEM_STOCK", s.Cantidad_descargada_item_stock);
                            cmd.Parameters.AddWithValue("@EXISTENCIA_SUBITEM", s.Existencia_subitem);
                            cmd.Parameters.AddWithValue("@CANTIDAD_SUBITEM_ORIGINAL", s.Cantidad_subitem_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_SUBITEM_ORIGINAL", s.Cantidad_descargada_subitem_original);
                            cmd.Parameters.AddWithValue("@CANTIDAD_DESCARGADA_SUBITEM_STOCK", s.Cantidad_descargada_subitem_stock);
                            cmd.Parameters.AddWithValue("@CODIGO_DE_INSUMO", s.Codigo_de_insumo);
                            cmd.Parameters.AddWithValue("@EC_EXPO", s.Ec_expo);
                            cmd.Parameters.AddWithValue("@CANTIDAD_EXPO", s.Cantidad_expo);
                            cmd.Parameters.AddWithValue("@EC_ITEM", s.Ec_item);
                            cmd.Parameters.AddWithValue("@EC_SUBITEM", s.Ec_subitem);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_ITEM_ORIGINAL", s.Disponible_item_original);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_SUBITEM_ORIGINAL", s.Disponible_subitem_original);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_ITEM_STOCK", s.Disponible_item_stock);
                            cmd.Parameters.AddWithValue("@DISPONIBLE_SUBITEM_STOCK", s.Disponible_subitem_stock);
                            cmd.Parameters.AddWithValue("@CODIGO_DE_PRODUCTO", s.Codigo_de_producto);
                            // Casting a null DateTime? to object yields null, so the ?? operator
                            // swaps in DBNull.Value and the parameter is sent as SQL NULL.
                            cmd.Parameters.AddWithValue("@FECHA_DE_DESCARGA", (object)s.Fecha_de_descarga ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@CTIT", s.Ctit);

          
                            cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROVEEDOR", "");
                            cmd.Parameters.AddWithValue("@IDENTIFICADOR_TERCERO", "");
                            cmd.Parameters.AddWithValue("@REMITO", "");
                            // Expired rows always send NULL for the fulfilment date.
                            cmd.Parameters.AddWithValue("@FECHA_CUMPLIDO", DBNull.Value);

                            cmd.Parameters.AddWithValue("@FECHA_OFICIALIZACION", s.Fecha_de_oficializacion);
                            cmd.Parameters.AddWithValue("@SIMI", "");
                            cmd.Parameters.AddWithValue("@COD_ADUANA", s.Aduana);
                            cmd.Parameters.AddWithValue("@DESTINACION", s.Destinacion);
                            cmd.Parameters.AddWithValue("@DESCARGA", s.Descarga);
                            cmd.Parameters.AddWithValue("@FECHA_DE_VENCIMIENTO_ANEXO", "");
                            cmd.Parameters.AddWithValue("@OBSERVACIONES", "");
                            cmd.Parameters.AddWithValue("@Codigo_de_identificacion_excel", s.Codigo_de_identificacion_excel);
                           
                            if (s.Fecha_vencimiento != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO", s.Fecha_vencimiento);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO", DBNull.Value);
                            }
                            cmd.Parameters.AddWithValue("@RAZON_SOCIAL_PROVEEDOR", "");
                            cmd.Parameters.AddWithValue("@CARGAMANUAL", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MONTO_FOB", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MOTIVO_SUSPENSIVA", s.Motivo_suspensiva);
                            // Same text conversion as the regular rows, e.g. a term of 90 goes out
                            // as "90".
                            cmd.Parameters.AddWithValue("@PLAZO_SUSPENSIVA", s.Plazo_suspensiva.ToString());
                            cmd.Parameters.AddWithValue("@CANTIDAD_MERMA", s.Cantidad_merma);
                            cmd.Parameters.AddWithValue("@cantidad_residuo", s.Cantidad_residuo);
                            cmd.Parameters.AddWithValue("@cantidad_perdida", s.Cantidad_perdida);
                            cmd.Parameters.AddWithValue("@cantidad_sobrante", s.Cantidad_sobrante);
                            cmd.Parameters.AddWithValue("@Nro_Sigea", s.Nro_Sigea);
                            if (s.Fecha_carga_prorroga != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_CARGA_PRORROGA", s.Fecha_carga_prorroga);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_CARGA_PRORROGA", DBNull.Value);
                            }
                            if (s.Ec_fecha_oficializacion != null)
                            {
                                cmd.Parameters.AddWithValue("@EC_FECHA_OFICIALIZACION", s.Ec_fecha_oficializacion);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("EC_FECHA_OFICIALIZACION", DBNull.Value);
                            }
                            cmd.Parameters.AddWithValue("@PRORROGA_SOLICITADA", s.Prorroga_solicitada);
                            if (s.Fecha_vencimiento_merma != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_MERMA", s.Fecha_vencimiento_merma);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_MERMA", DBNull.Value);
                            }
                            if (s.Fecha_vencimiento_prorroga != null)
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", s.Fecha_vencimiento_prorroga);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", DBNull.Value);
                            }
                            // Sent through AddWithValue, so the decimal type, precision and scale
                            // are inferred from the value rather than declared as in the regular
                            // loop.
                            cmd.Parameters.AddWithValue("@VALOR_CIF_ORIGINAL", s.Valor_cif_unitario);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_UTILIZADO", s.Valor_cif_Utilizado);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_DISPONIBLE", s.Valor_cif_disponible);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_MERMA", s.Valor_cif_merma);
                            cmd.Parameters.AddWithValue("@VALOR_CIF_PERDIDA", s.Valor_cif_perdida);
                            cmd.Parameters.AddWithValue("@PERDIDA_TANGIBLE", s.Perdida_tangible);
                            #endregion

                                    // An exception from any expired row aborts the loop and jumps
                                    // to the catch, undoing both lists.
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    // Commit is reached only when every executed insert succeeded, making both
                    // lists visible to other sessions at the same moment.
                    transcost.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // The original error is logged first, with an empty message, so it is recorded
                    // even if the rollback below also fails.
                    Utils.setError(ex, "");

                    // Rollback can itself throw, e.g. when the server already ended the
                    // transaction or the connection broke; that second error is logged and
                    // swallowed so the method still returns false.
                    try
                    {
                        transcost.Rollback();
                    }
                    catch (Exception exe)
                    {
                        Utils.setError(exe, "");
                    }
                    // Both a failed insert and a failed rollback end here with false; the using
                    // then disposes the connection.
                    return false;
                }
            }
        }


        /// <summary>
        /// Returns true when at least one CTIT_STOCK_TEMPORALES row has the given spreadsheet
        /// identification code, stopping at the first row read. A database error is logged and also
        /// yields false, so false means either no match or a failed lookup.
        /// </summary>
        public bool VerificarSiExisteElCodigoDeIdentificacionExcel(String codigo)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandTimeout = 90;
                        // The code is bound as a parameter, not concatenated into the SQL text; a
                        // null codigo leaves the parameter unsupplied, the server raises an error,
                        // and the method returns false through the catch.
                        cmd.Parameters.AddWithValue("@codigo", codigo);
                        cmd.CommandText = "select * from CTIT_STOCK_TEMPORALES where Codigo_de_identificacion_excel=@codigo";
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Lists the rows of V_CTIT_STOCK_PENDIENTE_INSUMOS not marked as cancelled, each built
        /// into an Insumo by loadAllStockPendiente. No rows give an empty list; any error is logged
        /// and gives null.
        /// </summary>
        public List<Insumo> getAllInsumosPendientesFromCTIT_STOCK_PENDIENTE()
        {

            SqlDataReader reader = null;
            List<Insumo> lista = new List<Insumo>();


       
            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        // A CommandTimeout of 0 removes the time limit, so a slow view keeps the
                        // caller waiting instead of failing; the report and view readers below use
                        // the same setting.
                        cmd.CommandTimeout = 0;
                        // Only rows with CANCELADO=0 are returned; the query text is fixed and
                        // takes no parameters.
                        cmd.CommandText = "SELECT * FROM V_CTIT_STOCK_PENDIENTE_INSUMOS WHERE CANCELADO=0";
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            lista.Add(loadAllStockPendiente(reader));

                        }
                        // Returning from inside the using blocks still disposes the command and
                        // the connection, which also ends the open reader.
                        return lista;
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
              /// Returns the V_REPORTE_VALDERIA view as a DataTable, for callers that bind or
              /// export it directly; null after a logged error.
              /// </summary>
              public DataTable getReporteValderia()
        {

            DataTable tabla = new DataTable();

            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandTimeout = 0;
                        // The rows are sorted by dit, item and subitem on the server, and the
                        // DataTable keeps that order.
                        cmd.CommandText = "SELECT * FROM V_REPORTE_VALDERIA order by dit, item, subitem";
                        cmd.ExecuteNonQuery();
                        // SqlDataAdapter.Fill opens and closes the connection itself only when it
                        // finds it closed; here it is already open, so it stays open until the
                        // using disposes it.
                        SqlDataAdapter data = new SqlDataAdapter(cmd);
                        data.Fill(tabla);
                        return tabla;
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
        /// Removes every CTIT_STOCK_TEMPORALES_ANULADAS row whose DESPACHO equals expo, undoing
        /// cargarAnulacionDeExpoNacionalizacion. Returns true even when no row matched, since the
        /// affected-row count is not checked; false only after a logged error.
        /// </summary>
        public bool deleteAnulada(String expo)
        {


            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@EXPO", expo);
                        cmd.CommandText = "DELETE FROM CTIT_STOCK_TEMPORALES_ANULADAS WHERE DESPACHO=@EXPO";
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // This log entry carries a message text, where the other methods pass an empty
                // one.
                Utils.setError(ex, "No se pudo eliminar la expo seleccionada");
                return false;
            }
        }

        /// <summary>
        /// Returns the whole CTIT_STOCK_TEMPORALES_ANULADAS table, the rows written by
        /// cargarAnulacionDeExpoNacionalizacion and removed by deleteAnulada; null after a logged
        /// error.
        /// </summary>
        public DataTable getReporteAnuladas()
        {

            DataTable tabla = new DataTable();
            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "SELECT * FROM CTIT_STOCK_TEMPORALES_ANULADAS";
                        cmd.ExecuteNonQuery();
                        SqlDataAdapter data = new SqlDataAdapter(cmd);
                        data.Fill(tabla);
                        return tabla;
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
        /// Records one dispatch number in CTIT_STOCK_TEMPORALES_ANULADAS. Calling it twice with the
        /// same number attempts two inserts; if the database rejects one, the error is logged and
        /// false is returned.
        /// </summary>
        public bool cargarAnulacionDeExpoNacionalizacion(String nro)
        {
           
                try
                {
                  using (SqlConnection connection = new SqlConnection(_connection))
                  {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                     connection.Open();
                     cmd.Connection = connection;
                     cmd.CommandTimeout = 0;
                     cmd.Parameters.AddWithValue("@despacho", nro);
                     // Only the despacho column is named in the insert, so any other columns take
                     // whatever the table supplies for them.
                     cmd.CommandText = "insert into CTIT_STOCK_TEMPORALES_ANULADAS(despacho) values (@despacho)";
                     cmd.ExecuteNonQuery();
                     return true;
                    }
                  }
                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "");
                    return false;
                }
              }



        /// <summary>
        /// Returns the v_reporteWS view unfiltered as a DataTable; null after a logged error.
        /// </summary>
        public DataTable getReporteWS()
        {

            DataTable tabla = new DataTable();

            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "SELECT * FROM v_reporteWS";
                        cmd.ExecuteNonQuery();
                        SqlDataAdapter data = new SqlDataAdapter(cmd);
                        data.Fill(tabla);
                        return tabla;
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
        /// Returns v_Historico_descargas_by_web_service unfiltered as a DataTable, following the
        /// same pattern as getReporteWS; null after a logged error.
        /// </summary>
        public DataTable getReporteWS_Historico_Cancelaciones()
        {

            DataTable tabla = new DataTable();

            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "SELECT * FROM v_Historico_descargas_by_web_service";
                        cmd.ExecuteNonQuery();
                        SqlDataAdapter data = new SqlDataAdapter(cmd);
                        data.Fill(tabla);
                        return tabla;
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
        /// Returns v_reporte_QUALAVEL unfiltered as a DataTable, or null after a logged error.
        /// </summary>
        public DataTable getReporteQualavel()
        {

            DataTable tabla = new DataTable();
            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "SELECT * FROM v_reporte_QUALAVEL";
                        cmd.ExecuteNonQuery();
                        SqlDataAdapter data = new SqlDataAdapter(cmd);
                        data.Fill(tabla);
                        return tabla;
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
        /// Builds an Insumo from one row of V_CTIT_STOCK_PENDIENTE_INSUMOS. Each property is set
        /// only when its column is not NULL, so a NULL leaves the Insumo's default. Every named
        /// column must exist in the result set, because a SqlDataReader throws
        /// IndexOutOfRangeException for an unknown name.
        /// </summary>
        private Insumo loadAllStockPendiente(IDataReader dr)
        {
            Insumo insumo = new Insumo();
            if (!Convert.IsDBNull(dr["Ctit"]))
            {
                insumo.Ctit = dr["Ctit"].ToString();
            }
            if (!Convert.IsDBNull(dr["CODIGO_DE_INSUMO"]))
            {
                insumo.Codigo_insumo = dr["CODIGO_DE_INSUMO"].ToString();
            }
            // SqlDataReader looks a name up case-sensitively first and then case-insensitively, so
            // this check and the previous one can resolve to the same column; whichever runs last
            // sets Codigo_insumo.
            if (!Convert.IsDBNull(dr["Codigo_de_insumo"]))
            {
                insumo.Codigo_insumo = dr["Codigo_de_insumo"].ToString();
            }
            if (!Convert.IsDBNull(dr["codigo_de_producto"]))
            {
                insumo.Codigo_de_producto = dr["codigo_de_producto"].ToString();
            }
            // Convert.ToDecimal accepts any numeric column type, e.g. an int column holding 12
            // becomes 12m in Cantidad_insumo.
            if (!Convert.IsDBNull(dr["cantidad_expo"]))
            {
                insumo.Cantidad_insumo = Convert.ToDecimal(dr["cantidad_expo"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF"]))
            {
                insumo.Valor_cif = Convert.ToDecimal(dr["VALOR_CIF"]);
            }
            if (!Convert.IsDBNull(dr["codigo_de_identificacion_excel"]))
            {
                insumo.Codigo_de_identificacion_excel = dr["codigo_de_identificacion_excel"].ToString();
            }

            return insumo;
        }
          /// <summary>
          /// Builds a Saldo from one sp_get_Saldo_byDit row: dispatch, item and subitem as strings
          /// and Disponible as a decimal in Saldo1; NULL columns leave the defaults.
          /// </summary>
          private Saldo loadFromTablaWS(IDataReader dr)
        {
            Saldo saldo = new Saldo();
            if (!Convert.IsDBNull(dr["NroDespacho"]))
            {
                saldo.Despacho = dr["NroDespacho"].ToString();
            }
            if (!Convert.IsDBNull(dr["NroItem"]))
            {
                saldo.Item = dr["NroItem"].ToString();
            }
            if (!Convert.IsDBNull(dr["NroSubitem"]))
            {
                saldo.Subitem = dr["NroSubitem"].ToString();
            }
            if (!Convert.IsDBNull(dr["Disponible"]))
            {
                saldo.Saldo1 = Convert.ToDecimal(dr["Disponible"]);
            }
            return saldo;
        }

        /// <summary>
        /// Returns the rows of V_UNIFICAR_IMPORTACIONES_TEMPORALES_DISPONIBLES whose
        /// CODIGO_DE_INSUMO matches any Codigo_insumo in the list, mapped by loadAllDataBase and
        /// logged one per line at debug level. The SQL text gets one numbered placeholder per entry
        /// and the values are bound as parameters. Returns null after a logged error, including the
        /// one an empty list produces.
        /// </summary>
        public List<Stock> getAllInsumosFromAllDataBase(List<Insumo> _listInsumosCantidadTotal)
        {

            SqlDataReader reader = null;
            List<Stock> lista = new List<Stock>();


        
            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    connection.Open();
                    // This read is wrapped in a transaction that is committed at the end; the
                    // command below must reference it because the connection then has a pending
                    // local transaction.
                    SqlTransaction transcost = connection.BeginTransaction();

                    #region sqlWhere
                    // Header line for the per-row debug entries written in the read loop.
                    Utils.setDebug("STOCK OBTENIDO AL REALIZAR LA CONSULTA  A LA VISTA V_UNIFICAR_IMPORTACIONES_TEMPORALES_DISPONIBLES");
                    // The IN list is closed only by the last entry; with an empty list the text
                    // stays open at "IN (", the server rejects it, and the method returns null.
                    String sqlWhere= "SELECT * FROM V_UNIFICAR_IMPORTACIONES_TEMPORALES_DISPONIBLES WHERE CODIGO_DE_INSUMO IN (";
                    // Placeholders are numbered from 1 in list order, e.g. three insumos give "...
                    // IN (@insumo1,@insumo2,@insumo3)"; the binding loop below must produce the
                    // same numbering.
                    int var = 1;
                    foreach (Insumo insumo in _listInsumosCantidadTotal)
                    {
                        String parametro = String.Format("@insumo{0}", var);
                        // Count == var identifies the last entry, which closes the parenthesis
                        // instead of adding a comma.
                        if (_listInsumosCantidadTotal.Count == var)
                        {
                            sqlWhere = String.Format("{0}{1})", sqlWhere, parametro);
                        }
                        else
                        {
                            sqlWhere = String.Format("{0}{1},", sqlWhere, parametro);
                        }
                        var=var+1;
                    }
                    #endregion

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Parameters.Clear();
                        int indice = 1;
                        // One parameter is bound per entry, so the list length is bounded by SQL
                        // Server's limit of 2100 parameters per request.
                        foreach (Insumo insumo in _listInsumosCantidadTotal)
                        {
                            // A null Codigo_insumo is bound as an empty string, which matches only
                            // rows whose code is empty, instead of leaving the parameter
                            // unsupplied.
                            cmd.Parameters.AddWithValue(String.Format("@insumo{0}", indice), insumo.Codigo_insumo ?? String.Empty);
                            indice = indice + 1;
                        }
                        cmd.Connection = connection;
                        cmd.Transaction = transcost;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = sqlWhere;
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            Stock stock = new Stock();
                            stock = loadAllDataBase(reader);
                            lista.Add(stock);
                            // One debug line per row: dispatch, item, subitem, input code and
                            // product code separated by " - ".
                            Utils.setDebug(String.Format("{0} - {1} - {2} - {3} - {4}", stock.Despacho, stock.Numero_de_item, stock.Numero_de_subitem, stock.Codigo_de_insumo, stock.Codigo_de_producto));
                        }
                        // The reader is closed before Commit, because the connection cannot run
                        // another command while a reader is open unless MARS is enabled.
                        reader.Close();

                    }

                    transcost.Commit();
                }
                // An empty result is an empty list, distinct from the null returned on error.
                return lista;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }
        
        
          /// <summary>
          /// Returns every row of the availability view with no filter, mapped by loadAllDataBase;
          /// the transaction wrapping the read is committed once the reader is closed. Null after a
          /// logged error.
          /// </summary>
          public List<Stock> getAllSaldosFromAllDataBase()
        {

            SqlDataReader reader = null;
            List<Stock> lista = new List<Stock>();



            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    connection.Open();
                    SqlTransaction transcost = connection.BeginTransaction();

                 
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Parameters.Clear();
                        cmd.Connection = connection;
                        cmd.Transaction = transcost;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "select * from V_UNIFICAR_IMPORTACIONES_TEMPORALES_DISPONIBLES";
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            Stock stock = new Stock();
                            stock = loadAllDataBase(reader);
                            lista.Add(stock);

                        }
                        reader.Close();

                    }

                    transcost.Commit();
                }
                return lista;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

       /// <summary>
       /// Overload taking Stock rows: calls sp_get_Saldo_byDit once per entry with its Despacho and
       /// concatenates all returned balances in input order. A Despacho listed twice is queried
       /// twice, so its balances repeat; an empty list returns an empty list without querying. Any
       /// failure discards the partial list and returns null after logging.
       /// </summary>
       public List<Saldo> getAllInsumosFromAllDataBase(List<Stock> listDIT)
        {

            SqlDataReader reader = null;
            List<Saldo> lista = new List<Saldo>();

            

            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    // One connection serves all procedure calls; each call's reader is closed
                    // before the next command runs on it.
                    connection.Open();
                    foreach (Stock stock in listDIT)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Parameters.Clear();
                            cmd.Connection = connection;
                            cmd.CommandTimeout = 0;
                            // A null Despacho leaves @dit unsupplied, so that call fails unless
                            // the procedure declares a default for it.
                            cmd.Parameters.AddWithValue("@dit", stock.Despacho);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "sp_get_Saldo_byDit";
                            // The zero timeout applies to each call separately, so a long list of
                            // dispatches has no overall time limit either.
                            reader = cmd.ExecuteReader();
                            while (reader.Read())
                            {
                                lista.Add(loadFromTablaWS(reader));
                            }
                            reader.Close();
                        }

                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Returns the availability view, the same source as getAllSaldosFromAllDataBase, as an
        /// untyped DataTable rather than Stock objects; null after a logged error.
        /// </summary>
        public DataTable get_v_unificar_importaciones_temporales_disponibles()
        {
            DataTable tabla = new DataTable();

            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Parameters.Clear();
                        cmd.Connection = connection;
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "select * from v_unificar_importaciones_temporales_disponibles";
                        cmd.ExecuteNonQuery();
                        
                        SqlDataAdapter data = new SqlDataAdapter(cmd);
                        data.Fill(tabla);
                        
                        
                    }

                    
                }
                return tabla;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }


        /// <summary>
        /// Runs SP_DESCARGAR_UTILIZANDO_SOLAPA_CANCELACIONES for one expo and maps each returned
        /// row through loadAllDataBase, so the procedure's result set must carry every column that
        /// loader reads. Null after a logged error.
        /// </summary>
        public List<Stock> getSolapaCancelacionesAndStock_ByExpo(String expo)
        {

            SqlDataReader reader = null;
            List<Stock> lista = new List<Stock>();

            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    connection.Open();
                    // Whatever the procedure writes becomes permanent only at Commit, after all
                    // rows are read; if reading or mapping throws, the connection is disposed with
                    // the transaction still open, which rolls it back.
                    SqlTransaction transcost = connection.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Parameters.Clear();
                        cmd.Connection = connection;
                        cmd.Transaction = transcost;
                        cmd.CommandTimeout = 0;
                        cmd.CommandType=CommandType.StoredProcedure;
                        // The expo value is passed as @expo; a null value leaves it unsupplied and
                        // the call fails into the catch unless the procedure has a default.
                        cmd.Parameters.AddWithValue("@expo", expo);
                        cmd.CommandText = "SP_DESCARGAR_UTILIZANDO_SOLAPA_CANCELACIONES";
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            Stock stock = new Stock();
                            stock = loadAllDataBase(reader);
                            lista.Add(stock);
                        }
                        reader.Close();
                    }
                    transcost.Commit();
                }
                return lista;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }


        /// <summary>
        /// Maps one row of the availability view or the cancellation procedure into a Stock.
        /// Columns are read by name, each only when not NULL; a missing column throws, so every
        /// name here must be in any result set passed in. Some names differ from the properties,
        /// e.g. declaracion_a_cancelar goes to Simi and CODIGO_PRODUCTO to Codigo_de_producto.
        /// </summary>
        private Stock loadAllDataBase(IDataReader dr)
        {

            Stock stock = new Stock();
            // PERDIDA_TANGIBLE is converted to an int, the type SaveStock sends back as
            // @PERDIDA_TANGIBLE.
            if (!Convert.IsDBNull(dr["PERDIDA_TANGIBLE"]))
            {
                stock.Perdida_tangible = Convert.ToInt32(dr["PERDIDA_TANGIBLE"]);
            }

            if (!Convert.IsDBNull(dr["fecha_vencimiento_perdida"]))
            {
                stock.Fecha_vencimiento_perdida = Convert.ToDateTime(dr["fecha_vencimiento_perdida"]);
            }


            if (!Convert.IsDBNull(dr["FECHA_LIBERADO"]))
            {
                stock.Fecha_liberado = Convert.ToDateTime(dr["FECHA_LIBERADO"]);
            }


            if (!Convert.IsDBNull(dr["FECHA_VENCIMIENTO_FINAL"]))
            {
                stock.Fecha_de_vencimiento_final = Convert.ToDateTime(dr["FECHA_VENCIMIENTO_FINAL"]);
            }



            if (!Convert.IsDBNull(dr["Codigo_de_identificacion_excel"]))
            {
                stock.Codigo_de_identificacion_excel = dr["Codigo_de_identificacion_excel"].ToString();
            }
            if (!Convert.IsDBNull(dr["RAZON_SOCIAL_PROVEEDOR"]))
            {
                stock.Razon_social_proveedor = dr["RAZON_SOCIAL_PROVEEDOR"].ToString();
            }
            if (!Convert.IsDBNull(dr["despacho"]))
            {
                stock.Despacho = dr["despacho"].ToString();
            }
            if (!Convert.IsDBNull(dr["declaracion_a_cancelar"]))
            {
                stock.Simi = dr["declaracion_a_cancelar"].ToString();
            }
            if (!Convert.IsDBNull(dr["cod_aduana"]))
            {
                stock.Aduana = dr["cod_aduana"].ToString();
            }
            if (!Convert.IsDBNull(dr["destinacion"]))
            {
                stock.Destinacion = dr["destinacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["descarga"]))
            {
                stock.Descarga = dr["descarga"].ToString();
            }
            if (!Convert.IsDBNull(dr["nro_item"]))
            {
                stock.Numero_de_item = dr["nro_item"].ToString();
            }
            if (!Convert.IsDBNull(dr["nro_subitem"]))
            {
                stock.Numero_de_subitem = dr["nro_subitem"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_item"]))
            {
                stock.Cantidad_de_item_original = Convert.ToDecimal(dr["cantidad_item"]);
            }
            // The single cantidad_descargada_item column fills both the original and the stock
            // discharged quantities, e.g. 40 gives 40 in each; the subitem pair below works the
            // same way.
            if (!Convert.IsDBNull(dr["cantidad_descargada_item"]))
            {
                stock.Cantidad_descargada_item_original = Convert.ToDecimal(dr["cantidad_descargada_item"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_descargada_item"]))
            {
                stock.Cantidad_descargada_item_stock = Convert.ToDecimal(dr["cantidad_descargada_item"]);
            }
            if (!Convert.IsDBNull(dr["existencia_subitem"]))
            {
                stock.Existencia_subitem = dr["existencia_subitem"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_subitem"]))
            {
                stock.Cantidad_subitem_original = Convert.ToDecimal(dr["cantidad_subitem"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_descargada_subitem"]))
            {
                stock.Cantidad_descargada_subitem_original = Convert.ToDecimal(dr["cantidad_descargada_subitem"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_descargada_subitem"]))
            {
                stock.Cantidad_descargada_subitem_stock = Convert.ToDecimal(dr["cantidad_descargada_subitem"]);
            }
            if (!Convert.IsDBNull(dr["insumo"]))
            {
                stock.Descripcion_insumo = dr["insumo"].ToString();
            }
            if (!Convert.IsDBNull(dr["codigo_de_insumo"]))
            {
                stock.Codigo_de_insumo = dr["codigo_de_insumo"].ToString();
            }
            if (!Convert.IsDBNull(dr["CODIGO_PRODUCTO"]))
            {
                stock.Codigo_de_producto = dr["CODIGO_PRODUCTO"].ToString();
            }
            if (!Convert.IsDBNull(dr["disponible_item"]))
            {
                stock.Disponible_item_stock = Convert.ToDecimal(dr["disponible_item"]);
            }
            if (!Convert.IsDBNull(dr["disponible_subitem"]))
            {
                stock.Disponible_subitem_stock = Convert.ToDecimal(dr["disponible_subitem"]);
            }
            if (!Convert.IsDBNull(dr["ec_expo"]))
            {
                stock.Ec_expo = dr["ec_expo"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_expo"]))
            {
                stock.Cantidad_expo = Convert.ToDecimal(dr["cantidad_expo"]);
            }
            if (!Convert.IsDBNull(dr["FECHA_DE_VENCIMIENTO_ANEXO"]))
            {
                // The annex expiry date from FECHA_DE_VENCIMIENTO_ANEXO is kept in VTOAnexo.
                stock.VTOAnexo = Convert.ToDateTime(dr["FECHA_DE_VENCIMIENTO_ANEXO"]);
            }
         
            if (!Convert.IsDBNull(dr["ec_fecha_oficializacion"]))
            {
                stock.Ec_fecha_oficializacion = Convert.ToDateTime(dr["ec_fecha_oficializacion"]);
            }
            if (!Convert.IsDBNull(dr["fecha_de_descarga"]))
            {
                stock.Fecha_de_descarga = Convert.ToDateTime(dr["fecha_de_descarga"]);
            }
            // With SqlDataReader's case-insensitive fallback, FECHA_VENCIMIENTO here and
            // Fecha_vencimiento further down resolve to one column when only one spelling exists,
            // so the same value is assigned twice.
            if (!Convert.IsDBNull(dr["FECHA_VENCIMIENTO"]))
            {
                stock.Fecha_vencimiento = Convert.ToDateTime(dr["FECHA_VENCIMIENTO"]);
            }
            if (!Convert.IsDBNull(dr["fecha_oficializacion"]))
            {
                stock.Fecha_de_oficializacion = Convert.ToDateTime(dr["fecha_oficializacion"]);
            }
            if (!Convert.IsDBNull(dr["identificador_proveedor"]))
            {
                stock.Identificador_proveedor =dr["identificador_proveedor"].ToString();
            }
            if (!Convert.IsDBNull(dr["identificador_tercero"]))
            {
                stock.Identificador_tercero = dr["identificador_tercero"].ToString();
            }
            if (!Convert.IsDBNull(dr["remito"]))
            {
                stock.Remito = dr["remito"].ToString();
            }
            if (!Convert.IsDBNull(dr["Nro_Sigea"]))
            {
                stock.Nro_Sigea = dr["Nro_Sigea"].ToString();
            }

            if (!Convert.IsDBNull(dr["Fecha_vencimiento"]))
            {
                stock.Fecha_vencimiento = Convert.ToDateTime(dr["Fecha_vencimiento"]);
            }
            if (!Convert.IsDBNull(dr["fecha_vencimiento_prorroga"]))
            {
                stock.Fecha_vencimiento_prorroga = Convert.ToDateTime(dr["fecha_vencimiento_prorroga"]);
            }
            if (!Convert.IsDBNull(dr["Fecha_carga_prorroga"]))
            {
                stock.Fecha_carga_prorroga = Convert.ToDateTime(dr["Fecha_carga_prorroga"]);
            }
            // prorroga_solicitada is converted to an int and any non-zero value counts as true,
            // e.g. 0 gives false while 1 or 2 give true; NULL leaves the Stock default.
            if (!Convert.IsDBNull(dr["prorroga_solicitada"]))
            {
                int var = Convert.ToInt32(dr["prorroga_solicitada"]);
                if (var == 0)
                {
                    stock.Prorroga_solicitada = false; 
                }
                else
                {
                    stock.Prorroga_solicitada = true;
                }

            }
            if (!Convert.IsDBNull(dr["fecha_vencimiento_merma"]))
            {
                stock.Fecha_vencimiento_merma = Convert.ToDateTime(dr["fecha_vencimiento_merma"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_merma"]))
            {
                stock.Cantidad_merma = Convert.ToDecimal(dr["cantidad_merma"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_perdida"]))
            {
                stock.Cantidad_perdida = Convert.ToDecimal(dr["cantidad_perdida"]);
            }
            if (!Convert.IsDBNull(dr["Cantidad_residuo"]))
            {
                stock.Cantidad_residuo = Convert.ToDecimal(dr["Cantidad_residuo"]);
            }
            if (!Convert.IsDBNull(dr["Cantidad_sobrante"]))
            {
                stock.Cantidad_sobrante = Convert.ToDecimal(dr["Cantidad_sobrante"]);
            }
            // valor_cif_original is stored in Valor_cif_unitario, which SaveStock sends back as
            // @VALOR_CIF_ORIGINAL.
            if (!Convert.IsDBNull(dr["valor_cif_original"]))
            {
                stock.Valor_cif_unitario = Convert.ToDecimal(dr["valor_cif_original"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF_UTILIZADO"]))
            {
                stock.Valor_cif_Utilizado = Convert.ToDecimal(dr["VALOR_CIF_UTILIZADO"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF_DISPONIBLE"]))
            {
                stock.Valor_cif_disponible = Convert.ToDecimal(dr["VALOR_CIF_DISPONIBLE"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF_MERMA"]))
            {
                stock.Valor_cif_merma = Convert.ToDecimal(dr["VALOR_CIF_MERMA"]);
            }
            if (!Convert.IsDBNull(dr["Motivo_suspensiva"]))
            {
                stock.Motivo_suspensiva = dr["Motivo_suspensiva"].ToString();
            }
            if (!Convert.IsDBNull(dr["PLAZO_SUSPENSIVA"]))
            {
                // PLAZO_SUSPENSIVA is read as an int, the same property SaveStock turns back into
                // text for @PLAZO_SUSPENSIVA.
                stock.Plazo_suspensiva = Convert.ToInt32(dr["PLAZO_SUSPENSIVA"]);
            }
            if (!Convert.IsDBNull(dr["NCM"]))
            {
                stock.Ncm = dr["NCM"].ToString();
            }
            return stock;

        }

        /// <summary>
        /// Searches stock through SP_SEARCH_STOCK_DINAMICALLY_TEMPORALES and maps each row with
        /// loadFromStock. Each text filter that is null or empty is sent as NULL; non-empty values
        /// are sent as given. Returns an empty list for no rows and null after a logged error.
        /// </summary>
        public List<Stock> getAllFromStockLoadDinamically(String despacho, String codigo_de_insumo, String identificador_proveedor, String identificador_tercero, String remito, DateTime? fecha_de_oficializacion, DateTime? fecha_de_cumplido, DateTime? fecha_de_vencimiento, DateTime? desde, DateTime? hasta)
        {
            if (desde.ToString() == "01/01/0001 0:00:00")
            {
                desde = Convert.ToDateTime("01/01/2001 0:00:00");
            }

            // Logs the incoming date arguments at debug level before the query runs.
            Utils.setDebug(String.Format("Fecha desde:{0} fecha hasta:{1} fecha oficializacion:{2} fecha cumplido:{3} fecha vencimiento{4}",desde,hasta,fecha_de_oficializacion,fecha_de_cumplido, fecha_de_vencimiento));
            SqlDataReader reader = null;
            List<Stock> lista = new List<Stock>();
            try
            {
                using (SqlConnection connection = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // String.IsNullOrEmpty covers both null and "", so both arrive at the
                        // procedure as NULL rather than as an empty string; the four filters below
                        // follow the same rule.
                        if (String.IsNullOrEmpty(despacho))
                        {
                            cmd.Parameters.AddWithValue("@_despacho", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@_despacho", despacho);
                        }
                        if (String.IsNullOrEmpty(codigo_de_insumo))
                        {
                            cmd.Parameters.AddWithValue("@_codigo_de_insumo", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@_codigo_de_insumo", codigo_de_insumo);
                        }
                        if (String.IsNullOrEmpty(identificador_proveedor))
                        {
                            cmd.Parameters.AddWithValue("@_identificador_proveedor", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@_identificador_proveedor", identificador_proveedor);
                        }
                        if (String.IsNullOrEmpty(identificador_tercero))
                        {
                            cmd.Parameters.AddWithValue("@_identificador_tercero", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@_identificador_tercero", identificador_tercero);
                        }
                        if (String.IsNullOrEmpty(remito))
                        {
                            cmd.Parameters.AddWithValue("@_remito", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@_remito", remito);
                        }

                        

                        
                        // The date parameters are fixed: NULL for oficializacion, cumplido,
                        // vencimiento and desde, and the current local time from DateTime.Now for
                        // @_hasta.
                        cmd.Parameters.AddWithValue("@_fecha_de_oficializacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@_fecha_de_cumplido", DBNull.Value);
                        cmd.Parameters.AddWithValue("@_fecha_de_vencimiento", DBNull.Value);
                        cmd.Parameters.AddWithValue("@_desde", DBNull.Value);
                        cmd.Parameters.AddWithValue("@_hasta", DateTime.Now);
                        cmd.CommandText = "SP_SEARCH_STOCK_DINAMICALLY_TEMPORALES";
                        // The reader is not closed explicitly; it ends when the using blocks
                        // dispose the command and connection after the return.
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            lista.Add(loadFromStock(reader));
                        }
                        return lista;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex,"");
                return null;
            }
        }

        /// <summary>
        /// Maps one row of the dynamic search result into a Stock. Its column names differ from the
        /// availability view's, e.g. idn_despacho and numero_de_item instead of despacho and
        /// nro_item, so the two loaders are not interchangeable. NULL columns leave defaults and
        /// missing columns throw.
        /// </summary>
        private Stock loadFromStock(IDataReader dr)
        {
            Stock stock = new Stock();
            if (!Convert.IsDBNull(dr["RAZON_SOCIAL_PROVEEDOR"]))
            {
                stock.Razon_social_proveedor = dr["RAZON_SOCIAL_PROVEEDOR"].ToString();
            }

            if (!Convert.IsDBNull(dr["Fecha_liberado"]))
            {
                stock.Fecha_liberado = Convert.ToDateTime(dr["Fecha_liberado"]);
            }
            if (!Convert.IsDBNull(dr["CTIT"]))
            {
                stock.Ctit = dr["CTIT"].ToString();
            }

            if (!Convert.IsDBNull(dr["FECHA_DE_VENCIMIENTO_ANEXO"]))
            {
                stock.VTOAnexo = Convert.ToDateTime(dr["FECHA_DE_VENCIMIENTO_ANEXO"]);
            }
            
            if (!Convert.IsDBNull(dr["codigo_de_producto"]))
            {
                stock.Codigo_de_producto = dr["codigo_de_producto"].ToString();
            }
            if (!Convert.IsDBNull(dr["simi"]))
            {
                stock.Simi = dr["simi"].ToString();
            }
            if (!Convert.IsDBNull(dr["cod_aduana"]))
            {
                stock.Aduana = dr["cod_aduana"].ToString();
            }
            if (!Convert.IsDBNull(dr["destinacion"]))
            {
                stock.Destinacion = dr["destinacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["descarga"]))
            {
                stock.Descarga = dr["descarga"].ToString();
            }
            if (!Convert.IsDBNull(dr["idn_despacho"]))
            {
                // The dispatch key comes from idn_despacho here, matching the @IDN_DESPACHO name
                // the inserts use.
                stock.Despacho = dr["idn_despacho"].ToString();
            }
            if (!Convert.IsDBNull(dr["numero_de_item"]))
            {
                stock.Numero_de_item = dr["numero_de_item"].ToString();
            }
            if (!Convert.IsDBNull(dr["nro_subitem"]))
            {
                stock.Numero_de_subitem = dr["nro_subitem"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_de_item_original"]))
            {
                stock.Cantidad_de_item_original = Convert.ToDecimal(dr["cantidad_de_item_original"]);
            }
            // Unlike loadAllDataBase, the original and stock discharged quantities come from
            // separate columns, so they can differ, e.g. 40 original and 35 in stock.
            if (!Convert.IsDBNull(dr["cantidad_descargada_item_original"]))
            {
                stock.Cantidad_descargada_item_original = Convert.ToDecimal(dr["cantidad_descargada_item_original"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_descargada_item_stock"]))
            {
                stock.Cantidad_descargada_item_stock = Convert.ToDecimal(dr["cantidad_descargada_item_stock"]);
            }
            if (!Convert.IsDBNull(dr["existencia_subitem"]))
            {
                stock.Existencia_subitem = dr["existencia_subitem"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_subitem_original"]))
            {
                stock.Cantidad_subitem_original = Convert.ToDecimal(dr["cantidad_subitem_original"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_descargada_subitem_original"]))
            {
                stock.Cantidad_descargada_subitem_original = Convert.ToDecimal(dr["cantidad_descargada_subitem_original"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_descargada_subitem_stock"]))
            {
                stock.Cantidad_descargada_subitem_stock = Convert.ToDecimal(dr["cantidad_descargada_subitem_stock"]);
            }
            if (!Convert.IsDBNull(dr["codigo_de_insumo"]))
            {
                stock.Codigo_de_insumo = dr["codigo_de_insumo"].ToString();
            }
            if (!Convert.IsDBNull(dr["disponible_item_stock"]))
            {
                stock.Disponible_item_stock = Convert.ToDecimal(dr["disponible_item_stock"]);
            }
            if (!Convert.IsDBNull(dr["disponible_subitem_stock"]))
            {
                stock.Disponible_subitem_stock = Convert.ToDecimal(dr["disponible_subitem_stock"]);
            }
            if (!Convert.IsDBNull(dr["ec_expo"]))
            {
                stock.Ec_expo = dr["ec_expo"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_expo"]))
            {
                stock.Cantidad_expo = Convert.ToDecimal(dr["cantidad_expo"]);
            }
            if (!Convert.IsDBNull(dr["ec_item"]))
            {
                stock.Ec_item = dr["ec_item"].ToString();
            }
            if (!Convert.IsDBNull(dr["ec_subitem"]))
            {
                stock.Ec_subitem = dr["ec_subitem"].ToString();
            }
            if (!Convert.IsDBNull(dr["ec_fecha_oficializacion"]))
            {
                stock.Ec_fecha_oficializacion = Convert.ToDateTime(dr["ec_fecha_oficializacion"]);
            }
            if (!Convert.IsDBNull(dr["fecha_de_descarga"]))
            {
                stock.Fecha_de_descarga = Convert.ToDateTime(dr["fecha_de_descarga"]);
            }
            if (!Convert.IsDBNull(dr["fecha_oficializacion"]))
            {
                stock.Fecha_de_oficializacion = Convert.ToDateTime(dr["fecha_oficializacion"]);
            }
            if (!Convert.IsDBNull(dr["Fecha_vencimiento"]))
            {
                stock.Fecha_vencimiento = Convert.ToDateTime(dr["Fecha_vencimiento"]);
            }
            if (!Convert.IsDBNull(dr["identificador_proveedor"]))
            {
                stock.Identificador_proveedor = dr["identificador_proveedor"].ToString();
            }
            if (!Convert.IsDBNull(dr["identificador_tercero"]))
            {
                stock.Identificador_tercero = dr["identificador_tercero"].ToString();
            }
            if (!Convert.IsDBNull(dr["remito"]))
            {
                stock.Remito = dr["remito"].ToString();
            }
            if (!Convert.IsDBNull(dr["observaciones"]))
            {
                stock.Observaciones = dr["observaciones"].ToString();
            }
            if (!Convert.IsDBNull(dr["destinacion"]))
            {
                stock.Destinacion = dr["destinacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["cod_aduana"]))
            {
                stock.Aduana = dr["cod_aduana"].ToString();
            }
            if (!Convert.IsDBNull(dr["simi"]))
            {
                stock.Simi = dr["simi"].ToString();
            }
            if (!Convert.IsDBNull(dr["Codigo_de_identificacion_excel"]))
            {
                stock.Codigo_de_identificacion_excel = dr["Codigo_de_identificacion_excel"].ToString();
            }
            if (!Convert.IsDBNull(dr["valor_cif_original"]))
            {
                stock.Valor_cif_unitario = Convert.ToDecimal(dr["valor_cif_original"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF_UTILIZADO"]))
            {
                stock.Valor_cif_Utilizado = Convert.ToDecimal(dr["VALOR_CIF_UTILIZADO"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF_DISPONIBLE"]))
            {
                stock.Valor_cif_disponible = Convert.ToDecimal(dr["VALOR_CIF_DISPONIBLE"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF_MERMA"]))
            {
                stock.Valor_cif_merma = Convert.ToDecimal(dr["VALOR_CIF_MERMA"]);
            }
            if (!Convert.IsDBNull(dr["Motivo_suspensiva"]))
            {
                stock.Motivo_suspensiva = dr["Motivo_suspensiva"].ToString();
            }
            if (!Convert.IsDBNull(dr["PLAZO_SUSPENSIVA"]))
            {
                stock.Plazo_suspensiva = Convert.ToInt32(dr["PLAZO_SUSPENSIVA"]);
            }
            if (!Convert.IsDBNull(dr["Fecha_vencimiento"]))
            {
                stock.Fecha_vencimiento = Convert.ToDateTime(dr["Fecha_vencimiento"]);
            }
            if (!Convert.IsDBNull(dr["fecha_vencimiento_prorroga"]))
            {
                stock.Fecha_vencimiento_prorroga = Convert.ToDateTime(dr["fecha_vencimiento_prorroga"]);
            }
            if (!Convert.IsDBNull(dr["Fecha_carga_prorroga"]))
            {
                stock.Fecha_carga_prorroga = Convert.ToDateTime(dr["Fecha_carga_prorroga"]);
            }
            // Same rule as in loadAllDataBase: zero is false and any other integer is true.
            if (!Convert.IsDBNull(dr["prorroga_solicitada"]))
            {
                int var = Convert.ToInt32(dr["prorroga_solicitada"]);
                if (var == 0)
                {
                    stock.Prorroga_solicitada = false; 
                }
                else
                {
                    stock.Prorroga_solicitada = true;
                }

            }
            if (!Convert.IsDBNull(dr["fecha_vencimiento_merma"]))
            {
                stock.Fecha_vencimiento_merma = Convert.ToDateTime(dr["fecha_vencimiento_merma"]);
            }
            // This loader sets no loss, residue, surplus or tangible-loss values, so those keep
            // the Stock defaults.
            if (!Convert.IsDBNull(dr["cantidad_merma"]))
            {
                stock.Cantidad_merma = Convert.ToDecimal(dr["cantidad_merma"]);
            }
            
            return stock;
        }

    }
}
