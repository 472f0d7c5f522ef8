/*
 * Connects with the program's own configuration, empties every listed data table when an instance
 * is built, and runs ad hoc SQL for tests on fresh connections. Statements take positional values
 * that Comando binds as @p0, @p1, and so on. The assembly attribute turns off parallel test runs,
 * since all tests share these tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GestionStockTemporalesDA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GestionStockTemporales.Tests.Soporte
{
    /// <summary>
    /// The test database, reached through the program's own connection (DamNet.conf, entity
    /// REPOSTOCK) and the SQL Server stand-in. Each test starts from empty data tables.
    /// </summary>
    public class BaseDeDatos
    {
        /// <summary>
        /// Tables are emptied in this order.
        /// </summary>
        static readonly string[] Tablas =
        {
            "DIT_TEMPORALES", "EXPORTACIONES_CANCELACIONES", "CTIT_STOCK_TEMPORALES", "CTIT_STOCK_TEMPORALES_CANCELACIONES",
            "CTIT_STOCK_TEMPORALES_ANULADAS", "CTIT_STOCK_PENDIENTE", "CTIT_INSUMOS", "CTIT_PRODUCTOS", "CTIT_RIPS",
            "PERFILES_REPOSTOCK", "ALPHA2000_CATALOGOS", "ALPHA2000_CATARTICULOS", "EXPORTACIONES",
            "EXPORTACIONES_PRODUCTOS", "EXPORTACIONES_INSUMOS", "OTROS.carpetas", "OTROS.subitems", "OTROS.descargas"
        };

        public BaseDeDatos()
        {
            // Connecting first sets DataAccessConfig.Connection, which every helper below opens.
            DataAccessConfig.Conectar("REPOSTOCK");
            foreach (string tabla in Tablas)
                Ejecutar("DELETE FROM " + tabla);
        }

        /// <summary>Runs a statement whose values are given as @p0, @p1, ...</summary>
        public static int Ejecutar(string sql, params object[] valores)
        {
            // Each call opens and disposes its own connection and returns the number of rows
            // affected.
            using (SqlConnection cn = new SqlConnection(DataAccessConfig.Connection))
            using (SqlCommand cmd = Comando(cn, sql, valores))
                return cmd.ExecuteNonQuery();
        }

        public static DataTable Consultar(string sql, params object[] valores)
        {
            using (SqlConnection cn = new SqlConnection(DataAccessConfig.Connection))
            using (SqlCommand cmd = Comando(cn, sql, valores))
            {
                DataTable dt = new DataTable();
                // The adapter reads through the command's connection, which Comando has already
                // opened.
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static object Escalar(string sql, params object[] valores)
        {
            using (SqlConnection cn = new SqlConnection(DataAccessConfig.Connection))
            using (SqlCommand cmd = Comando(cn, sql, valores))
                return cmd.ExecuteScalar();
        }

        static SqlCommand Comando(SqlConnection cn, string sql, object[] valores)
        {
            // The connection is opened here, so callers only have to dispose it.
            cn.Open();
            SqlCommand cmd = new SqlCommand(sql, cn);
            for (int i = 0; i < valores.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
            return cmd;
        }
    }
}
