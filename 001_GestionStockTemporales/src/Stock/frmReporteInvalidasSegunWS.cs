/*
 * Shows a caller-supplied list of Stock records in a read-only DevExpress grid, with a button to
 * export the grid to Excel and the Escape key to close the form. The constructor only stores the
 * list, and the Load handler binds it to the grid. Load then relabels, orders, hides and sizes the
 * columns the grid generated from the Stock properties. The click and key handlers work on that
 * configured view, so the form must be constructed before it is shown for any of them to have
 * data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GestionStockTemporalesDA.Entidades;


namespace GestionStockTemporales.Stock
{
    public partial class frmReporteInvalidasSegunWS : Form
    {
        /// <summary>
        /// Holds the rows to display. The empty list created here is replaced by the constructor's
        /// argument, so this initializer only matters if that assignment is removed. The grid reads
        /// this field once, when the form loads.
        /// </summary>
        List<GestionStockTemporalesDA.Entidades.Stock> listInvalidas = new List<GestionStockTemporalesDA.Entidades.Stock>();

        /// <summary>
        /// The caller's list reference is stored, not copied. Rows the caller adds or removes
        /// before the form is shown therefore appear in the grid. Nothing is bound yet, because
        /// binding and column setup wait for the Load event. InitializeComponent must run first so
        /// that the grid and view fields exist.
        /// </summary>
        public frmReporteInvalidasSegunWS(List<GestionStockTemporalesDA.Entidades.Stock> _list)
        {
            InitializeComponent();
            listInvalidas = _list;
        }



        /// <summary>
        /// Binds the data and then configures the view in a fixed order: captions, column order,
        /// hidden columns, then print width, pinning, read-only mode and best fit. Every string
        /// index must match a property name of Stock, because the grid creates its columns from the
        /// bound type's properties.
        /// </summary>
        private void frmReporteInvalidasSegunWS_Load(object sender, EventArgs e)
        {
            // Must come before every Columns lookup below. Until a data source is set, the
            // designer-defined view has no columns to find by name.
            gridControlInsumosSinSaldo.DataSource = listInvalidas;

            // Captions are plain overwrites, so when a column is labelled twice the later line
            // wins. Cantidad_descargada_item_original and Cantidad_descargada_subitem_original
            // receive the same text twice, so for them the repeat has no visible effect.
            gridViewInsumosSinSaldo.Columns["Despacho"].Caption = "Despacho";
            gridViewInsumosSinSaldo.Columns["Numero_de_item"].Caption = "Item";
            gridViewInsumosSinSaldo.Columns["Numero_de_subitem"].Caption = "Subitem";
            gridViewInsumosSinSaldo.Columns["Cantidad_de_item_original"].Caption = "Cantidad Item Original";
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_item_original"].Caption = "Cantidad Descargada Item Original";
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_item_stock"].Caption = "Cantidad Descargada Item Stock";
            gridViewInsumosSinSaldo.Columns["Existencia_subitem"].Caption = "SubItem";
            gridViewInsumosSinSaldo.Columns["Cantidad_subitem_original"].Caption = "Cantidad SubItem Original";
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_subitem_original"].Caption = "Cantidad Descargada SubItem Original";
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_subitem_stock"].Caption = "Cantidad Descargada SubItem Stock";
            gridViewInsumosSinSaldo.Columns["Codigo_de_insumo"].Caption = "Codigo de Insumo";
            gridViewInsumosSinSaldo.Columns["Disponible_subitem_stock"].Caption = "Disponible Subitem Stock";
            gridViewInsumosSinSaldo.Columns["Disponible_item_stock"].Caption = "Disponible Item Stock";
            gridViewInsumosSinSaldo.Columns["Fecha_de_oficializacion"].Caption = "Fecha Oficializacion";
            gridViewInsumosSinSaldo.Columns["Procesado"].Caption = "Procesado";
            gridViewInsumosSinSaldo.Columns["Cantidad_expo"].Caption = "Cantidad Expo";
            gridViewInsumosSinSaldo.Columns["Descripcion_producto"].Caption = "Descripcion Producto";
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_item_original"].Caption = "Cantidad Descargada Item Original";
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_subitem_original"].Caption = "Cantidad Descargada SubItem Original";
            gridViewInsumosSinSaldo.Columns["Disponible_item_original"].Caption = "Disponible Item Original";
            gridViewInsumosSinSaldo.Columns["Disponible_subitem_original"].Caption = "Disponible SubItem Original";
            gridViewInsumosSinSaldo.Columns["Fecha_de_descarga"].Caption = "Fecha Descarga";
            gridViewInsumosSinSaldo.Columns["Descripcion_insumo"].Caption = "Descripcion Insumo";
            gridViewInsumosSinSaldo.Columns["Codigo_de_producto"].Caption = "Codigo Producto";
            gridViewInsumosSinSaldo.Columns["Observaciones"].Caption = "Observaciones";
            gridViewInsumosSinSaldo.Columns["Valor_cif_unitario"].Caption = "CIF Unitario";
            gridViewInsumosSinSaldo.Columns["Valor_cif_Utilizado"].Caption = "CIF Utilizado";
            gridViewInsumosSinSaldo.Columns["Valor_cif_merma"].Caption = "CIF Merma";
            gridViewInsumosSinSaldo.Columns["Valor_cif_disponible"].Caption = "CIF Disponible";
            gridViewInsumosSinSaldo.Columns["Valor_cif_perdida"].Caption = "CIF Perdida";
            gridViewInsumosSinSaldo.Columns["Prorroga_solicitada"].Caption = "Prorroga";
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento"].Caption = "Vencimiento";
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento_prorroga"].Caption = "Vencimiento Prorroga";
            gridViewInsumosSinSaldo.Columns["Fecha_carga_prorroga"].Caption = "Fecha Carga Prorroga";
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento_merma"].Caption = "Vencimiento Merma";
            gridViewInsumosSinSaldo.Columns["Nro_Sigea"].Caption = "Nro. Sigea";
            gridViewInsumosSinSaldo.Columns["Ec_expo"].Caption = "Permiso";
            gridViewInsumosSinSaldo.Columns["Ec_item"].Caption = "Item expo";
            gridViewInsumosSinSaldo.Columns["Ec_subitem"].Caption = "SubItem expo";
            gridViewInsumosSinSaldo.Columns["Cantidad_sobrante"].Caption = "Cantidad Sobrante";
            gridViewInsumosSinSaldo.Columns["Cantidad_merma"].Caption = "Cantidad Merma";
            gridViewInsumosSinSaldo.Columns["Cantidad_residuo"].Caption = "Cantidad Residuo";
            gridViewInsumosSinSaldo.Columns["Cantidad_perdida"].Caption = "Cantidad Perdida";
            // Replaces the "Codigo Producto" caption set above, so the header reads "Producto".
            // Disponible_item_stock and Disponible_subitem_stock are likewise renamed below to
            // "Saldo Item" and "Saldo Subitem".
            gridViewInsumosSinSaldo.Columns["Codigo_de_producto"].Caption = "Producto";
            gridViewInsumosSinSaldo.Columns["Ec_fecha_oficializacion"].Caption = "Fecha Oficializacion Permiso";
            gridViewInsumosSinSaldo.Columns["Perdida_tangible"].Caption = "Tangible";
            gridViewInsumosSinSaldo.Columns["Disponible_item_stock"].Caption = "Saldo Item";
            gridViewInsumosSinSaldo.Columns["Fecha_liberado"].Caption = "Fecha Liberado";
            gridViewInsumosSinSaldo.Columns["Disponible_subitem_stock"].Caption = "Saldo Subitem";
            gridViewInsumosSinSaldo.Columns["Ctit"].Caption = "CTIT";
            gridViewInsumosSinSaldo.Columns["Cantidad_insumo_ctit"].Caption = "CTIT - Cantidad Insumo";
            gridViewInsumosSinSaldo.Columns["Cantidad_producto_ctit"].Caption = "CTIT - Cantidad Producto";
            gridViewInsumosSinSaldo.Columns["Fecha_de_vencimiento_final"].Caption = "Vencimiento";


            // Assigns display positions 0 through 23 from left to right, starting with Despacho
            // and Aduana. Setting a VisibleIndex also makes that column visible, which is why the
            // hiding block has to follow this one.
            gridViewInsumosSinSaldo.Columns["Despacho"].VisibleIndex = 0;
            gridViewInsumosSinSaldo.Columns["Aduana"].VisibleIndex = 1;
            gridViewInsumosSinSaldo.Columns["Numero_de_item"].VisibleIndex = 2;
            gridViewInsumosSinSaldo.Columns["Numero_de_subitem"].VisibleIndex = 3;
            gridViewInsumosSinSaldo.Columns["Codigo_de_insumo"].VisibleIndex = 4;
            gridViewInsumosSinSaldo.Columns["Cantidad_expo"].VisibleIndex = 5;
            gridViewInsumosSinSaldo.Columns["Disponible_item_stock"].VisibleIndex = 6;
            gridViewInsumosSinSaldo.Columns["Disponible_subitem_stock"].VisibleIndex = 7;
            gridViewInsumosSinSaldo.Columns["Fecha_de_oficializacion"].VisibleIndex = 8;
            gridViewInsumosSinSaldo.Columns["Fecha_liberado"].VisibleIndex = 9;
            gridViewInsumosSinSaldo.Columns["Fecha_de_vencimiento_final"].VisibleIndex = 10;
            gridViewInsumosSinSaldo.Columns["Valor_cif_unitario"].VisibleIndex = 11;
            gridViewInsumosSinSaldo.Columns["Valor_cif_Utilizado"].VisibleIndex = 12;
            gridViewInsumosSinSaldo.Columns["Valor_cif_merma"].VisibleIndex = 13;
            gridViewInsumosSinSaldo.Columns["Valor_cif_perdida"].VisibleIndex = 14;
            gridViewInsumosSinSaldo.Columns["Cantidad_merma"].VisibleIndex = 15;
            gridViewInsumosSinSaldo.Columns["Cantidad_sobrante"].VisibleIndex = 16;
            gridViewInsumosSinSaldo.Columns["Cantidad_perdida"].VisibleIndex = 17;
            gridViewInsumosSinSaldo.Columns["Cantidad_residuo"].VisibleIndex = 18;
            gridViewInsumosSinSaldo.Columns["Perdida_tangible"].VisibleIndex = 19;
            gridViewInsumosSinSaldo.Columns["Ctit"].VisibleIndex = 20;
            gridViewInsumosSinSaldo.Columns["Codigo_de_producto"].VisibleIndex = 21;
            gridViewInsumosSinSaldo.Columns["Cantidad_producto_ctit"].VisibleIndex = 22;
            gridViewInsumosSinSaldo.Columns["Cantidad_insumo_ctit"].VisibleIndex = 23;

            // Runs after the ordering block, so Visible = false has the final say.
            // Perdida_tangible was given position 19 above but ends up hidden here. If the two
            // blocks were swapped, it would reappear. Hiding the same column twice, as with
            // Observaciones, is harmless.
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento_perdida"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento_prorroga"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Fecha_vencimiento_merma"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Motivo_suspensiva"].Visible = false;

            gridViewInsumosSinSaldo.Columns["Plazo_suspensiva"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Perdida_tangible"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Idext"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Sufijos"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Descripcion_insumo"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Fecha_carga_prorroga"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Prorroga_solicitada"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Nro_Sigea"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Valor_cif_disponible"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Destinacion"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Ec_expo"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Ec_item"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Ec_subitem"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Ec_fecha_oficializacion"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Fecha_de_descarga"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_de_item_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_item_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_item_stock"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Existencia_subitem"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_subitem_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_subitem_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_subitem_stock"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Observaciones"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_subitem_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cantidad_descargada_item_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Procesado"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Codigo_de_identificacion_excel"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Disponible_item_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Disponible_subitem_original"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Id"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Cancelado"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Proveedor"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Monto_fob"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Descripcion_producto"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Remito"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Razon_social_proveedor"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Identificador_tercero"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Identificador_proveedor"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Observaciones"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Simi"].Visible = false;
            gridViewInsumosSinSaldo.Columns["VTOAnexo"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Descarga"].Visible = false;
            gridViewInsumosSinSaldo.Columns["IdPais"].Visible = false;
            gridViewInsumosSinSaldo.Columns["Idunidad"].Visible = false;
            gridViewInsumosSinSaldo.Columns["IdCatalogo"].Visible = false;
            
            // Print output keeps each column's own width instead of squeezing every visible column
            // into the page width.
            gridViewInsumosSinSaldo.OptionsPrint.AutoWidth = false;

            // Pins Despacho to the left edge, so each row stays identifiable while the other
            // visible columns scroll horizontally.
            gridViewInsumosSinSaldo.Columns["Despacho"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;


            // Makes the grid view-only, so users cannot edit the Stock objects shown in it.
            gridViewInsumosSinSaldo.OptionsBehavior.Editable = false;

            // Called last, so widths are measured from the final captions and only the columns
            // still visible. Calling it before the renames would size the headers for the old
            // text.
            gridViewInsumosSinSaldo.BestFitColumns();
        }

        /// <summary>
        /// Hands the configured grid view, rather than the raw list, to the shared export helper
        /// along with the report title.
        /// </summary>
        private void btn_ExportarExcel_Click(object sender, EventArgs e)
        {
            GestionStockTemporalesDA.Utils.ExportToExcel(gridViewInsumosSinSaldo, "Reporte de invalidas segun WS");
        }

        /// <summary>
        /// The form's designer settings turn on KeyPreview. That lets this handler see keys before
        /// the focused grid does, so Escape closes the form even while a cell or the find panel has
        /// focus.
        /// </summary>
        private void frmReporteInvalidasSegunWS_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape is the only key handled here. Every other key passes through to the
                // focused control unchanged.
                case System.Windows.Forms.Keys.Escape:
                    this.Close();
                    break;
            }
        }

    }
}
