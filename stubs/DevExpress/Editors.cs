// Stand-in for the DevExpress WinForms controls, built on Windows Forms: SimpleButton (a Button) and
// ComboBoxEdit (a ComboBox) with the Properties object the designers fill.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public enum FindMode { Default, Always, FindClick }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A Button with the DevExpress appearance and image properties (kept as given).</summary>
    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly SimpleButtonImageOptions imageOptions = new SimpleButtonImageOptions();

        public AppearanceObject Appearance { get { return appearance; } }
        public SimpleButtonImageOptions ImageOptions { get { return imageOptions; } }
        public ImageLocation ImageLocation { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (appearance.BackColor != Color.Empty) BackColor = appearance.BackColor;
            if (appearance.ForeColor != Color.Empty) ForeColor = appearance.ForeColor;
            if (appearance.Font != null) Font = appearance.Font;
            if (imageOptions.Image != null && Image == null) Image = imageOptions.Image;
        }
    }

    /// <summary>
    /// A ComboBox whose list is filled through Properties.Items. SelectedIndex, SelectedText and Text
    /// behave as the ComboBox's; EditValue and SelectedItem are the chosen item, or the typed text.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get { return properties; } }

        /// <summary>As DevExpress's: the edit value, so text typed in the box (or set through SelectedText) is the selected item too.</summary>
        public new object SelectedItem { get { return EditValue; } set { base.SelectedItem = value; } }

        public object EditValue
        {
            get
            {
                if (base.SelectedItem != null) return base.SelectedItem;
                return string.IsNullOrEmpty(Text) ? null : Text;
            }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else Text = value == null ? "" : value.ToString();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AppearanceObject a = properties.Appearance;
            if (a.BackColor != Color.Empty) BackColor = a.BackColor;
            if (a.ForeColor != Color.Empty) ForeColor = a.ForeColor;
            if (a.Font != null) Font = a.Font;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Plus, Minus, Delete, OK, Undo, Redo, Search, Clear, DropDown }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>The items of a ComboBoxEdit: the list of the ComboBox itself.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox owner;

        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }

        public int Count { get { return owner.Items.Count; } }
        public object this[int index] { get { return owner.Items[index]; } }
        public int Add(object item) { return owner.Items.Add(item); }
        public void AddRange(object[] items) { owner.Items.AddRange(items); }
        public void Clear() { owner.Items.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : ISupportInitialize
    {
        private readonly ComboBoxItemCollection items;
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private readonly AppearanceObject appearance = new AppearanceObject();

        internal RepositoryItemComboBox(ComboBox owner) { items = new ComboBoxItemCollection(owner); }

        public ComboBoxItemCollection Items { get { return items; } }
        public EditorButtonCollection Buttons { get { return buttons; } }
        public AppearanceObject Appearance { get { return appearance; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
