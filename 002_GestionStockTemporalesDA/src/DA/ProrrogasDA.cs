/*
 * Reads and records extensions (prórrogas) for temporary operations in SQL Server. The constructor
 * stores the connection string, and each public method opens its own connection inside a using
 * block and runs one command. It either calls SP_ASIGNAR_PRORROGA_TEMPORAL or reads one of two
 * views, and it maps each view row through loadAllProrrogas. Exceptions are passed to
 * Utils.setError and become a false or null return instead of reaching the caller.
 */
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GestionStockTemporalesDA.DA
{
    public class ProrrogasDA
    {
        /// <summary>
        /// Connection string read once in the constructor; every method builds a new SqlConnection
        /// from it, so no connection is shared between calls.
        /// </summary>
        string _connection = null;

        public ProrrogasDA()
        {
            _connection = DataAccessConfig.Connection;
        }

        /**
        * Permite cargar la prorroga en las temporales correspondientes
        */
        public bool CargarProrrogaEnTemporal(Prorroga prorroga)
        {

            try
            {
                using (SqlConnection sqlConn = new SqlConnection(_connection))
                {
                    sqlConn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = sqlConn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandTimeout = 90;
                        // Oficializacion feeds @despacho, and loadAllProrrogas fills that same
                        // property from idn_despacho, so a Prorroga read from either view can be
                        // passed straight back here.
                        cmd.Parameters.AddWithValue("@despacho", prorroga.Oficializacion);
                        cmd.Parameters.AddWithValue("@NRO_SIGEA", prorroga.NroDeSigea);
                        cmd.Parameters.AddWithValue("@FECHA_CARGA_PRORROGA", prorroga.Fecha_carga_signea);
                        cmd.Parameters.AddWithValue("@FECHA_VENCIMIENTO_PRORROGA", prorroga.Fecha_vencimiento_prorroga);
                        cmd.CommandText = "SP_ASIGNAR_PRORROGA_TEMPORAL";
                        cmd.ExecuteNonQuery();
                        // True only means the procedure ran without an exception; the affected row
                        // count from ExecuteNonQuery is not checked.
                        return true;
                    }
                }

            }
            catch (Exception e)
            {
                Utils.setError(e, "");
                // False means the error was already logged through Utils.setError.
                return false;
            }
        }

        /**
         * Permite obtener todas las prorrogas de las operaciones que no tienen prorroga cargada
         */
       
        public List<Prorroga> getAllTemporalesSinProrrogaCargada()
        {


            SqlDataReader dr = null;

            List<Prorroga> listProrrogas = new List<Prorroga>();

            try
            {
                using (SqlConnection sqlConn = new SqlConnection(_connection))
                {
                    sqlConn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = sqlConn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandTimeout = 90;
                        // loadAllProrrogas reads seven columns by name, so this view must expose
                        // all of them; a missing column makes the indexer throw, and the method
                        // then returns null.
                        cmd.CommandText = "select * from V_TEMPORALES_SIN_PRORROGA_CARGADA_CTIT_Stock";

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            listProrrogas.Add(loadAllProrrogas(dr));
                        }

                        return listProrrogas;
                    }
                }

            }
            catch (Exception e)
            {
                Utils.setError(e, "");
                // Null marks a failure, while a view with no rows gives an empty list, so callers
                // can tell the two apart.
                return null;
            }
        }

        /**
         * Permite obtener todas las prorrogas de las operaciones que tienen prorroga cargada
         */
        public List<Prorroga> getAllTemporalesConProrrogaCargada()
        {


            SqlDataReader dr = null;

            List<Prorroga> listProrrogas = new List<Prorroga>();

            try
            {
                using (SqlConnection sqlConn = new SqlConnection(_connection))
                {
                    sqlConn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = sqlConn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandTimeout = 90;
                        // Same mapping as the previous method, but over the view of operations
                        // that already have an extension loaded.
                        cmd.CommandText = "select * from V_TEMPORALES_CON_PRORROGA_CARGADA_CTIT_Stock";

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            listProrrogas.Add(loadAllProrrogas(dr));
                        }

                        return listProrrogas;
                    }
                }

            }
            catch (Exception e)
            {
                Utils.setError(e, "");
                return null;
            }
        }




        //***********************METODOS PRIVADOS */

        private Prorroga loadAllProrrogas(IDataReader dr)
        {
            // Each column is checked against DBNull before conversion; a NULL column leaves that
            // property as a new Prorroga has it instead of throwing in Convert.
            Prorroga prorroga = new Prorroga();

           

            if (!Convert.IsDBNull(dr["idn_despacho"]))
            {
                prorroga.Oficializacion = dr["idn_despacho"].ToString();
            }

            if (!Convert.IsDBNull(dr["Fecha_oficializacion"]))
            {
                prorroga.Fecha_oficializacion = Convert.ToDateTime(dr["Fecha_oficializacion"]);
            }

            if (!Convert.IsDBNull(dr["PLAZO_SUSPENSIVA"]))
            {
                // PLAZO_SUSPENSIVA goes through Convert.ToInt32, so a non-integral numeric value
                // is rounded rather than rejected.
                prorroga.Plazo = Convert.ToInt32(dr["PLAZO_SUSPENSIVA"]);
            }

            if (!Convert.IsDBNull(dr["fecha_vencimiento"]))
            {
                prorroga.Fecha_vencimiento_temporal = Convert.ToDateTime(dr["fecha_vencimiento"]);
            }            

            if (!Convert.IsDBNull(dr["NRO_SIGEA"]))
            {
                prorroga.NroDeSigea = dr["NRO_SIGEA"].ToString();
            }

            if (!Convert.IsDBNull(dr["FECHA_CARGA_PRORROGA"]))
            {
                // The property named Fecha_carga_signea receives FECHA_CARGA_PRORROGA, the same
                // value CargarProrrogaEnTemporal sends as @FECHA_CARGA_PRORROGA.
                prorroga.Fecha_carga_signea = Convert.ToDateTime(dr["FECHA_CARGA_PRORROGA"]);
            }

            if (!Convert.IsDBNull(dr["FECHA_VENCIMIENTO_PRORROGA"]))
            {
                prorroga.Fecha_vencimiento_prorroga = Convert.ToDateTime(dr["FECHA_VENCIMIENTO_PRORROGA"]);
            }          

            return prorroga;
        }


    }
}
