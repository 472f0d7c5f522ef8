/*
 * Drives the operation window, the pending-exports window and GestorDeDescarga against a database
 * emptied for each test, then checks what reaches the discharge window and the stock tables.
 * Helpers insert catalogs, input-to-product relations and exports, open windows, and reach private
 * fields and ribbon clicks by reflection. While a test runs, Ventanas instances, mostly built by
 * Responder, answer each modal window: message texts collect in _mensajes, and the discharge
 * window's needs list is copied into _insumos before that window is cancelled. Dispose puts back
 * the two config keys that some tests change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GestionStockTemporales.Operacion;
using GestionStockTemporales.Stock;
using GestionStockTemporales.Tests.Soporte;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.Entidades;
using Xunit;

namespace GestionStockTemporales.Tests
{
    /// <summary>
    /// The operation window (frmGenerarOperacion), the exports pending discharge (frmVerExportaciones)
    /// and the inputs that GestorDeDescarga builds for the discharge window.
    /// </summary>
    public class OperacionTests : IDisposable
    {
        /// <summary>
        /// Read when the test instance is built, before any test writes to the config, so Dispose
        /// can restore the value.
        /// </summary>
        readonly string _catalogoPorDefecto = Utils.ReadAppConfig("CatalogoPorDefecto");
        readonly string _solapaCancelaciones = Utils.ReadAppConfig("DescargarConSolapaCancelaciones");
        /// <summary>
        /// The text of every message box Responder answered, in order; tests compare the whole
        /// list.
        /// </summary>
        readonly List<string> _mensajes = new List<string>();
        /// <summary>
        /// Stays null unless a frmVerDescarga opened, so asserting null shows no discharge window
        /// was reached.
        /// </summary>
        List<Insumo> _insumos;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the empty tables
        /// BaseDeDatos leaves.
        /// </summary>
        public OperacionTests()
        {
            new BaseDeDatos();
        }

        public void Dispose()
        {
            // A key that was missing at start is written back as empty text, or as "0" for the
            // cancellations option.
            Utils.guardarAppConfig("CatalogoPorDefecto", _catalogoPorDefecto ?? "");
            Utils.guardarAppConfig("DescargarConSolapaCancelaciones", _solapaCancelaciones ?? "0");
        }

        /// <summary>
        /// Reads a private instance field. tipo names the declaring class when the field lives on a
        /// base class, because GetField with these flags does not search the private fields of base
        /// types.
        /// </summary>
        static T Campo<T>(object o, string nombre, Type tipo = null)
        {
            return (T)(tipo ?? o.GetType()).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Clicks the window's ribbon item as its button on the ribbon does.</summary>
        static void Pulsar(Form frm, string item)
        {
            // Invokes BarItem's non-public PerformClick on the item held in the named field, so
            // its ItemClick handlers run as they would from the ribbon.
            typeof(BarItem).GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<BarItem>(frm, item), null);
        }

        /// <summary>The text of a message box (Mono draws it, so it is no control's text), else null.</summary>
        static string Mensaje(Form f)
        {
            // A form without this private field gives null, which Responder takes to mean a real
            // window rather than a message box.
            FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return campo == null ? null : (string)campo.GetValue(f);
        }

        /// <summary>
        /// Answers as the user: message boxes with the given answer (recording their text), the
        /// discharge window after reading its needs list, any other window with Cancel.
        /// </summary>
        Ventanas Responder(DialogResult respuestaMensajes = DialogResult.Yes)
        {
            // Every window seen here gets a result and so is closed; the discharge window is
            // cancelled once its list is copied.
            return new Ventanas(f =>
            {
                string mensaje = Mensaje(f);
                if (mensaje != null)
                {
                    _mensajes.Add(mensaje);
                    return respuestaMensajes;
                }
                if (f is frmVerDescarga)
                    _insumos = new List<Insumo>(Campo<List<Insumo>>(f, "_listInsumosNecesarios"));
                return DialogResult.Cancel;
            });
        }

        static void Catalogos()
        {
            // Two catalogs, CAT1 with two articles and CAT2 with one, so choosing CAT1 must give a
            // two-row grid.
            BaseDeDatos.Ejecutar("INSERT INTO ALPHA2000_CATALOGOS (IDCATALOGO, DESCRIPCION) VALUES ('CAT1', 'Autopartes'), ('CAT2', 'Repuestos')");
            BaseDeDatos.Ejecutar("INSERT INTO ALPHA2000_CATARTICULOS (IDCATALOGO, IDARTICULO, DESCRIPCION, NCM, SUFIJOS, IDUNIDAD, IDPAIS, VALOR_FOB) VALUES " +
                "('CAT1', 'PROD1', 'Eje', '8708.50.11', 'AA(1)', '07', 'AR', 10), ('CAT1', 'PROD2', 'Buje', '8708.99.90', '', '07', 'AR', 5), " +
                "('CAT2', 'PROD9', 'Otro', '8708.10.00', '', '07', 'AR', 1)");
        }

        /// <summary>cantidadInsumo of the input go into cantidadProducto of the product, at the input's unit CIF.</summary>
        static void Relacion(string ctit, string producto, string insumo, decimal cantidadInsumo, decimal cantidadProducto, decimal cif)
        {
            // Each relation also writes its input to CTIT_INSUMOS with the same CIF; with IGNORE,
            // a repeated input code such as INS1 in the last test is skipped rather than inserted
            // twice.
            BaseDeDatos.Ejecutar("INSERT IGNORE INTO CTIT_INSUMOS (CODIGO, DESCRIPCION, NCM, VALOR_CIF) VALUES (@p0, 'Insumo', '7326.90.90', @p1)", insumo, cif);
            BaseDeDatos.Ejecutar("INSERT INTO CTIT_RIPS (CTIT, FECHA_DE_ALTA, CODIGO_INSUMO, CANTIDAD_INSUMO_CONJUNTO, CODIGO_PRODUCTO, CANTIDAD_PRODUCTO, VALOR_CIF) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                ctit, DateTime.Today.AddDays(-100), insumo, cantidadInsumo, producto, cantidadProducto, cif);
        }

        /// <summary>
        /// codigoYCantidad holds (code, quantity) pairs, and item numbers follow their position:
        /// the pair starting at index 2 becomes item 2. An odd count fails on the last index. tabla
        /// picks the products or inputs table, and diasAtras moves the officialization date back
        /// from today.
        /// </summary>
        static void Exportacion(string despacho, int diasAtras, string tabla, params object[] codigoYCantidad)
        {
            BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES (DESPACHO, DESTINACION, FECHA_OFICIALIZACION) VALUES (@p0, 'EC01', @p1)", despacho, DateTime.Today.AddDays(-diasAtras));
            for (int i = 0; i < codigoYCantidad.Length; i += 2)
                BaseDeDatos.Ejecutar("INSERT INTO " + tabla + " (DESPACHO, NRO_ITEM, CODIGO, CANTIDAD, POSICION_ARANCELARIA, PAIS_ORIGEN) VALUES (@p0, @p1, @p2, @p3, '8708.50.11', 'AR')",
                    despacho, i / 2 + 1, codigoYCantidad[i], codigoYCantidad[i + 1]);
        }

        /// <summary>
        /// With conEnter, Return is sent through the combo's protected OnKeyDown instead of
        /// clicking cmdBuscar. Either way the method pumps messages until the grid holds CAT1's two
        /// articles. It first checks that the combo offers both catalogs, in any order.
        /// </summary>
        static frmGenerarOperacion AbrirOperacionConArticulos(bool conEnter = false)
        {
            frmGenerarOperacion frm = new frmGenerarOperacion();
            frm.Show();
            ComboBoxEdit combo = Campo<ComboBoxEdit>(frm, "cboCatalogos");
            Assert.Equal(new object[] { "CAT1", "CAT2" }, combo.Items.Cast<object>().OrderBy(x => x).ToArray());
            combo.SelectedIndex = combo.Items.IndexOf("CAT1");
            if (conEnter)
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { new KeyEventArgs(Keys.Return) });
            else
                Campo<Button>(frm, "cmdBuscar").PerformClick();
            GridView vista = Campo<GridView>(frm, "gridViewArticulos");
            Ventanas.Esperar(() => vista.RowCount == 2);
            return frm;
        }

        static void Marcar(frmGenerarOperacion frm, string articulo, decimal cantidad)
        {
            GridView vista = Campo<GridView>(frm, "gridViewArticulos");
            // Single fails the test unless the article appears in exactly one row.
            int fila = Enumerable.Range(0, vista.RowCount).Single(h => (string)vista.GetRowCellValue(h, "Idarticulo") == articulo);
            // Both cells are set, as when a user ticks a row and types a quantity.
            vista.SetRowCellValue(fila, "Seleccionado", true);
            vista.SetRowCellValue(fila, "Cantidad", cantidad);
        }

        [Fact]
        public void GenerarOperacionMuestraLosSeleccionadosYPasaLaDescargaProvisoria()
        {
            Catalogos();
            // One INS1 goes into four PROD1 at unit CIF 8. So 120 products need 120 / 4 × 1 = 30
            // inputs, and the expected Valor_cif is 8 × 1 / 4 = 2.
            Relacion("CTIT-1", "PROD1", "INS1", 1, 4, 8);
            using (frmGenerarOperacion frm = AbrirOperacionConArticulos())
            {
                Marcar(frm, "PROD1", 120);
                // PROD2 is ticked with quantity 0, and the preview must leave it out: only PROD1
                // is expected below.
                Marcar(frm, "PROD2", 0);
                List<Producto> vistos = null;
                // barButtonItem2 opens a modal preview; its grid's data source is copied before
                // the preview is cancelled.
                using (new Ventanas(f =>
                {
                    vistos = new List<Producto>((List<Producto>)Campo<DevExpress.XtraGrid.GridControl>(f, "gridControlArticulos").DataSource);
                    return DialogResult.Cancel;
                }))
                    Pulsar(frm, "barButtonItem2");
                Assert.Equal(new[] { "PROD1" }, vistos.Select(p => p.Idarticulo));

                // btn_anexos leads to the discharge window, whose needs list Responder copies into
                // _insumos.
                using (Responder())
                    Pulsar(frm, "btn_anexos");
                Insumo insumo = Assert.Single(_insumos);
                Assert.Equal(new object[] { "INS1", "PROD1", "CAT1", "CTIT-1", 120m, 30m, 2m },
                    new object[] { insumo.Codigo_insumo, insumo.Codigo_de_producto, insumo.Idcatalogo, insumo.Ctit, insumo.Cantidad_producto, insumo.Cantidad_insumo, insumo.Valor_cif });
                // Once the discharge window is cancelled, the operation window is expected to
                // dispose itself.
                Ventanas.Esperar(() => frm.IsDisposed);
            }
        }

        [Fact]
        public void GenerarOperacionExportaLaGrillaAExcelYGuardaElCatalogoPorDefecto()
        {
            Catalogos();
            // A unique name in the temp folder keeps runs from colliding; the finally block
            // deletes the file.
            string archivo = Path.Combine(Path.GetTempPath(), "operacion-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (frmGenerarOperacion frm = AbrirOperacionConArticulos(conEnter: true))
                {
                    // Returning null leaves the save dialog to close itself through its own Save
                    // button.
                    using (new Ventanas(f =>
                    {
                        // Mono's save dialog: the name typed in its box, then its Save button.
                        FileDialog dialogo = Campo<FileDialog>(f, "owner");
                        Campo<ComboBox>(dialogo, "fileNameComboBox", typeof(FileDialog)).Text = archivo;
                        Campo<Button>(dialogo, "openSaveButton", typeof(FileDialog)).PerformClick();
                        return null;
                    }))
                        Pulsar(frm, "btn_EXPORTAR");
                    // As after a choice from the list, the combo's text stands selected when closing.
                    Campo<ComboBoxEdit>(frm, "cboCatalogos").SelectAll();
                    // Closing is where the chosen catalog is expected to be saved as
                    // CatalogoPorDefecto, checked below.
                    frm.Close();
                }
                // Row 0 holds the exported headers, so article codes are read from row 1 on. The
                // Descripcion column must not be exported.
                DataTable hoja = new Excel2DataSet(archivo).getDataSet().Tables[0];
                Assert.Equal("Codigo de articulo", hoja.Rows[0][0]);
                Assert.Equal(new[] { "PROD1", "PROD2" }, hoja.Rows.Cast<DataRow>().Skip(1).Select(r => r[0].ToString()).OrderBy(x => x));
                Assert.DoesNotContain("Descripcion", hoja.Rows[0].ItemArray.Select(x => x.ToString()));
                Assert.Equal("CAT1", Utils.ReadAppConfig("CatalogoPorDefecto"));

                // A second window must start with CAT1 already in the combo and load its two
                // articles with a plain click.
                using (frmGenerarOperacion otro = new frmGenerarOperacion())
                {
                    otro.Show();
                    Assert.Equal("CAT1", Campo<ComboBoxEdit>(otro, "cboCatalogos").Text);
                    Campo<Button>(otro, "cmdBuscar").PerformClick();
                    Ventanas.Esperar(() => Campo<GridView>(otro, "gridViewArticulos").RowCount == 2);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no workbook is left in the temp folder.
                File.Delete(archivo);
            }
        }

        [Fact]
        public void GenerarOperacionBuscarSinCatalogoElegidoNoCargaArticulos()
        {
            Catalogos();
            using (frmGenerarOperacion frm = new frmGenerarOperacion())
            {
                frm.Show();
                // With empty text, both a click and Return are tried. Waiting for the Idarticulo
                // column to exist shows the grid was bound before the row count is checked at
                // zero.
                Campo<ComboBoxEdit>(frm, "cboCatalogos").Text = "";
                Campo<Button>(frm, "cmdBuscar").PerformClick();
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<ComboBoxEdit>(frm, "cboCatalogos"), new object[] { new KeyEventArgs(Keys.Return) });
                GridView vista = Campo<GridView>(frm, "gridViewArticulos");
                Ventanas.Esperar(() => vista.Columns["Idarticulo"] != null);
                Assert.Equal(0, vista.RowCount);
                // The window must stay open with nothing loaded.
                Assert.True(frm.Visible);
            }
        }

        [Fact]
        public void GenerarOperacionDestildaTodoYSinSeleccionAvisaYNoDescarga()
        {
            Catalogos();
            using (frmGenerarOperacion frm = AbrirOperacionConArticulos())
            {
                // Both rows are marked so barButtonItem3 has something to clear; it asks
                // "¿Seguro?" and then reports "¡Listo!", and both are answered by Responder.
                Marcar(frm, "PROD1", 5);
                Marcar(frm, "PROD2", 7);
                using (Responder())
                    Pulsar(frm, "barButtonItem3");
                List<Producto> cargados = Campo<List<Producto>>(frm, "ProductosCargados");
                // Cleared means every loaded product is unticked and has quantity 0.
                Assert.All(cargados, p => Assert.False(p.Seleccionado || p.Cantidad != 0));

                // With nothing selected, the two later clicks together add a single warning and
                // open no discharge window, so _insumos stays null.
                using (Responder(DialogResult.OK))
                {
                    Pulsar(frm, "barButtonItem2");
                    Pulsar(frm, "btn_anexos");
                }
                Assert.Equal(new[] { "¿Seguro?", "¡Listo!", "Primero debe seleccionar al menos un producto a exportar e ingresar la cantidad del mismo." }, _mensajes);
                Assert.Null(_insumos);
                Assert.True(frm.Visible);
            }
        }

        [Fact]
        public void ExportacionesListaLasPendientesYConfirmarUnaAbreSuDescarga()
        {
            Relacion("CTIT-1", "PROD1", "INS1", 1, 4, 8);
            // Only 26001EC01000001A is expected in the grid: 26001EC01000002B is dated 60 days
            // back, and 26001EC01000003C already has a row in CTIT_STOCK_TEMPORALES. Its two PROD1
            // items, 100 and 20, are expected to merge into one line of 120 products needing 120 /
            // 4 = 30 INS1.
            Exportacion("26001EC01000001A", 5, "EXPORTACIONES_PRODUCTOS", "PROD1", 100m, "PROD1", 20m);
            Exportacion("26001EC01000002B", 60, "EXPORTACIONES_PRODUCTOS", "PROD1", 1m);
            Exportacion("26001EC01000003C", 3, "EXPORTACIONES_PRODUCTOS", "PROD1", 1m);
            BaseDeDatos.Ejecutar("INSERT INTO CTIT_STOCK_TEMPORALES (IDN_DESPACHO, EC_EXPO, CANTIDAD_EXPO) VALUES ('26001IT14000001A', '26001EC01000003C', 1)");
            using (frmVerExportaciones frm = new frmVerExportaciones())
            {
                frm.Show();
                GridView vista = Campo<GridView>(frm, "gridViewExportaciones");
                // Also waits until the CantidadItem column exists and is hidden.
                Ventanas.Esperar(() => vista.RowCount == 1 && vista.Columns["CantidadItem"] != null && !vista.Columns["CantidadItem"].Visible);
                Assert.Equal("26001EC01000001A", vista.GetRowCellValue(0, "Expo"));

                using (Responder())
                    Pulsar(frm, "btn_confirmarExportacion");
                // The confirmation names the export. Answering Yes leads on to the discharge
                // window read by Responder.
                Assert.Equal("¿Confirma la descarga de la exportación 26001EC01000001A?", Assert.Single(_mensajes));
                Insumo insumo = Assert.Single(_insumos);
                // Here Idcatalogo is "RET", and Despa carries the export number.
                Assert.Equal(new object[] { "INS1", "PROD1", "RET", "26001EC01000001A", 120m, 30m },
                    new object[] { insumo.Codigo_insumo, insumo.Codigo_de_producto, insumo.Idcatalogo, insumo.Despa, insumo.Cantidad_producto, insumo.Cantidad_insumo });
                Ventanas.Esperar(() => frm.IsDisposed);
            }
        }

        [Fact]
        public void ExportacionesDescargaConSolapaCancelacionesGuardaElStock()
        {
            // Turns on the option that Dispose later restores.
            Utils.guardarAppConfig("DescargarConSolapaCancelaciones", "1");
            // 100 units of INS1 at unit CIF 2, released 30 days ago and due in 300 days.
            BaseDeDatos.Ejecutar("INSERT INTO DIT_TEMPORALES (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM, CODIGO_DE_INSUMO, CANTIDAD_ITEM, VALOR_CIF_UNITARIO, FECHA_OFICIALIZACION, FECHA_VENCIMIENTO, FECHA_LIBERADO) VALUES ('26001IT14000001A', '1', '-', 'INS1', 100, 2, @p0, @p1, @p0)",
                DateTime.Today.AddDays(-30), DateTime.Today.AddDays(300));
            Exportacion("26001EC01000001A", 5, "EXPORTACIONES_PRODUCTOS", "PROD1", 120m);
            // The export cancels 30 units of that item. The stock row is therefore expected with
            // CANTIDAD_EXPO 30 and VALOR_CIF_UTILIZADO 30 × 2 = 60.
            BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES_CANCELACIONES (DESPACHO, NRO_ITEM, NRO_SUBITEM, DECLARACION_A_CANCELAR, ITEM_A_CANCELAR, SUBITEM_A_CANCELAR, CANTIDAD) VALUES ('26001EC01000001A', 1, 0, '26001IT14000001A', '1', '-', 30)");
            using (frmVerExportaciones frm = new frmVerExportaciones())
            {
                frm.Show();
                GridView vista = Campo<GridView>(frm, "gridViewExportaciones");
                Ventanas.Esperar(() => vista.RowCount == 1);
                using (Responder())
                {
                    // Both questions are answered Yes: the provisional discharge is confirmed,
                    // then the success message shows, and the window then disposes.
                    Pulsar(frm, "btn_DescargarConCancelaciones");
                    Ventanas.Esperar(() => frm.IsDisposed);
                }
            }
            Assert.Equal(new[] { "Se ha generado correctamente el provisorio para la descarga ¿Desea confirmar la misma?", "Se ha descargado con exito el stock" }, _mensajes);
            // Single fails unless exactly one stock row was written for the export.
            DataRow fila = BaseDeDatos.Consultar("SELECT IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM, CODIGO_DE_INSUMO, CANTIDAD_EXPO, VALOR_CIF_UTILIZADO FROM CTIT_STOCK_TEMPORALES WHERE EC_EXPO = '26001EC01000001A'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "26001IT14000001A", "1", "-", "INS1", 30m, 60m }, fila.ItemArray);
        }

        [Fact]
        public void SincronizarInsumosConCodigoExcelDescargaLosInsumosExportadosTalCual()
        {
            Relacion("CTIT-7", "PROD1", "INS1", 1, 4, 8);
            // Exports 45.5 units of INS1 directly, through EXPORTACIONES_INSUMOS rather than as a
            // product.
            Exportacion("26001EC01000004D", 2, "EXPORTACIONES_INSUMOS", "INS1", 45.5m);
            List<Producto> lineas = SqlFactoryDA.getExportacionesDA().getInsumosByExportacion("26001EC01000004D");
            using (Responder())
                new GestorDeDescarga("RET", lineas, false).SincronizarInsumosConCodigoExcel();
            Insumo insumo = Assert.Single(_insumos);
            // Expected: product code "-", product quantity 0, the 45.5 units unchanged, the CTIT
            // and CIF 8 taken from the CTIT-7 relation, and Idext 1. The line's total CIF is that
            // same 8.
            Assert.Equal(new object[] { "INS1", "-", "CTIT-7", "26001EC01000004D", 0m, 45.5m, 8m, 1 },
                new object[] { insumo.Codigo_insumo, insumo.Codigo_de_producto, insumo.Ctit, insumo.Despa, insumo.Cantidad_producto, insumo.Cantidad_insumo, insumo.Valor_cif, insumo.Idext });
            Assert.Equal(8m, lineas[0].TotalCifInsumosNecesarios);
        }

        [Fact]
        public void SincronizarProductosCalculaCantidadesYCifPorProductoConUnSoloCodigoExcel()
        {
            // PROD1 needs INS1 at 1 per 3 with CIF 3 and INS2 at 2.5 per 1 with CIF 1.2; PROD2
            // needs INS1 at 1 per 2 with CIF 3.
            Relacion("CTIT-1", "PROD1", "INS1", 1, 3, 3);
            Relacion("CTIT-1", "PROD1", "INS2", 2.5m, 1, 1.2m);
            Relacion("CTIT-2", "PROD2", "INS1", 1, 2, 3);
            List<Producto> productos = new List<Producto>
            {
                new Producto { Idarticulo = "PROD1", Cantidad = 7 },
                new Producto { Idarticulo = "PROD2", Cantidad = 10 }
            };
            using (Responder())
                new GestorDeDescarga("CAT1", productos, true).SincronizarProductosConInsumosNecesarios();

            // Traced: 7 PROD1 need 7 / 3 ≈ 2.33333 INS1 at 3 × 1 / 3 = 1, and 7 × 2.5 = 17.5 INS2
            // at 1.2 × 2.5 = 3. 10 PROD2 need 10 / 2 = 5 INS1 at 3 / 2 = 1.5. Idext numbers the
            // products 1 and 2.
            Assert.Equal(new[]
            {
                new object[] { "PROD1", 1, "INS1", 2.33333m, 1m },
                new object[] { "PROD1", 1, "INS2", 17.5m, 3m },
                new object[] { "PROD2", 2, "INS1", 5m, 1.5m }
            }, _insumos.OrderBy(i => i.Codigo_de_producto).ThenBy(i => i.Codigo_insumo)
                .Select(i => new object[] { i.Codigo_de_producto, i.Idext, i.Codigo_insumo, i.Cantidad_insumo, i.Valor_cif }));
            // Per-product totals are the sums of their inputs' Valor_cif: 1 + 3 = 4 for PROD1 and
            // 1.5 for PROD2.
            Assert.Equal(new[] { 4m, 1.5m }, productos.Select(p => p.TotalCifInsumosNecesarios));
            // Every input line must share one Excel identification code, and it must not be empty.
            Assert.Single(_insumos.Select(i => i.Codigo_de_identificacion_excel).Distinct());
            Assert.False(string.IsNullOrEmpty(_insumos[0].Codigo_de_identificacion_excel));
        }
    }
}
