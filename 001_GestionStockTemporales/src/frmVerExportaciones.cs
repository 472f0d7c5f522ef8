/*
 * Lists exportations that still have stock to deduct and lets the user confirm the deduction for
 * the focused one. Load binds the grid from a worker-thread query and only then formats its
 * columns. Two paths exist, chosen by the "DescargarConSolapaCancelaciones" setting for
 * double-click: one hands the exportation's products to GestorDeDescarga, the other builds a
 * provisional stock list and saves it through the stock data access. Both read the exportation
 * from the focused row's "Expo" cell, and both close the form after success.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.Entidades;
using DevExpress.XtraBars.Ribbon;

namespace GestionStockTemporales
{
    public partial class frmVerExportaciones : Form
    {
        /// <summary>
        /// Provisional stock list built by loadAllStock and saved by procesarCancelaciones; null
        /// after a declined confirmation or when the query yields null.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listStock = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Passed to SaveStock alongside _listStock; nothing in this form adds to it.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listStockVencidas = new List<GestionStockTemporalesDA.Entidades.Stock>();

        /// <summary>
        /// Last value read by getSelectedTag; null when the grid has no rows.
        /// </summary>
        private String defaultTag = null;
        public frmVerExportaciones()
        {
            InitializeComponent();
        }

        private async void frmVerExportaciones_Load(object sender, EventArgs e)
        {
            
            // The button is enabled only when the setting is exactly "1"; any other value or a
            // missing key leaves the designer state.
            if (Utils.ReadAppConfig("DescargarConSolapaCancelaciones") == "1")
            {
                this.btn_DescargarConCancelaciones.Enabled = true;
            }
            await loadExportaciones();
            // Columns are looked up by field name, so this must wait until the data source is
            // bound and the grid has created them.
            formatGrilla();
        }

        private async Task loadExportaciones()
        {
            SetIndeterminado(true);
            SetVisible(true);
            // The query runs off the UI thread; the assignment happens back on the UI thread after
            // the await, as WinForms binding requires.
            gridControExportaciones.DataSource = await Task.Run(() => SqlFactoryDA.getExportacionesDA().getExportacionesNotInStockTemporales());
            SetVisible(false);
        }

        /// <summary>
        /// Switches the progress bar between marquee (true) and blocks (false), posting the change
        /// asynchronously when called off the UI thread.
        /// </summary>
        public void SetIndeterminado(bool esIndeterminado)
        {
            if (esIndeterminado)
            {
                if (this.progressBar1.InvokeRequired)
                {
                    this.progressBar1.BeginInvoke((System.Action)(() => {
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    }));
                }
                else
                {
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                }
            }
            else
            {
                if (this.progressBar1.InvokeRequired)
                {
                    this.progressBar1.BeginInvoke((System.Action)(() => {
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    }));

                }
                else
                {
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                }
            }
        }

        private void SetVisible(Boolean yesNo)
        {

            // Unlike SetIndeterminado, this uses Invoke, so the caller waits until both controls
            // have changed.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() => this.progressBar1.Visible = yesNo));
                this.Invoke((Action)(() => this.lbl_Espere.Visible = yesNo));
            }
            else
            {
                this.progressBar1.Visible = yesNo;
                this.lbl_Espere.Visible = yesNo;

            }
        }

        private void formatGrilla()
        {
            // Each indexer must match a property of the bound rows; a missing name yields no
            // column and the property access fails.
            gridViewExportaciones.Columns["Expo"].Caption = "Exportación";
            gridViewExportaciones.Columns["Destinacion"].Caption = "Destinación";
            gridViewExportaciones.Columns["Fecha_oficializacion"].Caption = "Fecha de oficialización";
            gridViewExportaciones.Columns["Codigo_producto"].Caption = "Codigo de producto";
            gridViewExportaciones.Columns["CantidadItem"].Caption = "Cantidad Item";
            gridViewExportaciones.Columns["CantidadSubItem"].Caption = "Cantidad SubItem";
            gridViewExportaciones.Columns["Expo"].VisibleIndex = 0;
            gridViewExportaciones.Columns["Destinacion"].VisibleIndex = 1;
            gridViewExportaciones.Columns["CantidadItem"].VisibleIndex = 2;
            gridViewExportaciones.Columns["CantidadSubItem"].VisibleIndex = 3;
            gridViewExportaciones.Columns["Codigo_producto"].VisibleIndex = 4;
            gridViewExportaciones.Columns["Fecha_oficializacion"].VisibleIndex = 5;
            // Both counts are ordered first and then hidden, so they are available to users who
            // show them again through the column chooser.
            gridViewExportaciones.Columns["CantidadItem"].Visible = false;
            gridViewExportaciones.Columns["CantidadSubItem"].Visible = false;
            gridViewExportaciones.BestFitColumns();
            gridViewExportaciones.OptionsBehavior.Editable = false;
        }

        private void btn_exit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }
        private void btn_confirmarExportacion_ItemClick(object sender, ItemClickEventArgs e)
        {
            procesarExportacion();
        }

        private string getSelectedTag()
        {
            // RowCount counts rows left after the always-visible find panel filters, so a search
            // matching nothing also gives null.
            if (this.gridViewExportaciones.RowCount > 0)
            {
                // Reads the focused row each time it is called, so the three calls in
                // procesarExportacion each re-query the grid.
                this.defaultTag = this.gridViewExportaciones.GetRowCellValue(this.gridViewExportaciones.FocusedRowHandle, this.gridViewExportaciones.Columns["Expo"]).ToString();
            }
            else
            {
                this.defaultTag = null;
            }
            
            return this.defaultTag;
        }

        private void procesarExportacion()
        {
            if(this.getSelectedTag() != null)
            {
                DialogResult result = MessageBox.Show(String.Format("¿Confirma la descarga de la exportación {0}?", this.getSelectedTag()), "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Products for the exportation are fetched on the UI thread, then passed with
                    // the fixed "RET" code and false to GestorDeDescarga.
                    GestorDeDescarga gd = new GestorDeDescarga("RET", SqlFactoryDA.getExportacionesDA().getProductosByExportacion(this.getSelectedTag()),false);
                    gd.SincronizarProductosConInsumosNecesarios();
                    // Closes the form after a confirmed deduction only; after No, or with no row
                    // selected, the form stays open.
                    this.Close();
                }
                else
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("Primero debe seleccionar una exportacion","Info",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
           
        }

        private void gridViewExportaciones_DoubleClick(object sender, EventArgs e)
        {
            // Same setting as in Load: "1" routes double-click to the cancellation-based path,
            // anything else to the plain confirmation.
            if (Utils.ReadAppConfig("DescargarConSolapaCancelaciones") == "1")
            {
                this.procesarCancelaciones();
            }
            else
            {
                this.procesarExportacion();
            }
        }

        private void frmVerExportaciones_KeyDown(object sender, KeyEventArgs e)
        {
            // Works while the grid has focus because the designer sets KeyPreview, so the form
            // sees key presses first.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void xpor_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exports the view as currently shown, including find-panel filtering and hidden
            // columns' visibility.
            Utils.ExportToExcel(this.gridViewExportaciones, "Exportaciones pendientes de descargar");
        }


        /// <summary>
        /// Runs as async void from event handlers, so exceptions here are not observed by any
        /// caller.
        /// </summary>
        private async void procesarCancelaciones()
        {
            await loadAllStock();
            // A null list from the query is taken as a failed provisional; an empty list still
            // reaches the confirmation.
            if (this._listStock != null)
            {
                DialogResult result = MessageBox.Show("Se ha generado correctamente el provisorio para la descarga ¿Desea confirmar la misma?", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // Saving runs on the UI thread; the form closes only when SaveStock reports
                    // true, and stays open for a retry otherwise.
                    if (SqlFactoryDA.getStockDA().SaveStock(this._listStock, this._listStockVencidas))
                    {
                        MessageBox.Show("Se ha descargado con exito el stock", "Realizado", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Hubo un error al descargar el stock definitivamente", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Discards the provisional so it cannot be saved later; the next double-click
                    // or button press reloads it.
                    this._listStock = null;
                    return;
                }

            }
            else
            {
                MessageBox.Show("Hubo un error al intentar generar el provisorio de la descarga", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        /// <summary>
        /// Shows the marquee, fills _listStock for the focused exportation, then hides the
        /// indicator.
        /// </summary>
        private async Task loadAllStock()
        {
            this.SetIndeterminado(true);
            this.SetVisible(true);
            // The selected tag is read on the UI thread; only the query runs on the worker thread.
            string tag = getSelectedTag();
            this._listStock = await Task.Run(() => SqlFactoryDA.getStockDA().getSolapaCancelacionesAndStock_ByExpo(tag));
            this.SetVisible(false);
        }

        private void btn_DescargarConCancelaciones_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.procesarCancelaciones();
        }
    }
}
