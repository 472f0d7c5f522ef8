/*
 * Lets the user pick a catalogue, load its articles into a grid, tick articles and type
 * quantities, and then view the selection, clear it, export the grid to Excel or hand the
 * selection to GestorDeDescarga. ProductosCargados is the grid's data source, so ticks and
 * quantities typed in the grid end up on its Producto objects. cargarArticulosSeleccionadosEnLista
 * rebuilds _listArticulosSeleccionados from that list, and it has to run before the selection is
 * viewed or processed. The catalogue in the combo is saved to app config when the form closes and
 * restored on Load.
 */
using DevExpress.XtraGrid.Columns;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace GestionStockTemporales.Operacion
{
    public partial class frmGenerarOperacion : Form
    {
        /// <summary>
        /// Holds the articles that are ticked and have a quantity above zero. It is rebuilt from
        /// ProductosCargados each time cargarArticulosSeleccionadosEnLista runs, then passed to the
        /// viewer form or to GestorDeDescarga.
        /// </summary>
        List<Producto> _listArticulosSeleccionados = new List<Producto>();
        /// <summary>
        /// The list bound to the grid by the last successful load. Edits to Seleccionado and
        /// Cantidad in the grid are written to these same Producto objects, so the selection is
        /// read back from here rather than from grid rows.
        /// </summary>
        List<Producto> ProductosCargados = new List<Producto>();
        #region constructor

        public frmGenerarOperacion()
        {
            InitializeComponent();
        }

        private void frmGenerarOperacion_Load(object sender, EventArgs e)
        {
            // The combo is filled first, then its text is set to the catalogue saved by
            // FormClosing, so the last-used catalogue appears preselected.
            loadCatalogos();
            cboCatalogos.Text = Utils.ReadAppConfig("CatalogoPorDefecto");
        }

        #endregion constructor

        #region metodos

        /// <summary>
        /// Switches the bar between marquee style (no known progress) and block style. When called
        /// from another thread, the change is queued with BeginInvoke and the method returns
        /// without waiting.
        /// </summary>
        public void SetIndeterminado(bool esIndeterminado)
        {
            if (esIndeterminado)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() =>
                    {
                        progressBar1.Style = ProgressBarStyle.Marquee;
                    }));
                }
                else
                {
                    progressBar1.Style = ProgressBarStyle.Marquee;
                }
            }
            else
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() =>
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                    }));
                }
                else
                {
                    progressBar1.Style = ProgressBarStyle.Blocks;
                }
            }
        }

        /// <summary>
        /// Shows or hides the progress bar and label1 together. From another thread it marshals
        /// each change with Invoke, which blocks until the UI thread has applied it.
        /// </summary>
        private void SetVisible(bool yesNo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => progressBar1.Visible = yesNo));
                this.Invoke(new Action(() => label1.Visible = yesNo));
            }
            else
            {
                progressBar1.Visible = yesNo;
                label1.Visible = yesNo;
            }
        }

        /// <summary>
        /// Appends each catalogue's IdCatalogo to the combo's existing items, then gives the combo
        /// focus so the user can type or press Enter straight away.
        /// </summary>
        private void loadCatalogos()
        {
            List<Catalogo> cat = SqlFactoryDA.getProductosDA().getAllCatalogos();

            foreach (Catalogo ctl in cat)
            {
                cboCatalogos.Properties.Items.Add(ctl.IdCatalogo);
            }

            cboCatalogos.Focus();
        }

        private void cboCatalogos_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter in the combo follows the same path, loading the currently selected
        /// catalogue through loadArticulosByCatalogo.
        /// </summary>
        private async void cmdBuscar_Click(object sender, EventArgs e)
        {
            await loadArticulosByCatalogo(getSelectedItem());
        }

        /// <summary>
        /// Runs the query on a pool thread via Task.Run; after the await, execution resumes on the
        /// UI thread, so binding and formatting the grid happen on the thread that owns the
        /// controls. If anything fails, ProductosCargados keeps its previous list, because the
        /// assignment comes after the await.
        /// </summary>
        private async Task loadArticulosByCatalogo(string catalogo)
        {
            List<Producto> list = null;

            try
            {
                // The bar shows while the articles load and is hidden again on success or failure.
                SetIndeterminado(true);
                SetVisible(true);
                list = await Task<List<Producto>>.Run(() => { return GestionStockTemporalesDA.SqlFactoryDA.getCatarticulosDA().getAllArticulosByID(catalogo); });
                // Replacing the list discards earlier ticks and quantities, because the selection
                // lives on the Producto objects of the previous load.
                ProductosCargados = list;
                CargarGrid(ProductosCargados);
                // Has to run after CargarGrid: the grid creates the named columns from Producto's
                // properties only once the data source is set.
                formatGrilla();
                SetVisible(false);
            }
            catch (Exception error)
            {
                SetVisible(false);
                MessageBox.Show("Hubo un error al cargar los articulos del catalogo", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Utils.setError(error, "Error en catarticulosDA - getAllArticulosByID");
            }
        }

        /// <summary>
        /// Captions, orders and locks the columns, hides the rest, and adds a count footer. IdPais
        /// and Idunidad get a position and are then hidden further down, so they do not show.
        /// Seleccionado and Cantidad are never made read-only, which leaves them as the two
        /// editable columns.
        /// </summary>
        private void formatGrilla()
        {
            this.gridViewArticulos.Columns["Idarticulo"].Caption = "Codigo de articulo";
            this.gridViewArticulos.Columns["Ncm"].Caption = "Posición arancelaria";
            this.gridViewArticulos.Columns["Sufijos"].Caption = "Sufijos";
            this.gridViewArticulos.Columns["Seleccionado"].Caption = "Seleccionado";
            this.gridViewArticulos.Columns["Cantidad"].Caption = "Cantidad";
            this.gridViewArticulos.Columns["Idunidad"].Caption = "Unidad de medida";
            this.gridViewArticulos.Columns["IdPais"].Caption = "Origen";

            this.gridViewArticulos.Columns["Idarticulo"].VisibleIndex = 0;
            this.gridViewArticulos.Columns["Ncm"].VisibleIndex = 1;
            this.gridViewArticulos.Columns["Sufijos"].VisibleIndex = 2;
            this.gridViewArticulos.Columns["Cantidad"].VisibleIndex = 3;
            this.gridViewArticulos.Columns["Idunidad"].VisibleIndex = 4;
            this.gridViewArticulos.Columns["IdPais"].VisibleIndex = 5;
            // An index past the other visible columns places the checkbox column last.
            this.gridViewArticulos.Columns["Seleccionado"].VisibleIndex = 15;

            this.gridViewArticulos.Columns["Idarticulo"].OptionsColumn.ReadOnly = true;
            this.gridViewArticulos.Columns["Ncm"].OptionsColumn.ReadOnly = true;
            this.gridViewArticulos.Columns["Sufijos"].OptionsColumn.ReadOnly = true;
            this.gridViewArticulos.Columns["Idunidad"].OptionsColumn.ReadOnly = true;
            this.gridViewArticulos.Columns["IdPais"].OptionsColumn.ReadOnly = true;

            this.gridViewArticulos.Columns["Idext"].Visible = false;
            this.gridViewArticulos.Columns["TotalCifInsumosNecesarios"].Visible = false;
            this.gridViewArticulos.Columns["IdPais"].Visible = false;
            this.gridViewArticulos.Columns["Valor_fob"].Visible = false;
            this.gridViewArticulos.Columns["Fecha_oficializacion"].Visible = false;
            this.gridViewArticulos.Columns["Item"].Visible = false;
            this.gridViewArticulos.Columns["Subitem"].Visible = false;
            this.gridViewArticulos.Columns["Exportacion"].Visible = false;
            this.gridViewArticulos.Columns["Idunidad"].Visible = false;
            this.gridViewArticulos.Columns["Descripcion"].Visible = false;
            this.gridViewArticulos.Columns["Catalogo"].Visible = false;

            this.gridViewArticulos.OptionsView.ShowFooter = true;
            this.gridViewArticulos.OptionsPrint.AutoWidth = false;

            // The footer shown above counts rows in the Idarticulo column: with 42 articles it
            // reads "Total de registros:42".
            this.gridViewArticulos.Columns["Idarticulo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridViewArticulos.Columns["Idarticulo"].SummaryItem.DisplayFormat = "Total de registros:{0}";

            this.gridViewArticulos.BestFitColumns();
        }

        private void CargarGrid(System.Collections.IList list)
        {
            gridControlArticulos.DataSource = list;
        }

        #endregion metodos

        private void btn_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBuscarArticulo_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empties the selection list and clears both the column filters and the find-panel text,
        /// so every loaded row becomes visible again.
        /// </summary>
        private void limpiarFiltrosGridViewYlista()
        {
            _listArticulosSeleccionados.Clear();
            gridViewArticulos.ClearColumnsFilter();
            gridViewArticulos.ApplyFindFilter("");
        }

        /// <summary>
        /// Rebuilds the selection from ProductosCargados and returns whether anything qualifies. A
        /// row is taken only if it is ticked and its Cantidad is above zero. For example, three
        /// ticked rows with quantities 5, 0 and 2 give a list of two and return true.
        /// </summary>
        private bool cargarArticulosSeleccionadosEnLista()
        {
            if (_listArticulosSeleccionados.Count != 0)
            {
                _listArticulosSeleccionados.Clear();
            }

            if (ProductosCargados.Count != 0)
            {
                // Commits the value still held by an open cell editor, so a box ticked or a
                // quantity typed just before clicking is seen by the loop below.
                gridViewArticulos.PostEditor();//Finaliza la Edicion de la celda

                foreach (Producto p in ProductosCargados)
                {
                    if (p.Seleccionado && p.Cantidad > 0)
                    {
                        _listArticulosSeleccionados.Add(p);
                    }
                }
            }

            if (_listArticulosSeleccionados.Count != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while a child control
        /// has focus. The form closes only on a Yes answer.
        /// </summary>
        private void frmGenerarOperacion_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    DialogResult resultado = MessageBox.Show("¿Desea salir?", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (resultado == DialogResult.Yes)
                    {
                        Close();
                    }
                    else
                    {
                        return;
                    }
                    break;
            }
        }

        private void btn_destildarArticulosSeleccionados_Click(object sender, EventArgs e)
        {
        }

        private void gridViewArticulos_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
        }

        private string getSelectedItem()
        {
            // With no catalogue chosen this is empty, and the search finds no articles.
            return Convert.ToString(cboCatalogos.SelectedItem);
        }

        private void btn_procesarArticulos_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the combo text as the default catalogue for the next Load. Empty text leaves the
        /// previously saved value unchanged.
        /// </summary>
        private void frmGenerarOperacion_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (!string.IsNullOrEmpty(cboCatalogos.Text))
            {
                Utils.guardarAppConfig("CatalogoPorDefecto", cboCatalogos.Text);
            }

        }

        /// <summary>
        /// Only Enter starts a load; any other key is left to the combo.
        /// </summary>
        private async void cboCatalogos_KeyDown_1(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    await loadArticulosByCatalogo(getSelectedItem());
                    break;
            }
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selection is rebuilt first, so the viewer opens modally with the current ticks
            // and quantities, and only when at least one article qualifies.
            cargarArticulosSeleccionadosEnLista();

            if (_listArticulosSeleccionados.Count != 0)
            {
                frmVerArticulosSeleccionados fmb = new frmVerArticulosSeleccionados(_listArticulosSeleccionados);
                fmb.ShowDialog();
            }
            else
            {
                MessageBox.Show("Primero debe seleccionar al menos un producto a exportar e ingresar la cantidad del mismo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// After a Yes, writes false and 0 into every grid row through SetRowCellValue, which also
        /// updates the bound Producto objects. With an empty grid nothing changes and no
        /// confirmation message appears.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult result = MessageBox.Show("¿Seguro?", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                if (gridViewArticulos.RowCount != 0)
                {
                    for (int i = 0; i < gridViewArticulos.RowCount; i++)
                    {
                        gridViewArticulos.SetRowCellValue(i, "Seleccionado", false);
                        gridViewArticulos.SetRowCellValue(i, "Cantidad", 0);
                    }

                    MessageBox.Show("¡Listo!");
                }
            }
        }

        private void btn_anexos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The connection is switched to "HISTORIAL" before the selection is checked, so the
            // switch happens even when nothing is selected.
            DataAccessConfig.Conectar("HISTORIAL");

            //Metodo para cargar en mi lista "_listArticulosSeleccionados" los items seleccionados.
            if (cargarArticulosSeleccionadosEnLista())
            {
                // Receives the combo's selected catalogue, the qualifying articles and true. The
                // form closes once the synchronisation call returns; when nothing is selected, the
                // form stays open and no message is shown.
                GestorDeDescarga gestorDeDescarga = new GestorDeDescarga(getSelectedItem(), _listArticulosSeleccionados, true);
                gestorDeDescarga.SincronizarProductosConInsumosNecesarios();

                Close();
            }
        }

        private void btn_EXPORTAR_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exports the grid view under the given report title.
            Utils.ExportToExcel(gridViewArticulos, "Reporte de productos en catalogo");
        }

        private void btn_exit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
