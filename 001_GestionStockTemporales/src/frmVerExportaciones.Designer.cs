namespace GestionStockTemporales
{
    partial class frmVerExportaciones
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVerExportaciones));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btn_PRORROGA = new DevExpress.XtraBars.BarButtonItem();
            this.btn_EXPORTAR = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SALIR = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ConsultaDetallada = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SALIDA = new DevExpress.XtraBars.BarButtonItem();
            this.btn_exit = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BusquedaGlobal = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Despachos = new DevExpress.XtraBars.BarButtonItem();
            this.btn_InstalarComponentes = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BusquedaDetallada = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ctit = new DevExpress.XtraBars.BarButtonItem();
            this.btn_backup = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Ida4 = new DevExpress.XtraBars.BarButtonItem();
            this.btn_anexos = new DevExpress.XtraBars.BarButtonItem();
            this.btn_confirmarExportacion = new DevExpress.XtraBars.BarButtonItem();
            this.xpor = new DevExpress.XtraBars.BarButtonItem();
            this.btn_DescargarConCancelaciones = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControExportaciones = new DevExpress.XtraGrid.GridControl();
            this.gridViewExportaciones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_Espere = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControExportaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewExportaciones)).BeginInit();
            this.SuspendLayout();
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
            this.btn_SALIR,
            this.btn_ConsultaDetallada,
            this.btn_SALIDA,
            this.btn_exit,
            this.btn_BusquedaGlobal,
            this.btn_Despachos,
            this.btn_InstalarComponentes,
            this.btn_BusquedaDetallada,
            this.btn_ctit,
            this.btn_backup,
            this.btn_Ida4,
            this.btn_anexos,
            this.btn_confirmarExportacion,
            this.xpor,
            this.btn_DescargarConCancelaciones});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 35;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            this.ribbonControl1.Size = new System.Drawing.Size(789, 118);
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
            // 
            // btn_SALIR
            // 
            this.btn_SALIR.Caption = "SALIR";
            this.btn_SALIR.Id = 9;
            this.btn_SALIR.ImageIndex = 2;
            this.btn_SALIR.Name = "btn_SALIR";
            this.btn_SALIR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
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
            // btn_BusquedaDetallada
            // 
            this.btn_BusquedaDetallada.Caption = "Modulo de Reportes";
            this.btn_BusquedaDetallada.Id = 20;
            this.btn_BusquedaDetallada.ImageIndex = 39;
            this.btn_BusquedaDetallada.Name = "btn_BusquedaDetallada";
            this.btn_BusquedaDetallada.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_ctit
            // 
            this.btn_ctit.Caption = "Catalogos";
            this.btn_ctit.Id = 22;
            this.btn_ctit.ImageIndex = 29;
            this.btn_ctit.Name = "btn_ctit";
            this.btn_ctit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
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
            this.btn_anexos.Caption = "Anexos";
            this.btn_anexos.Id = 26;
            this.btn_anexos.ImageIndex = 33;
            this.btn_anexos.Name = "btn_anexos";
            this.btn_anexos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_confirmarExportacion
            // 
            this.btn_confirmarExportacion.Caption = "Confirmar ";
            this.btn_confirmarExportacion.Id = 32;
            this.btn_confirmarExportacion.ImageIndex = 1;
            this.btn_confirmarExportacion.Name = "btn_confirmarExportacion";
            this.btn_confirmarExportacion.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_confirmarExportacion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_confirmarExportacion_ItemClick);
            // 
            // xpor
            // 
            this.xpor.Caption = "Exportar en Excel";
            this.xpor.Id = 33;
            this.xpor.ImageIndex = 37;
            this.xpor.Name = "xpor";
            this.xpor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.xpor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.xpor_ItemClick);
            // 
            // btn_DescargarConCancelaciones
            // 
            this.btn_DescargarConCancelaciones.Caption = "Descargar utilizando cancelaciones Maria";
            this.btn_DescargarConCancelaciones.Id = 34;
            this.btn_DescargarConCancelaciones.ImageIndex = 36;
            this.btn_DescargarConCancelaciones.Name = "btn_DescargarConCancelaciones";
            this.btn_DescargarConCancelaciones.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_DescargarConCancelaciones.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_DescargarConCancelaciones_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1,
            this.ribbonPageGroup6});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Opciones";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.btn_confirmarExportacion);
            this.ribbonPageGroup2.ItemLinks.Add(this.btn_DescargarConCancelaciones);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Opciones";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.xpor);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Exportar en formato Excel";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btn_exit);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Acceso";
            // 
            // gridControExportaciones
            // 
            this.gridControExportaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControExportaciones.Location = new System.Drawing.Point(0, 115);
            this.gridControExportaciones.MainView = this.gridViewExportaciones;
            this.gridControExportaciones.Name = "gridControExportaciones";
            this.gridControExportaciones.Size = new System.Drawing.Size(789, 327);
            this.gridControExportaciones.TabIndex = 65;
            this.gridControExportaciones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewExportaciones});
            // 
            // gridViewExportaciones
            // 
            this.gridViewExportaciones.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewExportaciones.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewExportaciones.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridViewExportaciones.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridViewExportaciones.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(59, 133, 195);
            this.gridViewExportaciones.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(38, 109, 189);
            this.gridViewExportaciones.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(59, 139, 206);
            this.gridViewExportaciones.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewExportaciones.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewExportaciones.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewExportaciones.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewExportaciones.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridViewExportaciones.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridViewExportaciones.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewExportaciones.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewExportaciones.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(105, 170, 225);
            this.gridViewExportaciones.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridViewExportaciones.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewExportaciones.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridViewExportaciones.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridViewExportaciones.Appearance.Preview.Options.UseFont = true;
            this.gridViewExportaciones.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridViewExportaciones.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewExportaciones.Appearance.Row.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.Row.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewExportaciones.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewExportaciones.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewExportaciones.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridViewExportaciones.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewExportaciones.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridViewExportaciones.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewExportaciones.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewExportaciones.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewExportaciones.GridControl = this.gridControExportaciones;
            this.gridViewExportaciones.Name = "gridViewExportaciones";
            this.gridViewExportaciones.OptionsFind.AlwaysVisible = true;
            this.gridViewExportaciones.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridViewExportaciones.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewExportaciones.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewExportaciones.DoubleClick += new System.EventHandler(this.gridViewExportaciones_DoubleClick);
            // 
            // lbl_Espere
            // 
            this.lbl_Espere.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Espere.AutoSize = true;
            this.lbl_Espere.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Espere.Location = new System.Drawing.Point(203, 195);
            this.lbl_Espere.Name = "lbl_Espere";
            this.lbl_Espere.Size = new System.Drawing.Size(110, 20);
            this.lbl_Espere.TabIndex = 86;
            this.lbl_Espere.Text = "Procesando....";
            this.lbl_Espere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Espere.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(202, 223);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(384, 23);
            this.progressBar1.TabIndex = 85;
            this.progressBar1.Visible = false;
            // 
            // frmVerExportaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(789, 441);
            this.Controls.Add(this.lbl_Espere);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.gridControExportaciones);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmVerExportaciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ver ultima exportación";
            this.Load += new System.EventHandler(this.frmVerExportaciones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVerExportaciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControExportaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewExportaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem btn_PRORROGA;
        private DevExpress.XtraBars.BarButtonItem btn_EXPORTAR;
        private DevExpress.XtraBars.BarButtonItem btn_SALIR;
        private DevExpress.XtraBars.BarButtonItem btn_ConsultaDetallada;
        private DevExpress.XtraBars.BarButtonItem btn_SALIDA;
        private DevExpress.XtraBars.BarButtonItem btn_exit;
        private DevExpress.XtraBars.BarButtonItem btn_BusquedaGlobal;
        private DevExpress.XtraBars.BarButtonItem btn_Despachos;
        private DevExpress.XtraBars.BarButtonItem btn_InstalarComponentes;
        private DevExpress.XtraBars.BarButtonItem btn_BusquedaDetallada;
        private DevExpress.XtraBars.BarButtonItem btn_ctit;
        private DevExpress.XtraBars.BarButtonItem btn_backup;
        private DevExpress.XtraBars.BarButtonItem btn_Ida4;
        private DevExpress.XtraBars.BarButtonItem btn_anexos;
        private DevExpress.XtraBars.BarButtonItem btn_confirmarExportacion;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraGrid.GridControl gridControExportaciones;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewExportaciones;
        private System.Windows.Forms.Label lbl_Espere;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevExpress.XtraBars.BarButtonItem xpor;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem btn_DescargarConCancelaciones;
    }
}
