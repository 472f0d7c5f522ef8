namespace GestionStockTemporales.Operacion
{
    partial class frmGenerarOperacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenerarOperacion));
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCatalogos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlArticulos = new DevExpress.XtraGrid.GridControl();
            this.gridViewArticulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btn_PRORROGA = new DevExpress.XtraBars.BarButtonItem();
            this.btn_EXPORTAR = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ConsultaDetallada = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SALIDA = new DevExpress.XtraBars.BarButtonItem();
            this.btn_exit = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BusquedaGlobal = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Despachos = new DevExpress.XtraBars.BarButtonItem();
            this.btn_InstalarComponentes = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ctit = new DevExpress.XtraBars.BarButtonItem();
            this.btn_GestionarStock = new DevExpress.XtraBars.BarButtonItem();
            this.btn_backup = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Ida4 = new DevExpress.XtraBars.BarButtonItem();
            this.btn_anexos = new DevExpress.XtraBars.BarButtonItem();
            this.btn_configuracion = new DevExpress.XtraBars.BarButtonItem();
            this.btn_generarOperacion = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.cboCatalogos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdBuscar
            // 
            this.cmdBuscar.Location = new System.Drawing.Point(220, 40);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(69, 49);
            this.cmdBuscar.TabIndex = 14;
            this.cmdBuscar.Text = "Buscar";
            this.cmdBuscar.UseVisualStyleBackColor = true;
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(34, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Seleccione el catálogo";
            // 
            // cboCatalogos
            // 
            this.cboCatalogos.Location = new System.Drawing.Point(34, 55);
            this.cboCatalogos.Name = "cboCatalogos";
            this.cboCatalogos.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboCatalogos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCatalogos.Properties.Appearance.Options.UseBackColor = true;
            this.cboCatalogos.Properties.Appearance.Options.UseFont = true;
            this.cboCatalogos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCatalogos.Size = new System.Drawing.Size(180, 20);
            this.cboCatalogos.TabIndex = 13;
            this.cboCatalogos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCatalogos_KeyDown_1);
            // 
            // gridControlArticulos
            // 
            this.gridControlArticulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlArticulos.Location = new System.Drawing.Point(0, 124);
            this.gridControlArticulos.MainView = this.gridViewArticulos;
            this.gridControlArticulos.Name = "gridControlArticulos";
            this.gridControlArticulos.Size = new System.Drawing.Size(1196, 522);
            this.gridControlArticulos.TabIndex = 64;
            this.gridControlArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewArticulos});
            // 
            // gridViewArticulos
            // 
            this.gridViewArticulos.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(133)))), ((int)(((byte)(195)))));
            this.gridViewArticulos.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(109)))), ((int)(((byte)(189)))));
            this.gridViewArticulos.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(139)))), ((int)(((byte)(206)))));
            this.gridViewArticulos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(201)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(201)))), ((int)(((byte)(254)))));
            this.gridViewArticulos.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewArticulos.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewArticulos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(170)))), ((int)(((byte)(225)))));
            this.gridViewArticulos.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(155)))), ((int)(((byte)(215)))));
            this.gridViewArticulos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridViewArticulos.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(155)))), ((int)(((byte)(215)))));
            this.gridViewArticulos.Appearance.Preview.Options.UseFont = true;
            this.gridViewArticulos.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewArticulos.Appearance.Row.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.Row.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewArticulos.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewArticulos.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewArticulos.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(155)))), ((int)(((byte)(215)))));
            this.gridViewArticulos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridViewArticulos.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewArticulos.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewArticulos.GridControl = this.gridControlArticulos;
            this.gridViewArticulos.Name = "gridViewArticulos";
            this.gridViewArticulos.OptionsFind.AlwaysVisible = true;
            this.gridViewArticulos.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridViewArticulos.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewArticulos.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewArticulos.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewArticulos_RowCellClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(455, 346);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(279, 23);
            this.progressBar1.TabIndex = 67;
            this.progressBar1.Visible = false;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.BackColor = System.Drawing.Color.White;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Images = this.imageCollection1;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btn_PRORROGA,
            this.btn_EXPORTAR,
            this.barButtonItem1,
            this.btn_ConsultaDetallada,
            this.btn_SALIDA,
            this.btn_exit,
            this.btn_BusquedaGlobal,
            this.btn_Despachos,
            this.btn_InstalarComponentes,
            this.btn_ctit,
            this.btn_GestionarStock,
            this.btn_backup,
            this.btn_Ida4,
            this.btn_anexos,
            this.btn_configuracion,
            this.btn_generarOperacion,
            this.barButtonItem2,
            this.barButtonItem3});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 35;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            this.ribbonControl1.Size = new System.Drawing.Size(1196, 118);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "AddToLibrary_32x32.png");
            this.imageCollection1.Images.SetKeyName(1, "Edit_32x32.png");
            this.imageCollection1.Images.SetKeyName(2, "Remove_32x32.png");
            this.imageCollection1.Images.SetKeyName(3, "GenerateData_32x32.png");
            this.imageCollection1.Images.SetKeyName(4, "Back_32x32.png");
            this.imageCollection1.Images.SetKeyName(5, "Forward_32x32.png");
            this.imageCollection1.Images.SetKeyName(6, "Export_32x32.png");
            this.imageCollection1.Images.SetKeyName(7, "Print_32x32.png");
            this.imageCollection1.Images.SetKeyName(8, "Close_32x32.png");
            this.imageCollection1.Images.SetKeyName(9, "Preview_32x32.png");
            this.imageCollection1.Images.SetKeyName(10, "CloseDetails_32x32.png");
            this.imageCollection1.Images.SetKeyName(12, "SaveAndClose_32x32.png");
            this.imageCollection1.Images.SetKeyName(13, "save-as-32x32.png");
            this.imageCollection1.Images.SetKeyName(14, "close-32x32.png");
            this.imageCollection1.Images.SetKeyName(15, "folder.png");
            this.imageCollection1.Images.SetKeyName(16, "CustomerInfoCards_32x32.png");
            this.imageCollection1.Images.SetKeyName(17, "row_preferences.png");
            this.imageCollection1.Images.SetKeyName(18, "dot-chart.png");
            this.imageCollection1.Images.SetKeyName(19, "form_blue.png");
            this.imageCollection1.Images.SetKeyName(20, "cubes.png");
            this.imageCollection1.Images.SetKeyName(21, "search-button.png");
            this.imageCollection1.Images.SetKeyName(22, "save.png");
            this.imageCollection1.Images.SetKeyName(23, "table_view.png");
            this.imageCollection1.Images.SetKeyName(24, "search-button2.png");
            this.imageCollection1.Images.SetKeyName(25, "text_rich_colored.png");
            this.imageCollection1.Images.SetKeyName(26, "column-chart.png");
            this.imageCollection1.Images.SetKeyName(27, "filtro_salvar.png");
            this.imageCollection1.Images.SetKeyName(28, "form_green.png");
            this.imageCollection1.Images.SetKeyName(29, "CS3-Design-Premium_43215.ico");
            this.imageCollection1.Images.SetKeyName(30, "apple_festival_app_stock_29951.ico");
            this.imageCollection1.Images.SetKeyName(31, "backup_43777.ico");
            this.imageCollection1.Images.SetKeyName(32, "Folder.ico");
            this.imageCollection1.Images.SetKeyName(33, "editnote_pencil_edi_6175.ico");
            this.imageCollection1.Images.SetKeyName(34, "iEngrenages_24182.ico");
            this.imageCollection1.Images.SetKeyName(35, "mimetypes_excel_611.ico");
            this.imageCollection1.Images.SetKeyName(36, "cloudrefresh_icon-icons.com_54403.ico");
            this.imageCollection1.Images.SetKeyName(37, "1486565571-microsoft-office-excel_81549.ico");
            this.imageCollection1.Images.SetKeyName(38, "Generic_36503.ico");
            this.imageCollection1.Images.SetKeyName(39, "Documentos_Excel_25586.ico");
            this.imageCollection1.Images.SetKeyName(40, "Delete-80_icon-icons.com_57340.ico");
            this.imageCollection1.Images.SetKeyName(41, "dvi_search_locate_find_6176.ico");
            this.imageCollection1.Images.SetKeyName(42, "Control_Panel_23581.ico");
            this.imageCollection1.Images.SetKeyName(43, "load-a_icon-icons.com_50113.ico");
            this.imageCollection1.Images.SetKeyName(44, "iconfinder-document03-1622833_121957.ico");
            // 
            // btn_PRORROGA
            // 
            this.btn_PRORROGA.Caption = "PRORROGAS";
            this.btn_PRORROGA.Id = 4;
            this.btn_PRORROGA.ImageIndex = 28;
            this.btn_PRORROGA.Name = "btn_PRORROGA";
            this.btn_PRORROGA.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_EXPORTAR
            // 
            this.btn_EXPORTAR.Caption = "Generar Excel";
            this.btn_EXPORTAR.Id = 8;
            this.btn_EXPORTAR.ImageIndex = 37;
            this.btn_EXPORTAR.Name = "btn_EXPORTAR";
            this.btn_EXPORTAR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_EXPORTAR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_EXPORTAR_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "SALIR";
            this.barButtonItem1.Id = 9;
            this.barButtonItem1.ImageIndex = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_ConsultaDetallada
            // 
            this.btn_ConsultaDetallada.Caption = "Consulta Detallada";
            this.btn_ConsultaDetallada.Id = 10;
            this.btn_ConsultaDetallada.ImageIndex = 15;
            this.btn_ConsultaDetallada.Name = "btn_ConsultaDetallada";
            this.btn_ConsultaDetallada.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_SALIDA
            // 
            this.btn_SALIDA.Caption = "Salir";
            this.btn_SALIDA.Id = 11;
            this.btn_SALIDA.ImageIndex = 14;
            this.btn_SALIDA.Name = "btn_SALIDA";
            this.btn_SALIDA.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_exit
            // 
            this.btn_exit.Caption = "Salir";
            this.btn_exit.Id = 15;
            this.btn_exit.ImageIndex = 40;
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_exit_ItemClick);
            // 
            // btn_BusquedaGlobal
            // 
            this.btn_BusquedaGlobal.Caption = "Buscar Despacho";
            this.btn_BusquedaGlobal.Id = 16;
            this.btn_BusquedaGlobal.ImageIndex = 9;
            this.btn_BusquedaGlobal.Name = "btn_BusquedaGlobal";
            this.btn_BusquedaGlobal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_Despachos
            // 
            this.btn_Despachos.Caption = "Despachos (Manual)";
            this.btn_Despachos.Id = 17;
            this.btn_Despachos.ImageIndex = 38;
            this.btn_Despachos.Name = "btn_Despachos";
            this.btn_Despachos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_InstalarComponentes
            // 
            this.btn_InstalarComponentes.Caption = "Instalar Componentes";
            this.btn_InstalarComponentes.Id = 19;
            this.btn_InstalarComponentes.ImageIndex = 20;
            this.btn_InstalarComponentes.Name = "btn_InstalarComponentes";
            this.btn_InstalarComponentes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_ctit
            // 
            this.btn_ctit.Caption = "Catalogos";
            this.btn_ctit.Id = 22;
            this.btn_ctit.ImageIndex = 29;
            this.btn_ctit.Name = "btn_ctit";
            this.btn_ctit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_GestionarStock
            // 
            this.btn_GestionarStock.Caption = "Stock";
            this.btn_GestionarStock.Id = 23;
            this.btn_GestionarStock.ImageIndex = 30;
            this.btn_GestionarStock.Name = "btn_GestionarStock";
            this.btn_GestionarStock.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_backup
            // 
            this.btn_backup.Caption = "Crear Copia de Seguridad";
            this.btn_backup.Id = 24;
            this.btn_backup.ImageIndex = 31;
            this.btn_backup.Name = "btn_backup";
            this.btn_backup.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_Ida4
            // 
            this.btn_Ida4.Caption = "IDA4";
            this.btn_Ida4.Id = 25;
            this.btn_Ida4.ImageIndex = 32;
            this.btn_Ida4.Name = "btn_Ida4";
            this.btn_Ida4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_anexos
            // 
            this.btn_anexos.Caption = "Procesar articulos seleccionados";
            this.btn_anexos.Id = 26;
            this.btn_anexos.ImageIndex = 43;
            this.btn_anexos.Name = "btn_anexos";
            this.btn_anexos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_anexos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_anexos_ItemClick);
            // 
            // btn_configuracion
            // 
            this.btn_configuracion.Caption = "Configuración";
            this.btn_configuracion.Id = 27;
            this.btn_configuracion.ImageIndex = 34;
            this.btn_configuracion.Name = "btn_configuracion";
            this.btn_configuracion.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_generarOperacion
            // 
            this.btn_generarOperacion.Caption = "Generar operación";
            this.btn_generarOperacion.Id = 32;
            this.btn_generarOperacion.ImageIndex = 1;
            this.btn_generarOperacion.Name = "btn_generarOperacion";
            this.btn_generarOperacion.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.ribbonPageGroup9,
            this.ribbonPageGroup3,
            this.ribbonPageGroup6});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Menu";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.AllowTextClipping = false;
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "                    Catalogos disponibles                                      ";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_EXPORTAR);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Exportar a Excel";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.AllowTextClipping = false;
            this.ribbonPageGroup9.ItemLinks.Add(this.btn_anexos);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Opciones";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btn_exit);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Acceso";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Ver los articulos seleccionados";
            this.barButtonItem2.Id = 33;
            this.barButtonItem2.ImageIndex = 44;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Destildar todos los articulos seleccionados";
            this.barButtonItem3.Id = 34;
            this.barButtonItem3.ImageIndex = 17;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // frmGenerarOperacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1196, 647);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdBuscar);
            this.Controls.Add(this.cboCatalogos);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.gridControlArticulos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmGenerarOperacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generar una nueva operación";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGenerarOperacion_FormClosing);
            this.Load += new System.EventHandler(this.frmGenerarOperacion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGenerarOperacion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cboCatalogos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdBuscar;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.GridControl gridControlArticulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewArticulos;
        private DevExpress.XtraEditors.ComboBoxEdit cboCatalogos;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem btn_PRORROGA;
        private DevExpress.XtraBars.BarButtonItem btn_EXPORTAR;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btn_ConsultaDetallada;
        private DevExpress.XtraBars.BarButtonItem btn_SALIDA;
        private DevExpress.XtraBars.BarButtonItem btn_exit;
        private DevExpress.XtraBars.BarButtonItem btn_BusquedaGlobal;
        private DevExpress.XtraBars.BarButtonItem btn_Despachos;
        private DevExpress.XtraBars.BarButtonItem btn_InstalarComponentes;
        private DevExpress.XtraBars.BarButtonItem btn_ctit;
        private DevExpress.XtraBars.BarButtonItem btn_GestionarStock;
        private DevExpress.XtraBars.BarButtonItem btn_backup;
        private DevExpress.XtraBars.BarButtonItem btn_Ida4;
        private DevExpress.XtraBars.BarButtonItem btn_anexos;
        private DevExpress.XtraBars.BarButtonItem btn_configuracion;
        private DevExpress.XtraBars.BarButtonItem btn_generarOperacion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
    }
}
