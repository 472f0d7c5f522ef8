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
    public enum ImageLocation { MiddleCenter, MiddleLeft }

    public enum FindMode { Always }

    /// <summary>A Button with the DevExpress appearance and image properties (kept as given).</summary>
    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }
        public ImageLocation ImageLocation { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (appearance.BackColor != Color.Empty) BackColor = appearance.BackColor;
            if (appearance.ForeColor != Color.Empty) ForeColor = appearance.ForeColor;
            if (appearance.Font != null) Font = appearance.Font;
        }
    }

    /// <summary>
    /// A ComboBox whose list is filled through Properties.Items. SelectedIndex, SelectedText and Text
    /// behave as the ComboBox's; SelectedItem is the chosen item, or the typed text.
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
        public new object SelectedItem
        {
            get
            {
                if (base.SelectedItem != null) return base.SelectedItem;
                return string.IsNullOrEmpty(Text) ? null : Text;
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
    public enum ButtonPredefines { Combo }

    /// <summary>A button of the editor; the ComboBox shows its own drop-down button.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>The items of a ComboBoxEdit: the list of the ComboBox itself.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox owner;

        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }

        public int Add(object item) { return owner.Items.Add(item); }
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
