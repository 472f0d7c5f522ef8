/*
 * Exercises the discharge window end to end against a test database. Each test seeds import
 * declarations with Dit, opens frmVerDescarga through Procesar and clicks its private menu items
 * by reflection. While a Ventanas scope is open, each form it meets goes to Responder: message
 * boxes are answered Yes and their text is collected in mensajes, save dialogs are filled with
 * archivo, and any other form goes to alAbrir. Assertions then read the window's private lists,
 * the texts in mensajes, grids of the child windows, exported sheets, or the database tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GestionStockTemporales.Stock;
using GestionStockTemporales.Tests.Soporte;
using GestionStockTemporalesDA.Entidades;
using Xunit;
using StockE = GestionStockTemporalesDA.Entidades.Stock;

namespace GestionStockTemporales.Tests
{
    /// <summary>The discharge window (frmVerDescarga): processing, saving, SINTIA, checks, lists, Excel.</summary>
    public class DescargaTests
    {
        /// <summary>
        /// Binding flags for the private instance fields and methods the tests reach into.
        /// </summary>
        const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Declaration numbers used by Escenario, each in a different state of expiry, extension or
        /// release.
        /// </summary>
        const string D_LEJANA = "26001IT01000001A", D_CERCANA = "26001IT01000002B", D_VENCIDA = "26001IT01000003C",
            D_SIN_PRORROGA = "26001IT01000004D", D_SIN_LIBERAR = "26001IT01000005E";

        /// <summary>
        /// Text of every message box answered by Responder during the test, in the order shown.
        /// </summary>
        readonly List<string> mensajes = new List<string>();
        /// <summary>
        /// Handles forms that are neither message boxes nor file dialogs; by default it cancels
        /// them, and tests replace it to inspect or drive a specific window.
        /// </summary>
        Func<Form, DialogResult?> alAbrir = f => DialogResult.Cancel;
        /// <summary>
        /// Path typed into the next save dialog; ExportarGrillasAExcel sets a fresh one before each
        /// export.
        /// </summary>
        string archivo;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and the lists
        /// above start empty.
        /// </summary>
        public DescargaTests()
        {
            new BaseDeDatos();
        }

        /// <summary>
        /// Reads a private field by name, walking up the base types because GetField with NonPublic
        /// does not return private fields declared on a base class. Throws MissingFieldException
        /// when no type in the chain declares the name.
        /// </summary>
        static T Campo<T>(object o, string nombre)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nombre, Priv);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(nombre);
        }

        /// <summary>
        /// Inserts one declaration line with CIF 2 a unit, made official 400 days ago and released
        /// 390 days ago unless liberado is false. Expiry and extension dates are counted in days
        /// from today, and PRORROGA_SOLICITADA is 1 only when an extension is given. A subitem of
        /// "-" stores a subitem quantity of 0; a real subitem stores cant in both quantities.
        /// </summary>
        static void Dit(string dit, string item, string sub, string insumo, decimal cant, int diasVenc, int? diasProrroga = null, bool liberado = true)
        {
            BaseDeDatos.Ejecutar("INSERT INTO DIT_TEMPORALES (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM, CODIGO_DE_INSUMO, NCM, CANTIDAD_ITEM, CANTIDAD_SUBITEM, VALOR_CIF_UNITARIO, COD_ADUANA, FECHA_OFICIALIZACION, FECHA_VENCIMIENTO, FECHA_LIBERADO, FECHA_VENCIMIENTO_PRORROGA, PRORROGA_SOLICITADA) " +
                "VALUES (@p0, @p1, @p2, @p3, '3901.10.00', @p4, @p5, 2, '001', @p6, @p7, @p8, @p9, @p10)",
                dit, item, sub, insumo, cant, sub == "-" ? 0 : cant, DateTime.Today.AddDays(-400), DateTime.Today.AddDays(diasVenc),
                liberado ? DateTime.Today.AddDays(-390) : (DateTime?)null,
                diasProrroga.HasValue ? DateTime.Today.AddDays(diasProrroga.Value) : (DateTime?)null, diasProrroga.HasValue ? 1 : 0);
        }

        /// <summary>An input need as GestorDeDescarga builds it for one exported product.</summary>
        static Insumo Necesidad(string codigo, decimal cantidad, string producto = "PROD1")
        {
            // Cantidad_insumo_ctit is the need divided by the 10 products, so a need of 30 gives
            // 3. Valor_cif of 2 is why 30 units discharged show 60 of CIF in the tests.
            return new Insumo
            {
                Idext = 1, Ctit = "CTIT1", Idcatalogo = "CAT1", Codigo_de_producto = producto, Cantidad_producto = 10,
                Ncm = "3901.10.00", IdUnidad = "07", IdPais = "203", Sufijos = "", Codigo_insumo = codigo,
                Cantidad_insumo_ctit = cantidad / 10, Cantidad_producto_ctit = 1, Cantidad_insumo = cantidad,
                Cantidad_insumo_sin_modificar = 10, Valor_cif = 2, Cantidad_merma = 0.01m, Cantidad_perdidas = 0.02m,
                Despa = "26001EC01000001X", Item = "1", Subitem = "-", Fecha_oficializacion = DateTime.Now, Codigo_de_identificacion_excel = "123456"
            };
        }

        /// <summary>
        /// The single exported product that the needs from Necesidad refer to.
        /// </summary>
        static List<Producto> Productos()
        {
            return new List<Producto> { new Producto { Idarticulo = "PROD1", Cantidad = 10, Idext = 1, Catalogo = "CAT1", Ncm = "3901.10.00",
                IdPais = "203", Idunidad = "07", Sufijos = "", Descripcion = "Producto 1", Valor_fob = 5, TotalCifInsumosNecesarios = 2 } };
        }

        /// <summary>Every kind of stock for INS1: usable later, usable first, expired, without extension, not released.</summary>
        static void Escenario()
        {
            // Expires in 300 days, so it ranks behind D_CERCANA, which expires in 30.
            Dit(D_LEJANA, "1", "-", "INS1", 100, 300);
            Dit(D_CERCANA, "1", "-", "INS1", 100, 30);
            // Expired 200 days ago, and its extension ran out 10 days ago.
            Dit(D_VENCIDA, "1", "-", "INS1", 100, -200, -10);
            // Expired 10 days ago with no extension date.
            Dit(D_SIN_PRORROGA, "1", "-", "INS1", 100, -10);
            // Still in date, but it has no release date.
            Dit(D_SIN_LIBERAR, "1", "-", "INS1", 100, 200, null, false);
        }

        /// <summary>Answers message boxes (Yes/OK, keeping their text), the save dialog (with archivo), and the rest through alAbrir.</summary>
        DialogResult? Responder(Form f)
        {
            // A form with a msgbox_text field is treated as a message box; it is answered Yes, so
            // confirmations go ahead.
            FieldInfo texto = f.GetType().GetField("msgbox_text", Priv);
            if (texto != null)
            {
                mensajes.Add((string)texto.GetValue(f));
                return DialogResult.Yes;
            }
            // Otherwise the form's owner field is checked for a FileDialog, which marks the form
            // as a save dialog.
            FileDialog dialogo = f.GetType().GetField("owner", Priv)?.GetValue(f) as FileDialog;
            if (dialogo != null)
            {
                // Mono's own dialog: the name typed in its box, then its Save button.
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", Priv).GetValue(dialogo)).Text = archivo;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Priv).GetValue(dialogo)).PerformClick();
                // No result of its own is returned, since the Save click has already answered the
                // dialog.
                return null;
            }
            // Any other form is left to the test's current handler.
            return alAbrir(f);
        }

        /// <summary>
        /// Fires the menu item's Click handler directly, with no mouse or visible menu involved.
        /// </summary>
        static void Clic(Form frm, string item)
        {
            Campo<ToolStripMenuItem>(frm, item).PerformClick();
        }

        /// <summary>
        /// Opens the window for the given needs, starts processing and blocks until the private
        /// procesado flag is true. Tests must call this before any other menu, because the other
        /// menus act on the processed result.
        /// </summary>
        static frmVerDescarga Procesar(bool provisorio, params Insumo[] necesidades)
        {
            frmVerDescarga frm = new frmVerDescarga(necesidades.ToList(), Productos(), provisorio);
            frm.Show();
            Clic(frm, "iniciarToolStripMenuItem");
            Ventanas.Esperar(() => Campo<bool>(frm, "procesado"));
            return frm;
        }

        /// <summary>
        /// The rows the processing took from stock, one per declaration line and subitem used.
        /// </summary>
        static List<StockE> Descarga(Form frm)
        {
            return Campo<List<StockE>>(frm, "_listDescargaEnStock");
        }

        /// <summary>
        /// Depth-first search for the first GridControl in the control tree, returning its main
        /// view, or null when there is none.
        /// </summary>
        static GridView Grilla(Control c)
        {
            GridControl g = c is GridControl ? (GridControl)c : c.Controls.Cast<Control>().Select(Grilla).Select(v => v?.GridControl).FirstOrDefault(x => x != null);
            return g == null ? null : (GridView)g.MainView;
        }

        [Fact]
        public void ProcesarDescargaTomaElVencimientoMasCercanoYAvisa()
        {
            // INS2 has no stock at all, so its need of 5 stays undischarged and triggers the
            // incomplete-discharge warning.
            Escenario();
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(true, Necesidad("INS1", 30), Necesidad("INS2", 5)))
            {
                // Only D_CERCANA qualifies and has enough: 30 taken leaves 70 of 100, and 30 at 2
                // a unit is 60 of CIF.
                StockE fila = Assert.Single(Descarga(frm));
                Assert.Equal(new object[] { D_CERCANA, 30m, 70m, 60m }, new object[] { fila.Despacho, fila.Cantidad_expo, fila.Disponible_item_stock, fila.Valor_cif_Utilizado });
                Assert.Contains(mensajes, m => m.Contains("no se puedieron descargar completamente"));
                Assert.Contains(mensajes, m => m.Contains("importaciones vencidas"));
                Assert.Contains(mensajes, m => m.Contains("sin la fecha de prorroga"));
                Assert.Contains(mensajes, m => m.Contains("aun no liberadas"));
                // A second start is refused with a message, and the discharge keeps its one row.
                Clic(frm, "iniciarToolStripMenuItem");
                Assert.Contains(mensajes, m => m.StartsWith("No puede volver a procesar"));
                Assert.Single(Descarga(frm));
            }
        }

        [Fact]
        public void GuardarDescargaEscribeElStockYBajaElSaldo()
        {
            Escenario();
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(false, Necesidad("INS1", 30)))
            {
                // Saving a non-provisional discharge confirms, writes the stock and closes the
                // window.
                Clic(frm, "iniciarToolStripMenuItem1");
                Assert.Contains("El Stock se descargo con exito", mensajes);
                Assert.True(frm.IsDisposed);
            }
            // The saved rows are not marked expired, and they carry the export declaration from
            // Necesidad.
            Assert.Equal(30m, Convert.ToDecimal(BaseDeDatos.Escalar("SELECT SUM(CANTIDAD_EXPO) FROM CTIT_STOCK_TEMPORALES WHERE IDN_DESPACHO = @p0 AND VENCIDO = 0 AND EC_EXPO = '26001EC01000001X'", D_CERCANA)));
            // The balance view now shows 100 − 30 for the declaration used.
            Assert.Equal(70m, Convert.ToDecimal(BaseDeDatos.Escalar("SELECT DISPONIBLE FROM V_SALDOS_DIT_TEMPORALES WHERE IDN_DESPACHO = @p0", D_CERCANA)));
        }

        [Theory]
        [InlineData("iniciarToolStripMenuItem1", true, "No se puede incluir al stock un provisorio")]
        [InlineData("transferirASintiaToolStripMenuItem", false, "No se puede transferir una exportacion al Sintia")]
        public void GuardarProvisorioOTransferirExportacionSeRechazan(string item, bool provisorio, string mensaje)
        {
            Escenario();
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(provisorio, Necesidad("INS1", 30)))
            {
                Clic(frm, item);
                Assert.Contains(mensajes, m => m.StartsWith(mensaje));
            }
            // Neither rejected action writes any stock rows.
            Assert.Equal(0L, Convert.ToInt64(BaseDeDatos.Escalar("SELECT COUNT(*) FROM CTIT_STOCK_TEMPORALES")));
        }

        [Theory]
        [InlineData(false, true, "La operacion se transfirio correctamente al Sintia, puede continuar el proceso desde el mismo.", "PROD1", 1)]
        [InlineData(true, true, "Este interno ya tiene articulos asignados, no se puede transferir", "OTRO", 0)]
        [InlineData(false, false, "Debe seleccionar un interno para continuar", null, 0)]
        public void TransferirProvisorioASintiaSoloACarpetaElegidaSinArticulos(bool conArticulos, bool elegir, string mensaje, string articulo, int descargas)
        {
            Escenario();
            // Folder 1001 is the only folder created, so it is the first row in the SINTIA folder
            // picker.
            BaseDeDatos.Ejecutar("INSERT INTO OTROS.carpetas (interno, cuitcliente, fechaalta) VALUES ('1001', '30111111118', @p0)", DateTime.Now);
            if (conArticulos)
                BaseDeDatos.Ejecutar("INSERT INTO OTROS.subitems (interno, codigoArticulo) VALUES ('1001', 'OTRO')");
            // When elegir is set, the handler focuses the first folder in the picker and presses
            // Aceptar; otherwise the picker is cancelled.
            alAbrir = f =>
            {
                if (!(f is frmVerInternosSintia) || !elegir) return DialogResult.Cancel;
                Grilla(f).FocusedRowHandle = 0;
                Campo<DevExpress.XtraEditors.SimpleButton>(f, "btn_Aceptar").PerformClick();
                return null;
            };
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(true, Necesidad("INS1", 30)))
            {
                Clic(frm, "transferirASintiaToolStripMenuItem");
                Assert.Contains(mensaje, mensajes);
            }
            // Only the successful transfer adds a row, with quantity 30.6 and CIF 60 for the 30
            // units taken from D_CERCANA.
            Assert.Equal(descargas, BaseDeDatos.Consultar("SELECT * FROM OTROS.descargas WHERE interno = '1001' AND dit = @p0 AND cantidad = 30.6 AND cif = 60", D_CERCANA).Rows.Count);
            // The folder's article ends as PROD1 after a transfer, stays OTRO when the transfer is
            // refused, and is null when the folder has no articles.
            Assert.Equal(articulo, BaseDeDatos.Escalar("SELECT MIN(codigoArticulo) FROM OTROS.subitems WHERE interno = '1001'") as string);
        }

        [Theory]
        [InlineData(100, "Descarga valida", 0)]
        [InlineData(20, "La descarga no es valida", 1)]
        public void ControlarConSaldosYReporteDeInvalidas(decimal cantidadDit, string mensaje, int invalidas)
        {
            Escenario();
            // Stays −1 if the invalid-discharge report never opens.
            int filas = -1;
            alAbrir = f => { if (f is frmReporteInvalidasSegunWS) filas = Grilla(f).RowCount; return DialogResult.Cancel; };
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(false, Necesidad("INS1", 30)))
            {
                // This runs after processing, so only the check sees the change. With 20 in the
                // line, the 30 already discharged no longer fits, and the discharge becomes
                // invalid.
                BaseDeDatos.Ejecutar("UPDATE DIT_TEMPORALES SET CANTIDAD_ITEM = @p1 WHERE IDN_DESPACHO = @p0", D_CERCANA, cantidadDit);
                Clic(frm, "controlarConAFIPToolStripMenuItem");
                Assert.Contains(mensaje, mensajes);
                Clic(frm, "reporteDeInvalidasToolStripMenuItem");
                // The report shows one invalid row in that case, and none when the line still
                // holds 100.
                Assert.Equal(invalidas, filas);
            }
        }

        [Fact]
        public void VentanasDeListadosMuestranSusFilas()
        {
            Escenario();
            var vistas = new Dictionary<Type, GridView>();
            // Every listing window opened is recorded by type, keyed to its grid, so the loop can
            // look it up after each click.
            alAbrir = f => { vistas[f.GetType()] = Grilla(f); return DialogResult.Cancel; };
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(true, Necesidad("INS1", 30), Necesidad("INS2", 5)))
            {
                // Each case gives the menu item, the window type it opens, the grid column to
                // read, and the one value the listing must show.
                var casos = new[]
                {
                    Tuple.Create("conSaldoToolStripMenuItem", typeof(frmVerTotalInsumosConSaldo), "Codigo_insumo", "INS2"),
                    Tuple.Create("verTemporalesVENCIDASToolStripMenuItem1", typeof(frmVerTemporalesVencidas), "Despacho", D_VENCIDA),
                    Tuple.Create("ImportacionesProximasAvencerConProrrogaToolStripMenuItem", typeof(frmVerTemporalesPorVencer), "Despacho", D_CERCANA),
                    Tuple.Create("verTemporalesVencidasSinProrrogaCargadaToolStripMenuItem", typeof(Stock.Vencimientos.frmVerTemporalesVencidasSinProrroga), "Despacho", D_SIN_PRORROGA),
                    Tuple.Create("verDITSConInsumosNecesariosPeroSinLiberarToolStripMenuItem", typeof(frmVerDIT_SinLiberar), "Dit", D_SIN_LIBERAR),
                };
                foreach (var caso in casos)
                {
                    Clic(frm, caso.Item1);
                    GridView vista = vistas[caso.Item2];
                    Assert.Equal(1, vista.RowCount);
                    Assert.Equal(caso.Item4, vista.GetRowCellValue(0, caso.Item3));
                }
            }
        }

        [Fact]
        public void ExportarGrillasAExcel()
        {
            Escenario();
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(true, Necesidad("INS1", 30), Necesidad("INS2", 5)))
            {
                var casos = new[]
                {
                    Tuple.Create("detalladoToolStripMenuItem", "gridViewInsumosEnDescarga", "Codigo Insumo", "INS2"),
                    Tuple.Create("totalToolStripMenuItem", "gridViewTotalInsumos", "Insumo", "INS2"),
                    Tuple.Create("provisorioDeDescargaToolStripMenuItem", "gridViewDespachosAdescargar", "Despacho", D_CERCANA),
                };
                foreach (var caso in casos)
                {
                    // A new file name for each export, so no earlier sheet can be read by mistake.
                    archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                    Clic(frm, caso.Item1);
                    try
                    {
                        System.Data.DataTable hoja = new Excel2DataSet(archivo).getDataSet().Tables[0];
                        // The sheet holds one header row plus a row for every row in the grid that
                        // was exported.
                        Assert.Equal(Campo<GridView>(frm, caso.Item2).RowCount + 1, hoja.Rows.Count);
                        // Finds the column by matching the header text in the first row of the
                        // sheet.
                        int col = Array.IndexOf(hoja.Rows[0].ItemArray.Select(Convert.ToString).ToArray(), caso.Item3);
                        Assert.Contains(caso.Item4, hoja.Rows.Cast<System.Data.DataRow>().Skip(1).Select(r => Convert.ToString(r[col])));
                    }
                    finally
                    {
                        // Runs even when an assertion fails, so temporary files are removed.
                        File.Delete(archivo);
                    }
                }
            }
        }

        [Fact]
        public void DescargaPrefiereVencimientoFinalMasCercanoYLuegoMenorSaldo()
        {
            // Its own expiry is in 100 days, but its extension runs to 400. D_CERCANA, due in 200,
            // is therefore the nearer final date and is used first.
            Dit(D_LEJANA, "1", "-", "INS1", 100, 100, 400);
            Dit(D_CERCANA, "1", "-", "INS1", 100, 200);
            // Both INS2 lines expire on the same day, so the smaller balance, 40, decides between
            // them.
            Dit("26001IT01000006F", "1", "-", "INS2", 50, 150);
            Dit("26001IT01000007G", "1", "-", "INS2", 40, 150);
            using (new Ventanas(Responder))
            // The INS2 need equals the smaller balance: it is covered there, with no further row.
            using (frmVerDescarga frm = Procesar(false, Necesidad("INS1", 30), Necesidad("INS2", 40)))
                Assert.Equal(new[] { "INS1 " + D_CERCANA + " 30", "INS2 26001IT01000007G 40" },
                    Descarga(frm).Select(s => s.Codigo_de_insumo + " " + s.Despacho + " " + s.Cantidad_expo.ToString("0.#####")));
        }

        [Fact]
        public void DescargaDeSubitemsAgotaElMenorYSigueConElOtro()
        {
            // Two subitems of one line, with 25 and 20 units.
            Dit(D_CERCANA, "1", "1", "INS3", 25, 100);
            Dit(D_CERCANA, "1", "2", "INS3", 20, 100);
            // The need of 30 empties the smaller subitem first (20 taken, 0 left), then takes 10
            // from the other, leaving 15 units, which is 30 of CIF.
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(false, Necesidad("INS3", 30)))
            {
                // The last figure is the subitem's remaining CIF, at 2 a unit.
                Assert.Equal(new[] { "2 20 0 0 0", "1 10 15 0 30" },
                    Descarga(frm).Select(s => s.Numero_de_subitem + " " + s.Cantidad_expo.ToString("0.#####") + " " + s.Disponible_subitem_stock.ToString("0.#####") + " " + s.Disponible_item_stock.ToString("0.#####") + " " + s.Valor_cif_disponible.ToString("0.#####")));
                // The whole need was covered, so nothing is left pending.
                Assert.Empty(Campo<List<Insumo>>(frm, "_listInsumosPendientes"));
            }
        }

        [Fact]
        public void NecesidadMayorQueElStockQuedaPendienteYNoSeTransfiere()
        {
            // The only stock is 100 units, less than the need of 150.
            Dit(D_LEJANA, "1", "-", "INS1", 100, 300);
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(true, Necesidad("INS1", 150)))
            {
                // Everything available is taken, 100, and the line is left at 0.
                StockE fila = Assert.Single(Descarga(frm));
                Assert.Equal(new[] { 100m, 0m }, new[] { fila.Cantidad_expo, fila.Disponible_item_stock });
                // The 50 units not covered appear in both pending lists.
                Assert.Equal(50m, Assert.Single(Campo<List<Insumo>>(frm, "_listInsumosPendientes")).Cantidad_insumo);
                Assert.Equal(50m, Assert.Single(Campo<List<Insumo>>(frm, "_lisInsumosCantidadTotalPendientes")).Cantidad_insumo);
                Clic(frm, "transferirASintiaToolStripMenuItem");
                Assert.Contains("Antes de transferir debe realizar la descarga sin que haya ningun insumo pendiente", mensajes);
            }
        }

        [Fact]
        public void UnificarParaSintiaSumaCantidadPerdidaYCifDeLaMismaLinea()
        {
            Dit(D_CERCANA, "1", "-", "INS1", 100, 100);
            using (new Ventanas(Responder))
            using (frmVerDescarga frm = Procesar(true, Necesidad("INS1", 20), Necesidad("INS1", 10, "PROD2")))
            {
                // One row for each product, both from the same declaration line.
                Assert.Equal(2, Descarga(frm).Count);
                // As a second transfer after a failed one: the same figures, the discharge unchanged.
                MethodInfo unificar = typeof(frmVerDescarga).GetMethod("UnificarRegistrosByFormatoMaria", Priv);
                // Called twice on purpose; the second result must match what a single call would
                // return.
                unificar.Invoke(frm, null);
                StockE fila = Assert.Single((List<StockE>)unificar.Invoke(frm, null));
                // The two rows merge into one, with the test expecting a quantity of 30.6 and the
                // CIF of 20 + 10 units at 2, which is 60.
                Assert.Equal(new[] { 30.6m, 60m }, new[] { fila.Cantidad_expo, fila.Valor_cif_Utilizado });
                Assert.Equal(2, Descarga(frm).Count);
            }
        }
    }
}
