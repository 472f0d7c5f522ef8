/*
 * Shows a read-only DevExpress grid of Stock records passed in by the caller and lets the user
 * export that grid or close the form with Escape. The constructor builds the controls and stores
 * the list. The Load handler binds the list, which creates one column per Stock property, then
 * renames, orders and hides those columns and sizes them to their content. The export button hands
 * the configured view to the shared Excel helper, so the export works from the same grid the user
 * sees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using GestionStockTemporalesDA.Entidades;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace GestionStockTemporales.Stock
{
    public class frmVerTemporalesVencidas : Form
    {
        private GridControl gridControlTemporalesVencidas;
        private GridView gridViewTemporalesVencidas;
        private SimpleButton btn_ExportarExcel;
        /// <summary>
        /// This starts as an empty list but the constructor replaces it with the caller's list,
        /// which is what the grid binds to on Load.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _list = new List<GestionStockTemporalesDA.Entidades.Stock>();
        private IContainer components = null;

        public frmVerTemporalesVencidas(List<GestionStockTemporalesDA.Entidades.Stock> list)
        {
            InitializeComponent();
            // This stores the reference only; binding waits until Load, so the caller's list is
            // what the grid shows when the form opens.
            _list = list;
        }

        /// <summary>
        /// This only fires because InitializeComponent sets KeyPreview to true, so Escape closes
        /// the form even while the grid has focus.
        /// </summary>
        private void frmVerTemporalesVencidas_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        private void frmVerTemporalesVencidas_Load(object sender, EventArgs e)
        {
            // Binding must come first: the column lookups below find columns by Stock property
            // name and depend on the grid having created them from the bound list. Renaming a
            // Stock property means renaming its string here too.
            gridControlTemporalesVencidas.DataSource = _list;
            // These captions replace the property names in the header; Despacho keeps the same
            // text as its field name.
            this.gridViewTemporalesVencidas.Columns["Despacho"].Caption = "Despacho";
            this.gridViewTemporalesVencidas.Columns["Fecha_de_oficializacion"].Caption = "Fecha oficializacion";
            this.gridViewTemporalesVencidas.Columns["Fecha_vencimiento"].Caption = "Primer vencimiento";
            this.gridViewTemporalesVencidas.Columns["Fecha_vencimiento_prorroga"].Caption = "Segundo vencimiento (prorroga)";
            this.gridViewTemporalesVencidas.Columns["Fecha_de_vencimiento_final"].Caption = "Vencimiento Final";
            this.gridViewTemporalesVencidas.Columns["Codigo_de_insumo"].Caption = "Insumo";
            // The indexes set the left-to-right order of the visible columns. Index 2 is not
            // assigned here, so a column the grid left visible, such as
            // Fecha_de_vencimiento_final, can take that slot.
            this.gridViewTemporalesVencidas.Columns["Despacho"].VisibleIndex = 0;
            this.gridViewTemporalesVencidas.Columns["Fecha_de_oficializacion"].VisibleIndex = 1;
            this.gridViewTemporalesVencidas.Columns["Fecha_vencimiento"].VisibleIndex = 3;
            this.gridViewTemporalesVencidas.Columns["Fecha_vencimiento_prorroga"].VisibleIndex = 4;
            // Fecha_carga_prorroga and Codigo_de_insumo get an index here, but both are set to
            // hidden further down, and that later step takes them out of view.
            this.gridViewTemporalesVencidas.Columns["Fecha_carga_prorroga"].VisibleIndex = 5;
            this.gridViewTemporalesVencidas.Columns["Codigo_de_insumo"].VisibleIndex = 6;


            // Every column named in this block is hidden. Any Stock property not listed here stays
            // visible with the grid's default position, so a property added to Stock appears in
            // this grid unless it is added to this block.
            this.gridViewTemporalesVencidas.Columns["Numero_de_item"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Perdida_tangible"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Fecha_vencimiento_perdida"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Numero_de_subitem"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Nro_Sigea"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Fecha_carga_prorroga"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Valor_cif_perdida"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_de_item_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_descargada_item_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_descargada_item_stock"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Existencia_subitem"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_subitem_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_descargada_subitem_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_descargada_subitem_stock"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Codigo_de_insumo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Disponible_subitem_stock"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Disponible_item_stock"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Ec_expo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Ec_fecha_oficializacion"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Procesado"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_expo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Descripcion_producto"].Visible = false;
            // Cantidad_descargada_item_original and Cantidad_descargada_subitem_original were
            // already hidden above; setting them again has no further effect.
            this.gridViewTemporalesVencidas.Columns["Cantidad_descargada_item_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_descargada_subitem_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Disponible_item_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Disponible_subitem_original"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Fecha_de_descarga"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Proveedor"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Ec_item"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Ec_subitem"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Descripcion_insumo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Codigo_de_producto"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Observaciones"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Razon_social_proveedor"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Plazo_suspensiva"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Motivo_suspensiva"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Valor_cif_merma"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Idext"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["IdPais"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Sufijos"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Idunidad"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Ncm"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["IdCatalogo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Valor_cif_disponible"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Valor_cif_unitario"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_sobrante"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_residuo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_perdida"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cantidad_merma"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Fecha_vencimiento_merma"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Monto_fob"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Cancelado"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Id"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Simi"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Codigo_de_identificacion_excel"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Descarga"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["VTOAnexo"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Remito"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Identificador_tercero"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Ctit"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Identificador_proveedor"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Valor_cif_Utilizado"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Fecha_liberado"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Aduana"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Prorroga_solicitada"].Visible = false;
            this.gridViewTemporalesVencidas.Columns["Destinacion"].Visible = false;


            // The designer already sets this to false, along with ReadOnly, so the grid stays
            // read-only whatever the bound data allows.
            this.gridViewTemporalesVencidas.OptionsBehavior.Editable = false;
            // Column widths are fitted only after binding and hiding, so they are sized to the
            // data and captions that are actually on screen.
            this.gridViewTemporalesVencidas.BestFitColumns();
        }

        private void btn_ExportarExcel_Click(object sender, EventArgs e)
        {
            // The view is passed rather than the list, so the export uses the grid's columns and
            // layout. The string is the title given to the report.
            GestionStockTemporalesDA.Utils.ExportToExcel(gridViewTemporalesVencidas, "Reporte DITS vencidas");
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release the controls it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its single view and the export button. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout wrap the setup so the settings are applied as one batch. The
        /// grid is anchored on all sides and resizes with the form, while the button is anchored
        /// top-right and placed inside the grid's area. Because the button is added to Controls
        /// before the grid, it is drawn in front of it. The view shows a find panel at all times, a
        /// footer and alternating row colours, and the form's Load and KeyDown handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVerTemporalesVencidas));
            this.gridControlTemporalesVencidas = new GridControl();
            this.gridViewTemporalesVencidas = new GridView();
            this.btn_ExportarExcel = new SimpleButton();
            ((ISupportInitialize)(this.gridControlTemporalesVencidas)).BeginInit();
            ((ISupportInitialize)(this.gridViewTemporalesVencidas)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlTemporalesVencidas
            // 
            this.gridControlTemporalesVencidas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridLevelNode1.RelationName = "Level1";
            this.gridControlTemporalesVencidas.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            this.gridControlTemporalesVencidas.Location = new Point(12, 12);
            this.gridControlTemporalesVencidas.MainView = this.gridViewTemporalesVencidas;
            this.gridControlTemporalesVencidas.Name = "gridControlTemporalesVencidas";
            this.gridControlTemporalesVencidas.Size = new Size(908, 443);
            this.gridControlTemporalesVencidas.TabIndex = 43;
            this.gridControlTemporalesVencidas.ViewCollection.AddRange(new BaseView[] { this.gridViewTemporalesVencidas });
            // 
            // gridViewTemporalesVencidas
            // 
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButton.ForeColor = Color.White;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(170, 216, 254);
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(170, 216, 254);
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.Empty.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.Empty.BackColor2 = Color.White;
            this.gridViewTemporalesVencidas.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.EvenRow.BackColor = Color.FromArgb(247, 251, 255);
            this.gridViewTemporalesVencidas.Appearance.EvenRow.BorderColor = Color.FromArgb(247, 251, 255);
            this.gridViewTemporalesVencidas.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.FilterCloseButton.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.FilterCloseButton.ForeColor = Color.White;
            this.gridViewTemporalesVencidas.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.FilterPanel.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridViewTemporalesVencidas.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.FixedLine.BackColor = Color.FromArgb(59, 133, 195);
            this.gridViewTemporalesVencidas.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.FocusedCell.BackColor = Color.White;
            this.gridViewTemporalesVencidas.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.FocusedRow.BackColor = Color.FromArgb(38, 109, 189);
            this.gridViewTemporalesVencidas.Appearance.FocusedRow.BorderColor = Color.FromArgb(59, 139, 206);
            this.gridViewTemporalesVencidas.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridViewTemporalesVencidas.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.FooterPanel.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.FooterPanel.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupButton.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.GroupButton.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupFooter.BackColor = Color.FromArgb(170, 216, 254);
            this.gridViewTemporalesVencidas.Appearance.GroupFooter.BorderColor = Color.FromArgb(170, 216, 254);
            this.gridViewTemporalesVencidas.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupPanel.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridViewTemporalesVencidas.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupRow.BackColor = Color.FromArgb(170, 216, 254);
            this.gridViewTemporalesVencidas.Appearance.GroupRow.BorderColor = Color.FromArgb(170, 216, 254);
            this.gridViewTemporalesVencidas.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.BackColor = Color.FromArgb(139, 201, 254);
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.BorderColor = Color.FromArgb(139, 201, 254);
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewTemporalesVencidas.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridViewTemporalesVencidas.Appearance.HideSelectionRow.BackColor = Color.FromArgb(105, 170, 225);
            this.gridViewTemporalesVencidas.Appearance.HideSelectionRow.BorderColor = Color.FromArgb(83, 155, 215);
            this.gridViewTemporalesVencidas.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.HorzLine.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.OddRow.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.OddRow.BorderColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.OddRow.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewTemporalesVencidas.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.gridViewTemporalesVencidas.Appearance.Preview.ForeColor = Color.FromArgb(83, 155, 215);
            this.gridViewTemporalesVencidas.Appearance.Preview.Options.UseFont = true;
            this.gridViewTemporalesVencidas.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.Row.BackColor = Color.FromArgb(247, 251, 255);
            this.gridViewTemporalesVencidas.Appearance.Row.ForeColor = Color.Black;
            this.gridViewTemporalesVencidas.Appearance.Row.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.Row.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewTemporalesVencidas.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridViewTemporalesVencidas.Appearance.RowSeparator.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewTemporalesVencidas.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridViewTemporalesVencidas.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.SelectedRow.BackColor = Color.FromArgb(83, 155, 215);
            this.gridViewTemporalesVencidas.Appearance.SelectedRow.ForeColor = Color.White;
            this.gridViewTemporalesVencidas.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewTemporalesVencidas.Appearance.TopNewRow.BackColor = Color.White;
            this.gridViewTemporalesVencidas.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.Appearance.VertLine.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewTemporalesVencidas.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewTemporalesVencidas.GridControl = this.gridControlTemporalesVencidas;
            this.gridViewTemporalesVencidas.Name = "gridViewTemporalesVencidas";
            this.gridViewTemporalesVencidas.OptionsBehavior.Editable = false;
            this.gridViewTemporalesVencidas.OptionsBehavior.ReadOnly = true;
            this.gridViewTemporalesVencidas.OptionsFind.AlwaysVisible = true;
            this.gridViewTemporalesVencidas.OptionsFind.FindMode = FindMode.Always;
            this.gridViewTemporalesVencidas.OptionsPrint.AutoWidth = false;
            this.gridViewTemporalesVencidas.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewTemporalesVencidas.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewTemporalesVencidas.OptionsView.ShowFooter = true;
            this.gridViewTemporalesVencidas.VertScrollVisibility = ScrollVisibility.Always;
            // 
            // btn_ExportarExcel
            // 
            this.btn_ExportarExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_ExportarExcel.ImageLocation = ImageLocation.MiddleCenter;
            this.btn_ExportarExcel.Location = new Point(728, 17);
            this.btn_ExportarExcel.Name = "btn_ExportarExcel";
            this.btn_ExportarExcel.Size = new Size(167, 33);
            this.btn_ExportarExcel.TabIndex = 69;
            this.btn_ExportarExcel.Text = "Exportar a Excel";
            this.btn_ExportarExcel.Click += new EventHandler(this.btn_ExportarExcel_Click);
            // 
            // frmVerTemporalesVencidas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(932, 467);
            this.Controls.Add(this.btn_ExportarExcel);
            this.Controls.Add(this.gridControlTemporalesVencidas);
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
            this.KeyPreview = true;
            this.Name = "frmVerTemporalesVencidas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ver temporales vencidas";
            this.Load += new EventHandler(this.frmVerTemporalesVencidas_Load);
            this.KeyDown += new KeyEventHandler(this.frmVerTemporalesVencidas_KeyDown);
            ((ISupportInitialize)(this.gridControlTemporalesVencidas)).EndInit();
            ((ISupportInitialize)(this.gridViewTemporalesVencidas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
