/*
 * Reads and writes CTIT rows in SQL Server. Each public method opens its own connection from the
 * string taken at construction, runs a stored procedure or text query, and maps each reader row
 * into a Ctit through one of three private loaders that copy only non-DBNull columns. Errors go to
 * Utils.setError and come back as false from the save or null from the list queries, so callers
 * must tell a null (error) from an empty list (no rows). The save inserts a whole list inside one
 * transaction. DeleteRIPS returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GestionStockTemporalesDA.Entidades;
using System.Windows;


namespace GestionStockTemporalesDA.DA
{
    public class CtitDA
    {

        /// <summary>
        /// Connection string read once in the constructor; every method builds a fresh
        /// SqlConnection from it and disposes it before returning, so no connection is shared
        /// between calls.
        /// </summary>
        private string _connection = null;
        public CtitDA()
        {
            _connection = DataAccessConfig.Connection;
        }

        /// <summary>
        /// Inserts every Ctit in the list by calling SP_INSERTAR_RIPS once per item, all on one
        /// connection and one transaction. Returns true after the commit and false after any
        /// exception in the loop or the commit. An empty list commits with no inserts and returns
        /// true. A null list throws inside the try, so it returns false.
        /// </summary>
        public bool SaveRIPSEnBD(List<Ctit> _listCtit)
        {

            using (SqlConnection cn = new SqlConnection(_connection))
            {
                cn.Open();

                // Opening the connection and beginning the transaction happen before the try, so a
                // failure there propagates to the caller instead of returning false. The
                // transaction is declared here so the catch can roll it back.
                SqlTransaction tran = cn.BeginTransaction("Transaccion");
                try
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cn;
                        cmd.Transaction = tran;
                        // Timeout of 90 seconds applies to each single call of the procedure, not
                        // to the whole loop.
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandTimeout = 90;
                        cmd.CommandText = "SP_INSERTAR_RIPS";
                        foreach (Ctit _ripsB in _listCtit)
                        {
                            // The same command object is reused for every item, so without
                            // clearing, each pass would add a second set of parameters with the
                            // same names on top of the previous ones.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("CTIT", _ripsB.CTIT1);
                            cmd.Parameters.AddWithValue("CODIGO_RELACION", _ripsB.Codigo_de_relacion);
                            cmd.Parameters.AddWithValue("FECHA_DE_ALTA", _ripsB.Fecha_de_alta);
                            cmd.Parameters.AddWithValue("ITEM", _ripsB.Item);
                            cmd.Parameters.AddWithValue("CODIGO_CONJUNTO", _ripsB.Codigo_conjunto);
                            cmd.Parameters.AddWithValue("CODIGO_INSUMO", _ripsB.Codigo_insumo);
                            cmd.Parameters.AddWithValue("CANTIDAD_INSUMO_CONJUNTO", _ripsB.Cantidad_insumo_conjunto);
                            cmd.Parameters.AddWithValue("ID_UNIDAD_DE_MEDIDA_INSUMO_CONJUNTO", _ripsB.Id_unidad_de_medida_insumo_conjunto);
                            cmd.Parameters.AddWithValue("CODIGO_PRODUCTO", _ripsB.Codigo_producto);
                            cmd.Parameters.AddWithValue("CANTIDAD_PRODUCTO", _ripsB.Cantidad_producto);
                            cmd.Parameters.AddWithValue("ID_UNIDAD_DE_MEDIDA_PRODUCTO", _ripsB.Id_unidad_de_medida_producto);
                            cmd.Parameters.AddWithValue("VALOR_CIF", _ripsB.Valor_cif);
                            cmd.Parameters.AddWithValue("expediente", _ripsB.Expediente);
                            cmd.Parameters.AddWithValue("fecha_de_emision", _ripsB.Fecha_de_emision);
                            // Each call runs under the open transaction, so rows inserted here
                            // stay uncommitted until the loop ends.
                            cmd.ExecuteNonQuery();
                        }
                        // Commit only after the last row: if the third of three rows fails, the
                        // rollback below also removes the first two, and nothing is kept.
                        tran.Commit();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "Error al guardar el CTIT en la base.");
                    // The rollback has its own try so a failing rollback cannot escape. The
                    // original error is already logged, and the method still returns false.
                    try
                    {
                        tran.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes every CTIT_RIPS row whose CTIT equals the argument with a parameterized text
        /// command and no transaction. Any error is only logged with an empty message, so the
        /// caller gets no sign of whether rows were removed.
        /// </summary>
        public void DeleteRIPS(string CTIT)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                    using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("CTIT", CTIT);
                    cmd.CommandText = "DELETE FROM CTIT_RIPS WHERE CTIT=@CTIT";
                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
            }
        }

        /// <summary>
        /// Returns one Ctit per distinct CTIT value in ctit_rips, because of the GROUP BY, with
        /// only CTIT1 filled. No rows gives an empty list, and an error gives null.
        /// </summary>
        public List<Ctit> loadAllCtit()
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            List<Ctit> _lctit = new List<Ctit>();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();
                    cmd.Connection = cn;
                    // No CommandType is set, so the command runs as the default, plain text.
                    cmd.CommandText = "select CTIT from ctit_rips group by CTIT";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        _lctit.Add(loadOnlyCtit(dr));
                    }
                    // All rows are copied into the list before the using blocks dispose the
                    // connection and reader, so the returned list stays usable.
                    return _lctit;

                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;

            }
        }

        /// <summary>
        /// Reads only the CTIT column. A NULL value leaves CTIT1 at the Ctit default.
        /// </summary>
        private Ctit loadOnlyCtit(System.Data.IDataReader dr)
        {
            Ctit _ripsb = new Ctit();
            if (!Convert.IsDBNull(dr["CTIT"]))
            {
                _ripsb.CTIT1 = dr["CTIT"].ToString();
            }
            return _ripsb;
        }

        /// <summary>
        /// Returns the rows of V_Rips_Para_Stock_Temporales whose CODIGO_PRODUCTO equals the
        /// argument; no other filter is applied. Rows go through loadCtit. The result is an empty
        /// list when nothing matches and null on any error, including a column loadCtit expects but
        /// the view lacks.
        /// </summary>
        public List<Ctit> getInsumosByProductoAndCtit(string codigo_de_producto)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            List<Ctit> _lctit = new List<Ctit>();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@CODIGO_PRODUCTO", codigo_de_producto);
                    cmd.CommandText = "select * from [V_Rips_Para_Stock_Temporales] WHERE CODIGO_PRODUCTO=@CODIGO_PRODUCTO";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        _lctit.Add(loadCtit(dr));
                    }
                    return _lctit;
                }

            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Runs SP_GET_CTIT_BY_EXPORTACION_INSUMOS with the export and input code and maps rows
        /// through loadCtit. The procedure's result set must therefore carry every column loadCtit
        /// reads, or the indexer throws and the method returns null.
        /// </summary>
        public List<Ctit> getInsumosByExportacion(string expo, string codigo_insumo)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            List<Ctit> _lctit = new List<Ctit>();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@exportacion", expo);
                    cmd.Parameters.AddWithValue("@codigoInsumo", codigo_insumo);
                    cmd.CommandText = "SP_GET_CTIT_BY_EXPORTACION_INSUMOS";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        _lctit.Add(loadCtit(dr));
                    }

                    return _lctit;
                }

            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }


        /// <summary>
        /// Maps the wider row shape shared by the two Insumos queries. Every column named here is
        /// read by name, so a missing column throws rather than being skipped. Quantities, CIF
        /// value and the unit-of-measure ids all go through Convert.ToDecimal. A NULL column leaves
        /// the matching property at its default.
        /// </summary>
        private Ctit loadCtit(System.Data.IDataReader dr)
        {
            Ctit _ripsb = new Ctit();
            if (!Convert.IsDBNull(dr["CTIT"]))
            {
                _ripsb.CTIT1 = dr["CTIT"].ToString();
            }
            if (!Convert.IsDBNull(dr["codigo_relacion"]))
            {
                _ripsb.Codigo_de_relacion = dr["codigo_relacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["codigo_insumo"]))
            {
                _ripsb.Codigo_insumo = dr["codigo_insumo"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_insumo_conjunto"]))
            {
                _ripsb.Cantidad_insumo_conjunto = Convert.ToDecimal(dr["cantidad_insumo_conjunto"]);
            }
            if (!Convert.IsDBNull(dr["id_unidad_de_medida_insumo_conjunto"]))
            {
                _ripsb.Id_unidad_de_medida_insumo_conjunto = Convert.ToDecimal(dr["id_unidad_de_medida_insumo_conjunto"]);
            }
            if (!Convert.IsDBNull(dr["codigo_producto"]))
            {
                _ripsb.Codigo_producto = dr["codigo_producto"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_producto"]))
            {
                _ripsb.Cantidad_producto = Convert.ToDecimal(dr["cantidad_producto"]);
            }
            if (!Convert.IsDBNull(dr["VALOR_CIF"]))
            {
                _ripsb.Valor_cif = Convert.ToDecimal(dr["VALOR_CIF"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_merma"]))
            {
                _ripsb.Cantidad_merma = Convert.ToDecimal(dr["cantidad_merma"]);
            }
            if (!Convert.IsDBNull(dr["id_unidad_de_medida_merma"]))
            {
                _ripsb.Id_unidad_de_medida_merma = Convert.ToDecimal(dr["id_unidad_de_medida_merma"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_residuos"]))
            {
                _ripsb.Cantidad_residuos = Convert.ToDecimal(dr["cantidad_residuos"]);
            }
            if (!Convert.IsDBNull(dr["id_unidad_de_medida_residuos"]))
            {
                _ripsb.Id_unidad_de_medida_residuos = Convert.ToDecimal(dr["id_unidad_de_medida_residuos"]);
            }
            if (!Convert.IsDBNull(dr["cantidad_sobrantes"]))
            {
                _ripsb.Cantidad_de_sobrantes = Convert.ToDecimal(dr["cantidad_sobrantes"]);
            }
            if (!Convert.IsDBNull(dr["id_unidad_de_medida_sobrantes"]))
            {
                _ripsb.Id_unidad_de_medida_sobrantes = Convert.ToDecimal(dr["id_unidad_de_medida_sobrantes"]);
            }
            if (!Convert.IsDBNull(dr["Cantidad_perdidas"]))
            {
                _ripsb.Cantidad_perdidas = Convert.ToDecimal(dr["Cantidad_perdidas"]);
            }
            if (!Convert.IsDBNull(dr["id_unidad_de_medida_perdidas"]))
            {
                _ripsb.Id_unidad_de_medida_perdidas = Convert.ToDecimal(dr["id_unidad_de_medida_perdidas"]);
            }
            // Converted to int and compared with 1: the value 1 gives true, any other number (0,
            // 2, -1) gives false, and NULL leaves Perdida_tangible untouched.
            if (!Convert.IsDBNull(dr["perdida_tangible"]))
            {
                if (Convert.ToInt32(dr["perdida_tangible"]) == 1)
                {
                    _ripsb.Perdida_tangible = true;
                }
                else { _ripsb.Perdida_tangible = false; }
            }
            if (!Convert.IsDBNull(dr["NCM"]))
            {
                _ripsb.Ncm = dr["NCM"].ToString();
            }
            return _ripsb;
        }

        /// <summary>
        /// Calls SP_loadCustomCatalogo with five optional filters, CTIT, relation code, product,
        /// input and registration date. Each null argument is sent as DBNull. Rows are mapped
        /// through loadMainCtit and then re-sorted by CTIT1 in descending order. Returns null on
        /// any error.
        /// </summary>
        public List<Ctit> LoadGrillaMain(string codigo_insumo, string codigo_producto, DateTime? fecha_alta, string Codigo_relacion, string CTIT)
        {
            // An empty date (DateTime.MinValue, whatever the culture) becomes 1 Jan 2001 before
            // the null check below.
            if (fecha_alta == DateTime.MinValue)
            {
                fecha_alta = Convert.ToDateTime("01/01/2001 0:00:00");
            }
            System.Data.SqlClient.SqlDataReader dr = null;
            List<Ctit> _lctit = new List<Ctit>();
            try
            {
                using (SqlConnection cn = new SqlConnection(_connection))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (CTIT == null)
                    {
                        cmd.Parameters.AddWithValue("@CTIT", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@CTIT", CTIT);
                    }
                    if (Codigo_relacion == null)
                    {
                        cmd.Parameters.AddWithValue("@Codigo_relacion", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Codigo_relacion", Codigo_relacion);
                    }
                    if (codigo_producto == null)
                    {
                        cmd.Parameters.AddWithValue("PRODUCTO", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@PRODUCTO", codigo_producto);
                    }
                    if (codigo_insumo == null)
                    {
                        cmd.Parameters.AddWithValue("@INSUMO", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@INSUMO", codigo_insumo);
                    }
                    // A date with no value is sent as DBNull. Otherwise the nullable's date goes
                    // to @FECHA_ALTA, including the 2001 date substituted above.
                    if (fecha_alta == null || fecha_alta.HasValue == false || fecha_alta.ToString() == "1 ene 0001 00:00:00")
                    {
                        cmd.Parameters.AddWithValue("@FECHA_ALTA", DBNull.Value);
                    }
                    else { cmd.Parameters.AddWithValue("@FECHA_ALTA", fecha_alta); }

                    cmd.CommandText = "SP_loadCustomCatalogo";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        _lctit.Add(loadMainCtit(dr));
                    }

                    // Sorting replaces whatever order the procedure returned and compares CTIT1 as
                    // text, not as numbers. So "900" comes before "1000" in descending order. A
                    // null CTIT1 counts as smallest, so it ends up last.
                    _lctit = _lctit.OrderByDescending(x => x.CTIT1).ToList();
                    return _lctit;
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Maps the catalogue row shape, which differs from loadCtit: it adds both dates, set code
        /// and file number, and leaves out units, residues and surpluses. A NULL column leaves the
        /// matching property at its default.
        /// </summary>
        private Ctit loadMainCtit(System.Data.IDataReader dr)
        {
            Ctit _ripsb = new Ctit();
            if (!Convert.IsDBNull(dr["CTIT"]))
            {
                _ripsb.CTIT1 = dr["CTIT"].ToString();
            }
            if (!Convert.IsDBNull(dr["codigo_relacion"]))
            {
                _ripsb.Codigo_de_relacion = dr["codigo_relacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["fecha_de_emision"]))
            {
                _ripsb.Fecha_de_emision = Convert.ToDateTime(dr["fecha_de_emision"]);
            }
            if (!Convert.IsDBNull(dr["fecha_de_alta"]))
            {
                _ripsb.Fecha_de_alta = Convert.ToDateTime(dr["fecha_de_alta"]);
            }
            if (!Convert.IsDBNull(dr["codigo_conjunto"]))
            {
                _ripsb.Codigo_conjunto = dr["codigo_conjunto"].ToString();
            }
            if (!Convert.IsDBNull(dr["codigo_insumo"]))
            {
                _ripsb.Codigo_insumo = dr["codigo_insumo"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_insumo_conjunto"]))
            {
                _ripsb.Cantidad_insumo_conjunto = Convert.ToDecimal(dr["cantidad_insumo_conjunto"]);
            }
            if (!Convert.IsDBNull(dr["codigo_producto"]))
            {
                _ripsb.Codigo_producto = dr["codigo_producto"].ToString();
            }
            if (!Convert.IsDBNull(dr["cantidad_producto"]))
            {
                _ripsb.Cantidad_producto = Convert.ToDecimal(dr["cantidad_producto"]);
            }
            if (!Convert.IsDBNull(dr["EXPEDIENTE"]))
            {
                _ripsb.Expediente = dr["EXPEDIENTE"].ToString();
            }
            if (!Convert.IsDBNull(dr["Cantidad_merma"]))
            {
                // Rounded to 5 decimals with decimal.Round's default to-even rule: 0.1234567
                // becomes 0.12346, and the midpoint 0.123445 becomes 0.12344.
                _ripsb.Cantidad_merma = decimal.Round(Convert.ToDecimal(dr["Cantidad_merma"]), 5);
            }
            if (!Convert.IsDBNull(dr["CANTIDAD_PERDIDAS"]))
            {
                _ripsb.Cantidad_perdidas = decimal.Round(Convert.ToDecimal(dr["CANTIDAD_PERDIDAS"]), 5);
            }
            // Compares the text form with "1", unlike loadCtit's integer conversion. Only a value
            // whose string is exactly "1" gives true; any other non-NULL value gives false.
            if (!Convert.IsDBNull(dr["Perdida_tangible"]))
            {
                if (dr["Perdida_tangible"].ToString() == "1")
                {
                    _ripsb.Perdida_tangible = true;
                }
                else { _ripsb.Perdida_tangible = false; }
            }
            return _ripsb;
        }
    }
}
