/*
 * Reads and writes product data in SQL Server. ProductosDA reads catalogs from the
 * v_catalogosFromAlpha2000 view, lists, inserts, updates and deletes rows of CTIT_PRODUCTOS, and
 * checks whether a code exists in CTIT_PRODUCTOS or CTIT_RIPS. ArticulosDA reads the articles of
 * one catalog. Each public method opens its own connection from DataAccessConfig.Connection and
 * maps rows with a private loader that skips NULL columns. Errors caught in the try blocks are
 * logged through Utils.setError and reported as null, as false or not at all, so callers must test
 * the result rather than expect an exception.
 */
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GestionStockTemporalesDA.DA
{
    public class ProductosDA
    {
        /// <summary>
        /// Connection string captured once, when the instance is built by the constructor below.
        /// </summary>
        string _connection = null;

        public ProductosDA()
        {
            _connection = DataAccessConfig.Connection;
        }

        /// <summary>
        /// Returns every catalog from the view, mapped by loadCatalogo. An empty view gives an
        /// empty list; null means that opening, reading or mapping failed.
        /// </summary>
        public List<Catalogo> getAllCatalogos()
        {

            SqlDataReader dr = null;
            List<Catalogo> catalogos = new List<Catalogo>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    cnn.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cnn;
                        // No CommandType is set, so the default Text runs the SELECT as written. A
                        // timeout of 0 removes the time limit.
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "SELECT * FROM v_catalogosFromAlpha2000";

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            catalogos.Add(loadCatalogo(dr));
                        }
                        return catalogos;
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
        /// Runs the same view query and mapping as getAllCatalogos, so its result is the same list
        /// of every catalog.
        /// </summary>
        public List<Catalogo> getTop10Exportaciones()
        {

            SqlDataReader dr = null;
            List<Catalogo> catalogos = new List<Catalogo>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    cnn.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cnn;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "SELECT * FROM v_catalogosFromAlpha2000";

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            catalogos.Add(loadCatalogo(dr));
                        }
                        return catalogos;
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
        /// Fills the id, the description and sufijoAA from a catalog row. A NULL column leaves that
        /// property unset; a missing column throws, and the calling method turns that into null.
        /// </summary>
        private Catalogo loadCatalogo(IDataReader dr)
        {
            Catalogo catalogo = new Catalogo();
            if (!Convert.IsDBNull(dr["idcatalogo"])) catalogo.IdCatalogo = dr["idcatalogo"].ToString();
            if (!Convert.IsDBNull(dr["descripcion"])) catalogo.Descripcion = dr["descripcion"].ToString();
            if (!Convert.IsDBNull(dr["sufijoAA"])) catalogo.SufijoAA = dr["sufijoAA"].ToString();
            return catalogo;
        }

        public Boolean Update(Producto producto)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@codigo", producto.Idarticulo);
                        cmd.Parameters.AddWithValue("@descripcion", producto.Descripcion);
                        cmd.Parameters.AddWithValue("@ncm", producto.Ncm);
                        cmd.Parameters.AddWithValue("@valor_fob", producto.Valor_fob);
                        cmd.Parameters.AddWithValue("@idPais_Destino", producto.IdPais);
                        cmd.CommandText = "SP_UPDATE_PRODUCTO";
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return false;

            }

        }
        /// <summary>
        /// Returns every row of CTIT_PRODUCTOS mapped by loadProducto: an empty list when the table
        /// is empty, and null on any error.
        /// </summary>
        public List<Producto> LoadAllProductos()
        {
            SqlDataReader dr = null;
            List<Producto> productos = new List<Producto>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandTimeout = 90;
                        cmd.CommandText = "SELECT * FROM CTIT_PRODUCTOS";
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            productos.Add(loadProducto(dr));
                        }
                        return productos;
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
        /// Every column is checked on its raw value, so a NULL leaves the field unset.
        /// </summary>
        private Producto loadProducto(IDataReader dr)
        {
            Producto producto = new Producto();
            if (!Convert.IsDBNull(dr["codigo"])) producto.Idarticulo = dr["codigo"].ToString();
            if (!Convert.IsDBNull(dr["descripcion"])) producto.Descripcion = dr["descripcion"].ToString();
            if (!Convert.IsDBNull(dr["ncm"])) producto.Ncm = dr["ncm"].ToString();
            // valor_fob goes through Convert.ToDecimal, so a value that cannot be converted
            // throws, and LoadAllProductos then returns null.
            if (!Convert.IsDBNull(dr["valor_fob"])) producto.Valor_fob = Convert.ToDecimal(dr["valor_fob"]);
            if (!Convert.IsDBNull(dr["idpais_destino"])) producto.IdPais = dr["idpais_destino"].ToString();
            
            return producto;
        }

        /// <summary>
        /// Tells whether a CTIT_PRODUCTOS row has producto.Idarticulo as its codigo. The loop
        /// returns on the first row read, so it acts as a single test: any matching row gives true,
        /// none gives false. A failed query also gives false, so false cannot tell a missing
        /// product from an error; a null producto fails inside the try and ends the same way.
        /// </summary>
        public Boolean ExistInCtit_Productos(Producto producto)
        {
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
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@codigo", producto.Idarticulo);
                        cmd.CommandText = "SELECT * FROM CTIT_PRODUCTOS WHERE codigo=@codigo";
                        dr = cmd.ExecuteReader();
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
                Utils.setError(ex, "No se pudo consultar la existencia de este producto en la tabla CTIT_PRODUCTOS.");
                return false;
            }
        }
        /// <summary>
        /// Inserts into CTIT_PRODUCTOS inside one transaction. With Mediante_Excel false, only
        /// producto is inserted and _listProductos is ignored; with it true, every item of
        /// _listProductos is inserted and producto is ignored. Opening the connection and beginning
        /// the transaction are outside the try, so their exceptions reach the caller.
        /// </summary>
        public Boolean Insert(Producto producto, Boolean Mediante_Excel, List<Producto> _listProductos)
        {
            using (SqlConnection cnn = new SqlConnection(_connection))
            {
                cnn.Open();
                SqlTransaction transaction = cnn.BeginTransaction("Transaccion"); //Inicio la transacción
                try
                {
                    if (!Mediante_Excel)//Insertar normalmente
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {

                            cmd.Connection = cnn;
                            cmd.Transaction = transaction;
                            cmd.CommandType = CommandType.Text;

                            cmd.Parameters.AddWithValue("Codigo", producto.Idarticulo);
                            cmd.Parameters.AddWithValue("Descripcion", producto.Descripcion);
                            cmd.Parameters.AddWithValue("NCM", producto.Ncm);
                            cmd.Parameters.AddWithValue("Valor_FOB", producto.Valor_fob);
                            cmd.Parameters.AddWithValue("id_Pais_Destino", producto.IdPais);

                            cmd.CommandText = "INSERT INTO CTIT_PRODUCTOS" +

                                "(CODIGO,DESCRIPCION,NCM,VALOR_FOB,idPais_DESTINO)" +
                                " VALUES (" +

                                "@CODIGO," +
                                "@DESCRIPCION," +
                                "@NCM," +
                                "@VALOR_FOB," +
                                "@ID_PAIS_DESTINO" +
                                ")";
                            cmd.CommandTimeout = 90;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else //Insertar por excel (Recorrer lista)
                    {
                        // All list rows share one transaction. If the third of five inserts fails,
                        // the first two are rolled back too and nothing is stored. An empty list
                        // inserts nothing, yet still commits and returns true; a null list throws
                        // here and ends in rollback and false.
                        foreach (var item in _listProductos)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                cmd.Connection = cnn;
                                cmd.Transaction = transaction;
                                cmd.CommandType = CommandType.Text;

                                cmd.Parameters.AddWithValue("Codigo", item.Idarticulo);
                                cmd.Parameters.AddWithValue("Descripcion", item.Descripcion);
                                cmd.Parameters.AddWithValue("NCM", item.Ncm);
                                cmd.Parameters.AddWithValue("Valor_FOB", item.Valor_fob);
                                cmd.Parameters.AddWithValue("id_Pais_Destino", item.IdPais);

                                cmd.CommandText = "INSERT INTO CTIT_PRODUCTOS" +

                                    "(CODIGO,DESCRIPCION,NCM,VALOR_FOB,idPais_DESTINO)" +
                                    " VALUES (" +

                                    "@CODIGO," +
                                    "@DESCRIPCION," +
                                    "@NCM," +
                                    "@VALOR_FOB," +
                                    "@ID_PAIS_DESTINO" +
                                    ")";
                                cmd.CommandTimeout = 90;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    // Commit runs only after every insert of the chosen branch has succeeded.
                    transaction.Commit();
                    return true;

                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "Error al cargar Productos mediante Excel");
                    try
                    {
                        // Rollback is guarded because it can also throw. Its error is logged, and
                        // false is still returned.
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

        /// <summary>
        /// Tells whether codigo_producto appears in CTIT_RIPS, a different table from the one
        /// ExistInCtit_Productos checks. As there, the first row read returns true and no rows
        /// return false. A failed query also returns false.
        /// </summary>
        public Boolean ProductoExisteEnCTIT(string codigo_producto)
        {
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
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@codigo_producto", codigo_producto);
                        cmd.CommandText = "SELECT * FROM CTIT_RIPS WHERE codigo_producto=@codigo_producto";
                        dr = cmd.ExecuteReader();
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
                Utils.setError(ex, "No se pudo consultar la existencia de este producto en la tabla ctit_rips.");
                return false;
            }
        }

        /// <summary>
        /// Deletes the CTIT_PRODUCTOS row with the given code using a direct DELETE. The row count
        /// from ExecuteNonQuery is ignored, so a code that matches nothing still returns true;
        /// false only means that an error was caught and logged.
        /// </summary>
        public Boolean deleteProducto(string codigo_producto)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@CODIGO", codigo_producto);
                        cmd.CommandText = "DELETE FROM CTIT_PRODUCTOS WHERE CODIGO=@CODIGO";
                        cmd.ExecuteNonQuery();
                        return true;
                    }

                }

            }
            catch (Exception ex)
            {
                Utils.setError(ex, "No se  eliminar este PRODUCTO en la tabla CTIT_PRODUCTOS.");
                return false;
            }
        }

        /// <summary>
        /// Deletes the product whose code is fila through SP_DELETE_PRODUCTO; errors are only
        /// logged.
        /// </summary>
        public void Delete(string fila)
        {

            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        // Unlike deleteProducto, which sends the DELETE as text, this path leaves
                        // the matching of the code to SP_DELETE_PRODUCTO. No CommandTimeout is
                        // set, so the default applies.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "SP_DELETE_PRODUCTO";
                        cmd.Parameters.AddWithValue("@CODIGO", fila);
                        cmd.ExecuteNonQuery();
                    }
                }


            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");

            }
        }
    }

    /// <summary>
    /// Reads the articles of one catalog from the v_catarticulosFromAlpha2000 view into Producto
    /// objects.
    /// </summary>
    public class ArticulosDA
    {
        /// <summary>
        /// Set from DataAccessConfig.Connection each time an instance is created, since the class
        /// has no explicit constructor.
        /// </summary>
        string _connection = DataAccessConfig.Connection;
        /// <summary>
        /// Returns the articles whose idcatalogo equals idCatalogo: an empty list when none match,
        /// and null on any error. A null idCatalogo gives the parameter a null Value, which
        /// SqlClient treats as not supplied, so the query fails and null is returned.
        /// </summary>
        public List<Producto> getAllArticulosByID(string idCatalogo)
        {
            SqlDataReader dr = null;
            List<Producto> articulos = new List<Producto>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(_connection))
                {
                    cnn.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = cnn;
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.AddWithValue("@idcatalogo", idCatalogo);
                        cmd.CommandText = "SELECT * FROM v_catarticulosFromAlpha2000 where idcatalogo=@idcatalogo";
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            articulos.Add(loadArticulos(dr));
                        }
                        return articulos;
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
        /// Maps an article row and fills catalog, suffixes and unit on top of the fields
        /// loadProducto reads. The view's idarticulo and idpais land in the same Idarticulo and
        /// IdPais properties that loadProducto fills from codigo and idpais_destino.
        /// </summary>
        private Producto loadArticulos(IDataReader dr)
        {
            Producto articulo = new Producto();
            if (!Convert.IsDBNull(dr["idarticulo"])) articulo.Idarticulo = dr["idarticulo"].ToString();
            if (!Convert.IsDBNull(dr["IDCATALOGO"])) articulo.Catalogo = dr["IDCATALOGO"].ToString();
            if (!Convert.IsDBNull(dr["ncm"])) articulo.Ncm = dr["ncm"].ToString();
            if (!Convert.IsDBNull(dr["Sufijos"])) articulo.Sufijos = dr["Sufijos"].ToString();
            if (!Convert.IsDBNull(dr["idunidad"])) articulo.Idunidad = dr["idunidad"].ToString();
            if (!Convert.IsDBNull(dr["idpais"])) articulo.IdPais = dr["idpais"].ToString();
            if (!Convert.IsDBNull(dr["descripcion"])) articulo.Descripcion = dr["descripcion"].ToString();
            if (!Convert.IsDBNull(dr["VALOR_FOB"])) articulo.Valor_fob = Convert.ToDecimal(dr["VALOR_FOB"]);
            return articulo;
        }
    }
}
