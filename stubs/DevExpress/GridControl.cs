// Stand-in for the DevExpress WinForms controls, built on Windows Forms: GridControl is a control that
// hosts a find panel, a DataGridView and a footer, shown and filled by its MainView (a GridView);
// GridColumn describes one column of the view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class ViewRepositoryCollection : List<BaseView> { }

    public class GridControl : Control, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        private BaseView mainView;
        private object dataSource;
        private readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
        private readonly GridLevelTree levelTree = new GridLevelTree();
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Panel FindPanel = new Panel();
        internal readonly TextBox FindBox = new TextBox();
        internal readonly Label Footer = new Label();

        public GridControl()
        {
            Size = new Size(400, 200);
            Grid.Dock = DockStyle.Fill;
            Grid.VirtualMode = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToOrderColumns = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = Color.White;
            Grid.BorderStyle = BorderStyle.FixedSingle;
            Grid.EnableHeadersVisualStyles = false;
            Grid.AutoGenerateColumns = false;

            Label findLabel = new Label();
            findLabel.Text = "Buscar:";
            findLabel.AutoSize = true;
            findLabel.Location = new Point(4, 8);
            FindBox.Location = new Point(56, 4);
            FindBox.Width = 260;
            Button clear = new Button();
            clear.Text = "Limpiar";
            clear.Location = new Point(322, 3);
            clear.Size = new Size(70, 23);
            clear.Click += (s, e) => FindBox.Text = "";
            FindPanel.Height = 30;
            FindPanel.Dock = DockStyle.Top;
            FindPanel.Visible = false;
            FindPanel.Controls.Add(findLabel);
            FindPanel.Controls.Add(FindBox);
            FindPanel.Controls.Add(clear);

            Footer.Dock = DockStyle.Bottom;
            Footer.Height = 20;
            Footer.AutoSize = false;
            Footer.TextAlign = ContentAlignment.MiddleLeft;
            Footer.Visible = false;

            // Docking is laid out from the last control added: the find panel on top, the footer at
            // the bottom, the grid in what is left.
            Controls.Add(Grid);
            Controls.Add(FindPanel);
            Controls.Add(Footer);
        }

        /// <summary>The view that shows the data; setting it also sets the view's GridControl.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!viewCollection.Contains(value)) viewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    value.OnDataSourceChanged();
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }
        public GridLevelTree LevelTree { get { return levelTree; } }

        /// <summary>A list (List&lt;T&gt;, array, IBindingList), a DataTable or DataView, or null.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView != null) mainView.OnDataSourceChanged();
            }
        }

        public void BeginInit() { }
        public void EndInit() { if (mainView != null) mainView.ScheduleSync(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mainView != null) mainView.ScheduleSync();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Always }

    /// <summary>A view of a GridControl: a Component that the designers initialize.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                OnGridControlChanged();
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        protected virtual void OnGridControlChanged() { }
        internal abstract void OnDataSourceChanged();
        internal abstract void ScheduleSync();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }

    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }

    public class GridColumnSummaryItem
    {
        private SummaryItemType summaryType = SummaryItemType.None;
        internal GridColumn Column;

        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; Column.LayoutChanged(false); }
        }

        public string DisplayFormat { get; set; }
    }

    /// <summary>
    /// One column of a GridView, bound to the property or DataTable column named by FieldName. A
    /// column made by hand is hidden until Visible or VisibleIndex says otherwise; columns made
    /// from the data are visible in the order of the data's properties.
    /// </summary>
    public class GridColumn
    {
        private string caption = "";
        private string fieldName = "";
        private FixedStyle fixedStyle;
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly GridColumnSummaryItem summaryItem = new GridColumnSummaryItem();
        internal GridView View;
        // While the column has no view, or its view is being initialized, its wanted position is kept
        // here (-1 hidden, int.MaxValue visible at the end) and applied afterwards.
        internal int PendingIndex = -1;
        internal bool HasPending;

        internal GridColumn() { summaryItem.Column = this; }

        internal int Width { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public GridColumnSummaryItem SummaryItem { get { return summaryItem; } }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; LayoutChanged(true); }
        }

        /// <summary>The header text; the field name shows while no caption is set.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; LayoutChanged(true); }
        }

        internal string GetCaption() { return caption.Length > 0 ? caption : fieldName; }

        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; LayoutChanged(true); }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        /// <summary>
        /// The position among the visible columns, -1 when hidden. Setting it moves the column there
        /// (an index past the last visible column places it last); -1 hides it.
        /// </summary>
        public int VisibleIndex
        {
            get
            {
                if (View == null || View.Initializing) return HasPending ? Math.Min(PendingIndex, int.MaxValue - 1) : -1;
                return View.VisibleColumnList.IndexOf(this);
            }
            set
            {
                if (View == null || View.Initializing) { PendingIndex = value < 0 ? -1 : value; HasPending = true; return; }
                View.MoveColumn(this, value);
            }
        }

        internal void LayoutChanged(bool columns)
        {
            if (View != null) View.ColumnChanged(columns);
        }

        public override string ToString() { return GetCaption(); }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return list[index]; } }

        /// <summary>The column bound to fieldName, or null when there is none.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in list) if (c.FieldName == fieldName) return c;
                return null;
            }
        }

        internal int IndexOf(GridColumn column) { return list.IndexOf(column); }

        internal void Add(GridColumn column)
        {
            if (column == null || list.Contains(column)) return;
            list.Add(column);
            view.Attach(column);
        }

        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
