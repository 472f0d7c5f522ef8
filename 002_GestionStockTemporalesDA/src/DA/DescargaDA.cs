/*
 * Maintains stock discharges identified by an Excel code. Two methods each run one stored
 * procedure for a given code inside its own transaction: one resets the annexes and the other
 * deletes the stock for that code. A third lists each code with its discharge date, newest first.
 * Each method opens its own connection from the string read at construction. Errors are passed to
 * Utils.setError and returned as false or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporalesDA.DA
{
    public class DescargaDA
    {

        private string connectionString = null;

        public DescargaDA()
        {
            connectionString = DataAccessConfig.Connection;
        }

        /// <summary>
        /// Runs SP_RESET_ANEXOS_BY_CODIGO_EXCEL for the code in a transaction. It returns true
        /// after the commit, or logs, rolls back and returns false when the command or commit
        /// throws. Opening the connection and beginning the transaction sit before the try, so
        /// failures there reach the caller.
        /// </summary>
        public bool desbloquearAnexosByCodigoExcelParaImpresion(string codigoExcel)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                cn.Open();
                SqlTransaction tran = cn.BeginTransaction("Transaccion");
                try
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cn;
                        cmd.Transaction = tran;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@codigoExcel", codigoExcel);
                        cmd.CommandText = "SP_RESET_ANEXOS_BY_CODIGO_EXCEL";
                        cmd.ExecuteNonQuery();
                        // Commit comes before the return; leaving the using blocks afterwards only
                        // disposes the command and connection.
                        tran.Commit();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "");
                    // A failing rollback is itself logged here, unlike the save in CtitDA, and the
                    // method still returns false.
                    try
                    {
                        tran.Rollback();
                    }
                    catch (Exception RBEx)
                    {
                        Utils.setError(RBEx, "");

                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Same transaction pattern as the annex reset, but runs
        /// SP_DELETE_STOCK_BY_CODIGO_EXCEL_TEMPORALES for the code. It returns true after the
        /// commit and false after any logged error.
        /// </summary>
        public bool eliminarDescargaByCodigoExcel(string codigoExcel)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                cn.Open();
                SqlTransaction tran = cn.BeginTransaction("Transaccion");
                try
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cn;
                        cmd.Transaction = tran;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@codigoExcel", codigoExcel);
                        cmd.CommandText = "SP_DELETE_STOCK_BY_CODIGO_EXCEL_TEMPORALES";
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "");
                    try
                    {
                        tran.Rollback();
                    }
                    catch (Exception RBEx)
                    {
                        Utils.setError(RBEx, "");

                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Lists the rows of V_CODIGOS_EXCEL_Y_FECHA_DESCARGA_TEMPORALES, ordered in SQL by
        /// FECHA_DESCARGA, newest first. The result is an empty list when the view has no rows and
        /// null after a logged error.
        /// </summary>
        public List<Descarga> getFechasDeDescargaStock()
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            List<Descarga> _lctit = new List<Descarga>();
            try
            {
                using (SqlConnection cn = new SqlConnection(connectionString))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "SELECT * FROM V_CODIGOS_EXCEL_Y_FECHA_DESCARGA_TEMPORALES order by FECHA_DESCARGA desc";
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            _lctit.Add(loadFechasDescarga(dr));
                        }
                    }
                }

                return _lctit;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al obtener las fechas de descarga");
                return null;
            }
        }

        /// <summary>
        /// Copies only the Excel code and discharge date. A NULL column leaves the matching
        /// property at its default.
        /// </summary>
        private Descarga loadFechasDescarga(System.Data.IDataReader dr)
        {
            Descarga _ripsb = new Descarga();
            if (!Convert.IsDBNull(dr["codigo_de_identificacion_excel"]))
            {
                _ripsb.CodigoExcel = dr["codigo_de_identificacion_excel"].ToString();
            }
            if (!Convert.IsDBNull(dr["FECHA_DESCARGA"]))
            {
                _ripsb.FechaDescarga = Convert.ToDateTime(dr["FECHA_DESCARGA"]);
            }
            return _ripsb;
        }
    }
}
