// Stand-in for the DevExpress WinForms controls, built on Windows Forms: GridView keeps the columns,
// the rows that pass the find panel (row handles are indexes into those visible rows, in display
// order) and the focused row, and shows them in its GridControl's DataGridView in virtual mode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; Appearance = new AppearanceObject(); }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        /// <summary>When true the row's colours win over those set per cell in RowCellStyle.</summary>
        public bool HighPriority { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle; Column = column; Appearance = new AppearanceObject();
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        /// <summary>
        /// Here the arguments carry only the mouse data. DevExpress's RowCellClickEventArgs also
        /// gives the clicked RowHandle and Column, which this stub does not supply.
        /// </summary>
        internal RowCellClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }

    /// <summary>
    /// Of these appearances only Row, EvenRow, OddRow, FocusedRow, HeaderPanel, Empty, HorzLine and
    /// FooterPanel are read when the grid is drawn. Setting any other one changes nothing on screen
    /// in this stub, while DevExpress paints each of them.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>Options whose change is shown at the view's next refresh.</summary>
    public abstract class ViewOptionsBase
    {
        internal GridView View;
        protected void Changed() { if (View != null) View.ScheduleSync(); }
    }

    public class GridOptionsBehavior : ViewOptionsBase
    {
        private bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
    }

    public class ColumnViewOptionsFind : ViewOptionsBase
    {
        private bool alwaysVisible;
        public bool AlwaysVisible { get { return alwaysVisible; } set { alwaysVisible = value; Changed(); } }
        /// <summary>
        /// FindMode is only stored. Whatever its value, the find box here filters the rows on every
        /// change of its text.
        /// </summary>
        public FindMode FindMode { get; set; }
    }

    public class GridOptionsPrint : ViewOptionsBase
    {
        /// <summary>
        /// AutoWidth is stored and never read, because this stub has no printing.
        /// </summary>
        public bool AutoWidth { get; set; } = true;
    }

    public class GridOptionsView : ViewOptionsBase
    {
        private bool showFooter, columnAutoWidth = true, evenRow, oddRow;
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; Changed(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed(); } }
        public bool EnableAppearanceEvenRow { get { return evenRow; } set { evenRow = value; Changed(); } }
        public bool EnableAppearanceOddRow { get { return oddRow; } set { oddRow = value; Changed(); } }
    }

    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns;
        internal readonly List<GridColumn> VisibleColumnList = new List<GridColumn>();
        private IList source;
        private PropertyDescriptorCollection properties;
        private IBindingList boundList;
        private readonly List<int> rows = new List<int>();
        private int focused = GridControl.InvalidRowHandle;
        private string findText = "";
        private bool findPanelShown;
        private GridColumn sortColumn;
        private bool sortDescending;
        private int initCount;
        private bool syncPending, syncing, hooked, clearingCell;

        public GridView()
        {
            columns = new GridColumnCollection(this);
            OptionsBehavior.View = OptionsFind.View = OptionsPrint.View = OptionsView.View = this;
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridColumnCollection Columns { get { return columns; } }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>
        /// VertScrollVisibility is only stored. The DataGridView keeps its own scroll bar behaviour
        /// whatever the value.
        /// </summary>
        public ScrollVisibility VertScrollVisibility { get; set; }

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellClickEventHandler RowCellClick;
        public event EventHandler DoubleClick;

        internal bool Initializing { get { return initCount > 0; } }

        #region Rows and values

        /// <summary>Number of rows shown (those that pass the find panel).</summary>
        public int RowCount { get { return rows.Count; } }

        /// <summary>The focused row's handle, GridControl.InvalidRowHandle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get { return focused; }
            set
            {
                if (!IsValidRowHandle(value)) return;
                focused = value;
                ShowFocus();
            }
        }

        private bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }

        /// <summary>The bound object of a row (a DataRowView for a DataTable), or null.</summary>
        private object GetRow(int rowHandle)
        {
            IList list = source;
            if (list == null || rowHandle < 0 || rowHandle >= rows.Count) return null;
            int index = rows[rowHandle];
            return index < list.Count ? list[index] : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Property(fieldName);
            return row == null || p == null ? null : p.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>The cell's text as shown: "" for null, dates as short dates, the rest as text.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return DisplayText(GetRowCellValue(rowHandle, column)); }

        /// <summary>Sets the cell of the bound object, converting value to the field's type.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            // DevExpress raises the view's CellValueChanged event after SetRowCellValue. This stub
            // has no such event: the only effects are the redrawn row and, when ShowFooter is set,
            // the refreshed footer.
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Property(fieldName);
            if (row == null || p == null) return;
            p.SetValue(row, ConvertTo(value, p.PropertyType, row is DataRowView));
            IEditableObject editable = row as IEditableObject;
            if (editable != null) editable.EndEdit();
            GridControl gc = GridControl;
            if (gc != null && gc.IsHandleCreated && !gc.InvokeRequired && !syncing && rowHandle < gc.Grid.RowCount)
                gc.Grid.InvalidateRow(rowHandle);
            if (OptionsView.ShowFooter) UpdateFooter();
        }

        /// <summary>Reads the bound list again (rows added or removed) and shows it.</summary>
        private void RefreshData()
        {
            if (GridControl != null && GridControl.DataSource != null && source == null) { OnDataSourceChanged(); return; }
            if (properties == null && source != null) properties = PropertiesOf(source);
            if (columns.Count == 0 && properties != null) AddColumnsFromData();
            ComputeRows(true);
            ScheduleSync();
        }

        #endregion

        #region Find panel, filter, editor

        /// <summary>Shows only the rows where every word of text appears in some visible column.</summary>
        public void ApplyFindFilter(string text)
        {
            findText = text ?? "";
            ComputeRows(true);
            ScheduleSync();
        }

        /// <summary>There are no column filters in this grid; the rows are those of the find panel.</summary>
        public void ClearColumnsFilter()
        {
            ComputeRows(true);
            ScheduleSync();
        }

        private void ShowFindPanel() { findPanelShown = true; ScheduleSync(); }

        /// <summary>Writes a value being edited in the active cell into the bound object.</summary>
        public void PostEditor()
        {
            DataGridView g = UiGrid();
            if (g != null && (g.IsCurrentCellDirty || g.IsCurrentCellInEditMode)) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>Sizes every column to its caption and the text of its rows.</summary>
        public void BestFitColumns()
        {
            GridControl gc = GridControl;
            Font cellFont = Appearance.Row.Font ?? (gc != null ? gc.Grid.Font : Control.DefaultFont);
            Font headerFont = Appearance.HeaderPanel.Font ?? cellFont;
            // Only the first 500 shown rows are measured, and each width is capped at 400 pixels
            // below. DevExpress by default measures every row.
            int sample = Math.Min(rows.Count, 500);
            foreach (GridColumn c in VisibleColumnList)
            {
                int width = TextRenderer.MeasureText(c.GetCaption(), headerFont).Width + 20;
                for (int h = 0; h < sample; h++)
                    width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(h, c), cellFont).Width + 10);
                c.Width = Math.Min(width, 400);
            }
            ScheduleSync();
        }

        /// <summary>Raises DoubleClick as a double-click on a row does.</summary>
        private void PerformDoubleClick()
        {
            EventHandler handler = DoubleClick;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>Writes the visible columns (captions as the header row) and visible rows to an .xlsx file.</summary>
        public void ExportToXlsx(string filePath)
        {
            List<GridColumn> cols = new List<GridColumn>(VisibleColumnList);
            List<string> headers = new List<string>();
            foreach (GridColumn c in cols) headers.Add(c.GetCaption());
            List<object[]> data = new List<object[]>();
            for (int h = 0; h < rows.Count; h++)
            {
                object[] values = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    object v = GetRowCellValue(h, cols[i]);
                    values[i] = v != null && !(v is DBNull) && v.GetType().IsEnum ? v.ToString() : v;
                }
                data.Add(values);
            }
            XlsxWriter.Write(filePath, headers, data, "Sheet1");
        }

        /// <summary>The footer text of a column: its row count shown through DisplayFormat, "" without a summary.</summary>
        internal string GetSummaryText(GridColumn column)
        {
            GridColumnSummaryItem item = column.SummaryItem;
            // Only Count summaries are computed here. Sum, Min, Max, Average and Custom, which
            // DevExpress computes, give empty footer text in this stub.
            if (item.SummaryType != SummaryItemType.Count) return "";
            return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, rows.Count);
        }

        #region Columns and data (internal)

        public override void BeginInit() { initCount++; }

        public override void EndInit()
        {
            if (initCount == 0 || --initCount > 0) return;
            List<GridColumn> pending = new List<GridColumn>();
            foreach (GridColumn c in columns) if (c.HasPending) pending.Add(c);
            // Applied in the order of the wanted positions, so each lands where it was asked to.
            pending.Sort((a, b) => a.PendingIndex != b.PendingIndex ? a.PendingIndex.CompareTo(b.PendingIndex) : columns.IndexOf(a).CompareTo(columns.IndexOf(b)));
            foreach (GridColumn c in pending) { c.HasPending = false; MoveColumn(c, c.PendingIndex); }
            ScheduleSync();
        }

        internal void Attach(GridColumn column)
        {
            column.View = this;
            if (!Initializing && column.HasPending) { column.HasPending = false; MoveColumn(column, column.PendingIndex); }
            ScheduleSync();
        }

        internal void MoveColumn(GridColumn column, int index)
        {
            VisibleColumnList.Remove(column);
            if (index >= 0) VisibleColumnList.Insert(Math.Min(index, VisibleColumnList.Count), column);
            if (findText.Length > 0) ComputeRows(true);
            ScheduleSync();
        }

        internal void ColumnChanged(bool layout)
        {
            if (layout) ScheduleSync();
            else if (OptionsView.ShowFooter) UpdateFooter();
        }

        internal override void OnDataSourceChanged()
        {
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = null;
            object ds = GridControl != null ? GridControl.DataSource : null;
            IListSource listSource = ds as IListSource;
            source = listSource != null ? listSource.GetList() : ds as IList;
            properties = source != null ? PropertiesOf(source) : null;
            boundList = source as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            if (columns.Count == 0 && properties != null) AddColumnsFromData();
            ComputeRows(false);
            ScheduleSync();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) ScheduleSync();
            else RefreshData();
        }

        private void AddColumnsFromData()
        {
            if (properties == null) return;
            foreach (PropertyDescriptor p in properties)
            {
                if (!p.IsBrowsable) continue;
                GridColumn c = new GridColumn();
                c.FieldName = p.Name;
                c.PendingIndex = int.MaxValue;
                c.HasPending = true;
                columns.Add(c);
            }
        }

        private static PropertyDescriptorCollection PropertiesOf(IList list)
        {
            ITypedList typed = list as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            Type element = null;
            if (list.GetType().IsArray) element = list.GetType().GetElementType();
            foreach (Type i in list.GetType().GetInterfaces())
                if (element == null && i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)) element = i.GetGenericArguments()[0];
            if (element != null && element != typeof(object)) return TypeDescriptor.GetProperties(element);
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return null;
        }

        private PropertyDescriptor Property(string fieldName)
        {
            PropertyDescriptorCollection props = properties;
            return props == null || fieldName == null ? null : props.Find(fieldName, false);
        }

        private static object ConvertTo(object value, Type type, bool dataRow)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                if (dataRow) return DBNull.Value;
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value)) return value;
            if (value is string)
            {
                string text = (string)value;
                if (text.Length == 0 && target != typeof(string)) return ConvertTo(null, type, dataRow);
                return TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            }
            if (target.IsEnum) return Enum.ToObject(target, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        internal static string DisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime) return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>Works out the visible rows: the find text's filter, then the sort by a clicked column.</summary>
        private void ComputeRows(bool keepFocus)
        {
            int focusedIndex = keepFocus && IsValidRowHandle(focused) ? rows[focused] : -1;
            rows.Clear();
            IList list = source;
            int count = list != null ? list.Count : 0;
            string[] words = findText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < count; i++)
                if (words.Length == 0 || Matches(list[i], words)) rows.Add(i);
            if (sortColumn != null)
            {
                PropertyDescriptor p = Property(sortColumn.FieldName);
                if (p != null)
                {
                    int sign = sortDescending ? -1 : 1;
                    rows.Sort((a, b) =>
                    {
                        int r = sign * CompareValues(p.GetValue(list[a]), p.GetValue(list[b]));
                        return r != 0 ? r : a.CompareTo(b);
                    });
                }
            }
            int again = focusedIndex >= 0 ? rows.IndexOf(focusedIndex) : -1;
            focused = again >= 0 ? again : (rows.Count > 0 ? 0 : GridControl.InvalidRowHandle);
        }

        private bool Matches(object row, string[] words)
        {
            foreach (string word in words)
            {
                bool found = false;
                foreach (GridColumn c in VisibleColumnList)
                {
                    PropertyDescriptor p = Property(c.FieldName);
                    if (p != null && DisplayText(p.GetValue(row)).IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0) { found = true; break; }
                }
                if (!found) return false;
            }
            return true;
        }

        private static int CompareValues(object a, object b)
        {
            bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
            if (noA || noB) return noA == noB ? 0 : (noA ? -1 : 1);
            IComparable ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(DisplayText(a), DisplayText(b), StringComparison.CurrentCulture);
        }

        #endregion

        #region Showing in the DataGridView

        protected override void OnGridControlChanged()
        {
            GridControl gc = GridControl;
            if (gc == null || hooked) return;
            hooked = true;
            DataGridView g = gc.Grid;
            g.CellValueNeeded += OnCellValueNeeded;
            g.CellValuePushed += OnCellValuePushed;
            g.CellValueChanged += OnCellValueChanged;
            g.CellFormatting += OnCellFormatting;
            g.CurrentCellChanged += (s, e) => { if (!syncing && g.CurrentCell != null) focused = g.CurrentCell.RowIndex; };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.DataError += (s, e) => { e.ThrowException = false; };
            g.ColumnWidthChanged += (s, e) =>
            {
                GridColumn c = e.Column.Tag as GridColumn;
                if (!syncing && c != null && !OptionsView.ColumnAutoWidth) c.Width = e.Column.Width;
            };
            g.ColumnHeaderMouseClick += OnHeaderClick;
            g.CellMouseClick += (s, e) =>
            {
                RowCellClickEventHandler handler = RowCellClick;
                if (handler != null && e.RowIndex >= 0 && e.ColumnIndex >= 0) handler(this, new RowCellClickEventArgs(e));
            };
            g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) PerformDoubleClick(); };
            g.KeyDown += (s, e) => { if (e.Control && e.KeyCode == Keys.F) { ShowFindPanel(); gc.FindBox.Focus(); } };
            gc.FindBox.TextChanged += (s, e) => { if (!syncing) ApplyFindFilter(gc.FindBox.Text); };
        }

        private DataGridView UiGrid()
        {
            GridControl gc = GridControl;
            return gc != null && gc.IsHandleCreated && !gc.InvokeRequired ? gc.Grid : null;
        }

        /// <summary>Asks for the DataGridView to be refreshed once the current event has been handled.</summary>
        internal override void ScheduleSync()
        {
            GridControl gc = GridControl;
            if (gc == null || syncPending || syncing || Initializing || !gc.IsHandleCreated) return;
            syncPending = true;
            try { gc.BeginInvoke(new MethodInvoker(SyncNow)); }
            catch (InvalidOperationException) { syncPending = false; }
        }

        /// <summary>Rebuilds the DataGridView's columns and rows from the view.</summary>
        internal void SyncNow()
        {
            syncPending = false;
            GridControl gc = GridControl;
            if (gc == null || gc.IsDisposed || !gc.IsHandleCreated || Initializing) return;
            DataGridView g = gc.Grid;
            // A value still being edited is kept before the rows are laid out again.
            if (g.IsCurrentCellInEditMode)
            {
                try { g.EndEdit(); } catch (Exception ex) { Debug.WriteLine(ex.Message); }
            }
            syncing = true;
            try
            {
                gc.FindPanel.Visible = OptionsFind.AlwaysVisible || findPanelShown || findText.Length > 0;
                if (gc.FindBox.Text != findText) gc.FindBox.Text = findText;
                ApplyAppearance(gc);
                if (g.ColumnCount > 0) g.RowCount = 0;
                g.Columns.Clear();
                bool autoWidth = OptionsView.ColumnAutoWidth;
                g.AutoSizeColumnsMode = autoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
                int lastFixed = -1;
                foreach (GridColumn c in VisibleColumnList)
                {
                    PropertyDescriptor p = Property(c.FieldName);
                    Type type = p != null ? (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) : typeof(string);
                    DataGridViewColumn dc = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Name = c.FieldName;
                    dc.HeaderText = c.GetCaption();
                    dc.Tag = c;
                    dc.ValueType = type == typeof(bool) ? typeof(bool) : typeof(string);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = !editable || c.OptionsColumn.ReadOnly || p == null || p.IsReadOnly;
                    if (autoWidth) { dc.MinimumWidth = 20; dc.FillWeight = c.Width > 0 ? c.Width : 100; }
                    else dc.Width = c.Width > 0 ? c.Width : 100;
                    g.Columns.Add(dc);
                    if (c == sortColumn) dc.HeaderCell.SortGlyphDirection = sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                    if (c.Fixed == FixedStyle.Left) lastFixed = g.Columns.Count - 1;
                }
                if (lastFixed >= 0 && !autoWidth) g.Columns[lastFixed].Frozen = true;
                if (g.ColumnCount > 0) g.RowCount = rows.Count;
                UpdateFooter();
                ShowFocus();
            }
            finally { syncing = false; }
        }

        private void ShowFocus()
        {
            DataGridView g = UiGrid();
            if (g == null || syncPending || !IsValidRowHandle(focused) || g.ColumnCount == 0 || focused >= g.RowCount) return;
            bool was = syncing;
            syncing = true;
            try { g.CurrentCell = g[g.CurrentCell != null ? g.CurrentCell.ColumnIndex : 0, focused]; }
            catch (Exception ex) { Debug.WriteLine(ex.Message); }
            finally { syncing = was; }
        }

        private void UpdateFooter()
        {
            GridControl gc = GridControl;
            if (gc == null || !gc.IsHandleCreated || gc.InvokeRequired) return;
            gc.Footer.Visible = OptionsView.ShowFooter;
            List<string> parts = new List<string>();
            foreach (GridColumn c in VisibleColumnList)
                if (c.SummaryItem.SummaryType == SummaryItemType.Count) parts.Add(GetSummaryText(c));
            gc.Footer.Text = string.Join("     ", parts.ToArray());
        }

        private void ApplyAppearance(GridControl gc)
        {
            DataGridView g = gc.Grid;
            GridViewAppearances a = Appearance;
            DataGridViewCellStyle s = g.DefaultCellStyle;
            s.BackColor = Pick(OptionsView.EnableAppearanceEvenRow ? a.EvenRow.BackColor : Color.Empty, Pick(a.Row.BackColor, Color.White));
            s.ForeColor = Pick(a.Row.ForeColor, Color.Black);
            s.SelectionBackColor = Pick(a.FocusedRow.BackColor, SystemColors.Highlight);
            s.SelectionForeColor = Pick(a.FocusedRow.ForeColor, SystemColors.HighlightText);
            s.Alignment = Align(a.Row.TextOptions.HAlignment);
            if (a.Row.Font != null) s.Font = a.Row.Font;
            g.AlternatingRowsDefaultCellStyle.BackColor = Pick(OptionsView.EnableAppearanceOddRow ? a.OddRow.BackColor : Color.Empty, s.BackColor);
            DataGridViewCellStyle h = g.ColumnHeadersDefaultCellStyle;
            h.BackColor = Pick(a.HeaderPanel.BackColor, SystemColors.Control);
            h.ForeColor = Pick(a.HeaderPanel.ForeColor, SystemColors.ControlText);
            h.Alignment = Align(a.HeaderPanel.TextOptions.HAlignment);
            g.BackgroundColor = Pick(a.Empty.BackColor, Color.White);
            g.GridColor = Pick(a.HorzLine.BackColor, SystemColors.ControlDark);
            gc.Footer.BackColor = Pick(a.FooterPanel.BackColor, SystemColors.Control);
            gc.Footer.ForeColor = Pick(a.FooterPanel.ForeColor, SystemColors.ControlText);
        }

        private static Color Pick(Color color, Color fallback) { return color != Color.Empty ? color : fallback; }

        private static DataGridViewContentAlignment Align(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView g = (DataGridView)sender;
            if (e.ColumnIndex >= 0 && e.ColumnIndex < g.ColumnCount) e.Value = GridValue(g, e.RowIndex, e.ColumnIndex);
        }

        // What a cell shows: a bool for a check box column, the display text otherwise.
        private object GridValue(DataGridView g, int rowHandle, int columnIndex)
        {
            object v = GetRowCellValue(rowHandle, (GridColumn)g.Columns[columnIndex].Tag);
            if (g.Columns[columnIndex] is DataGridViewCheckBoxColumn) return v is bool && (bool)v;
            return DisplayText(v);
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (clearingCell || syncing) return;
            DataGridView g = (DataGridView)sender;
            GridColumn c = (GridColumn)g.Columns[e.ColumnIndex].Tag;
            try { SetRowCellValue(e.RowIndex, c.FieldName, e.Value); }
            catch (Exception ex) { Debug.WriteLine(ex.Message); }
        }

        // Mono's DataGridView keeps an edited value in the cell instead of pushing it: it is written
        // to the bound object here and the cell is emptied so that it asks CellValueNeeded again.
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (clearingCell || syncing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridView g = (DataGridView)sender;
            DataGridViewCell cell = g.Rows[e.RowIndex].Cells[e.ColumnIndex];
            clearingCell = true;
            try
            {
                object value = cell.Value;
                if (!Equals(value, GridValue(g, e.RowIndex, e.ColumnIndex)))
                    SetRowCellValue(e.RowIndex, ((GridColumn)g.Columns[e.ColumnIndex].Tag).FieldName, value);
                cell.Value = null;
            }
            catch (Exception ex) { Debug.WriteLine(ex.Message); }
            finally { clearingCell = false; }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            RowStyleEventHandler rowStyle = RowStyle;
            RowCellStyleEventHandler cellStyle = RowCellStyle;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || (rowStyle == null && cellStyle == null)) return;
            DataGridView g = (DataGridView)sender;
            GridColumn c = (GridColumn)g.Columns[e.ColumnIndex].Tag;
            try
            {
                RowStyleEventArgs rowArgs = null;
                RowCellStyleEventArgs cellArgs = null;
                if (rowStyle != null) { rowArgs = new RowStyleEventArgs(e.RowIndex); rowStyle(this, rowArgs); }
                if (cellStyle != null) { cellArgs = new RowCellStyleEventArgs(e.RowIndex, c); cellStyle(this, cellArgs); }
                bool rowWins = rowArgs != null && rowArgs.HighPriority;
                if (!rowWins && rowArgs != null) Apply(e.CellStyle, rowArgs.Appearance);
                if (cellArgs != null) Apply(e.CellStyle, cellArgs.Appearance);
                if (rowWins) Apply(e.CellStyle, rowArgs.Appearance);
            }
            catch (Exception ex) { Debug.WriteLine(ex.Message); }
        }

        private static void Apply(DataGridViewCellStyle style, AppearanceObject a)
        {
            if (a.BackColor != Color.Empty) style.BackColor = a.BackColor;
            if (a.ForeColor != Color.Empty) style.ForeColor = a.ForeColor;
            if (a.Font != null) style.Font = a.Font;
        }

        private void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView g = (DataGridView)sender;
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            GridColumn c = (GridColumn)g.Columns[e.ColumnIndex].Tag;
            sortDescending = sortColumn == c && !sortDescending;
            sortColumn = c;
            ComputeRows(true);
            ScheduleSync();
        }

        #endregion
    }
}
