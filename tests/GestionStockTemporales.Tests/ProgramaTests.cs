/*
 * Opens the main window over a database holding one temporary admission item and checks that its
 * grid lists that dispatch. It then checks that the exports button opens frmVerExportaciones as a
 * modal window, which Ventanas catches and cancels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GestionStockTemporales.Tests.Soporte;
using DevExpress.XtraGrid;
using Xunit;

namespace GestionStockTemporales.Tests
{
    public class ProgramaTests
    {
        /// <summary>
        /// Empties the data tables before each test.
        /// </summary>
        public ProgramaTests()
        {
            new BaseDeDatos();
        }

        /// <summary>
        /// Reads a private instance field declared on the object's own class; base-class fields are
        /// not found.
        /// </summary>
        static T Campo<T>(object o, string nombre)
        {
            return (T)o.GetType().GetField(nombre, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void VentanaPrincipalListaLasTemporalesPendientesYAbreExportaciones()
        {
            // One item dated 30 days back and due in 300 days, which the main window is expected
            // to list.
            BaseDeDatos.Ejecutar("INSERT INTO DIT_TEMPORALES (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM, CODIGO_DE_INSUMO, CANTIDAD_ITEM, VALOR_CIF_UNITARIO, FECHA_OFICIALIZACION, FECHA_VENCIMIENTO, FECHA_LIBERADO) VALUES (@p0, '1', '-', 'INS1', 100, 2, @p1, @p2, @p1)",
                "26001IT14000001A", DateTime.Today.AddDays(-30), DateTime.Today.AddDays(300));
            using (frmMain frm = new frmMain())
            {
                frm.Show();
                GridControl grid = Campo<GridControl>(frm, "gridControlTemporales");
                Ventanas.Esperar(() => ((System.Data.DataTable)grid.DataSource).Rows.Count == 1);
                Assert.Equal("26001IT14000001A", ((System.Data.DataTable)grid.DataSource).Rows[0]["DESPACHO"]);

                Form abierta = null;
                // The window is recorded and cancelled, so the click returns control to the test.
                using (new Ventanas(f => { abierta = f; return DialogResult.Cancel; }))
                    Campo<DevExpress.XtraEditors.SimpleButton>(frm, "btn_Exportaciones").PerformClick();
                Assert.IsType<frmVerExportaciones>(abierta);
            }
        }
    }
}
