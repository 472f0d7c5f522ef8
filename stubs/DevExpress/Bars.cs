// Stand-in for the DevExpress WinForms controls, built on Windows Forms: the ribbon is a panel docked
// at the top showing its pages as tabs and each group of the selected page as a tool strip of buttons,
// with the group's caption beneath; clicking a button raises the BarItem's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// DevExpress's ItemClickEventArgs carries the clicked Item and Link; this stub's carries
    /// nothing, so a handler that reads e.Item cannot run against it.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    /// <summary>A command shown by the ribbon wherever a group links it.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        internal readonly List<ToolStripButton> Buttons = new List<ToolStripButton>();

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; foreach (ToolStripButton b in Buttons) b.Text = caption; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; foreach (ToolStripButton b in Buttons) b.Enabled = value; }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ImageIndex is stored but never drawn: the stub's buttons show only their caption,
        /// whereas DevExpress draws the image from the ribbon's Images.
        /// </summary>
        public int ImageIndex { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        internal RibbonControl Ribbon { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick as a click on the item does (nothing while disabled).</summary>
        internal void PerformClick()
        {
            if (!enabled) return;
            ItemClickEventHandler handler = ItemClick;
            if (handler != null) handler((object)Ribbon ?? this, new ItemClickEventArgs());
        }

        public override string ToString() { return caption; }
    }

    public class BarButtonItem : BarItem { }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// DevExpress's RibbonItemStyles has more values than these two; RibbonStyle is kept but never
    /// changes how a button is laid out in this stub.
    /// </summary>
    public enum RibbonItemStyles { Large, All }

    /// <summary>
    /// Only Hidden exists here, and the stub has no quick access toolbar at all, whatever the
    /// value.
    /// </summary>
    public enum RibbonQuickAccessToolbarLocation { Hidden }

    /// <summary>A list that tells its ribbon when it changes.</summary>
    public class RibbonList<T> : List<T>
    {
        private readonly Action<T> added;
        internal RibbonList(Action<T> added) { this.added = added; }
        public new void Add(T item) { base.Add(item); added(item); }
        public new void AddRange(IEnumerable<T> items) { foreach (T item in items) Add(item); }
    }

    public class RibbonPageGroupItemLinkCollection : RibbonList<BarItem>
    {
        internal RibbonPageGroupItemLinkCollection(Action<BarItem> added) : base(added) { }
    }

    public class RibbonPageGroup : Component
    {
        private readonly RibbonPageGroupItemLinkCollection itemLinks;
        private string text = "";

        public RibbonPageGroup() { itemLinks = new RibbonPageGroupItemLinkCollection(i => Changed()); }

        public RibbonPageGroupItemLinkCollection ItemLinks { get { return itemLinks; } }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool AllowTextClipping { get; set; } = true;
        internal RibbonPage Page { get; set; }

        private void Changed() { if (Page != null) Page.Changed(); }
    }

    public class RibbonPage : Component
    {
        private readonly RibbonList<RibbonPageGroup> groups;
        private string text = "";

        public RibbonPage() { groups = new RibbonList<RibbonPageGroup>(g => { g.Page = this; Changed(); }); }

        public RibbonList<RibbonPageGroup> Groups { get { return groups; } }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        internal RibbonControl Ribbon { get; set; }

        internal void Changed() { if (Ribbon != null) Ribbon.Rebuild(); }
    }

    public class RibbonControl : Panel, ISupportInitialize
    {
        private readonly RibbonList<BarItem> items;
        private readonly RibbonList<RibbonPage> pages;
        private readonly BarButtonItem expandCollapseItem = new BarButtonItem();
        private RibbonPage selectedPage;
        private int initCount;

        public RibbonControl()
        {
            items = new RibbonList<BarItem>(i => i.Ribbon = this);
            pages = new RibbonList<RibbonPage>(p => { p.Ribbon = this; Rebuild(); });
            Dock = DockStyle.Top;
            Height = 118;
            BackColor = Color.White;
        }

        public RibbonList<BarItem> Items { get { return items; } }
        public RibbonList<RibbonPage> Pages { get { return pages; } }
        /// <summary>
        /// DevExpress shows this item as the ribbon's minimize button; the stub never places it on
        /// the ribbon.
        /// </summary>
        public BarButtonItem ExpandCollapseItem { get { return expandCollapseItem; } }
        /// <summary>
        /// ApplicationButtonText, Images and MaxItemId are only stored; the stub draws no
        /// application button and no images.
        /// </summary>
        public string ApplicationButtonText { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public RibbonPage SelectedPage
        {
            get { return selectedPage ?? (pages.Count > 0 ? pages[0] : null); }
            set { selectedPage = value; Rebuild(); }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; Rebuild(); }

        /// <summary>Lays out the tabs, the selected page's groups and their buttons again.</summary>
        internal void Rebuild()
        {
            if (initCount > 0) return;
            SuspendLayout();
            List<Control> old = new List<Control>();
            foreach (Control c in Controls) old.Add(c);
            Controls.Clear();
            foreach (Control c in old) c.Dispose();
            foreach (BarItem item in items) item.Buttons.Clear();
            foreach (RibbonPage p in pages) foreach (RibbonPageGroup g in p.Groups) foreach (BarItem i in g.ItemLinks) i.Buttons.Clear();

            FlowLayoutPanel groupsPanel = new FlowLayoutPanel();
            groupsPanel.Dock = DockStyle.Fill;
            groupsPanel.WrapContents = false;
            groupsPanel.BackColor = BackColor;
            Controls.Add(groupsPanel);

            ToolStrip tabs = new ToolStrip();
            tabs.Dock = DockStyle.Top;
            tabs.GripStyle = ToolStripGripStyle.Hidden;
            tabs.CanOverflow = false;
            tabs.RenderMode = ToolStripRenderMode.System;
            foreach (RibbonPage page in pages)
            {
                RibbonPage p = page;
                ToolStripButton tab = new ToolStripButton(p.Text);
                tab.Checked = p == SelectedPage;
                tab.Font = new Font(Font, FontStyle.Bold);
                tab.Click += (s, e) => SelectedPage = p;
                tabs.Items.Add(tab);
            }
            Controls.Add(tabs);

            int groupHeight = Math.Max(40, Height - 28);
            if (SelectedPage != null)
            {
                foreach (RibbonPageGroup group in SelectedPage.Groups)
                    groupsPanel.Controls.Add(MakeGroup(group, groupHeight));
            }
            ResumeLayout(true);
        }

        private Control MakeGroup(RibbonPageGroup group, int height)
        {
            GroupPanel panel = new GroupPanel();
            panel.Margin = new Padding(2, 0, 2, 0);
            panel.Height = height;

            ToolStrip strip = new ToolStrip();
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.CanOverflow = false;
            strip.RenderMode = ToolStripRenderMode.System;
            strip.BackColor = BackColor;
            strip.Font = Font;
            strip.AutoSize = false;
            int width = 0;
            foreach (BarItem link in group.ItemLinks)
            {
                BarItem item = link;
                ToolStripButton button = new ToolStripButton(item.Caption);
                button.Name = item.Name;
                button.Enabled = item.Enabled;
                button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                button.Font = Font;
                button.BackColor = Color.FromArgb(225, 236, 250);
                button.Margin = new Padding(2, 4, 2, 2);
                button.Padding = new Padding(5, 6, 5, 6);
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.Click += (s, e) => item.PerformClick();
                item.Buttons.Add(button);
                strip.Items.Add(button);
            }
            panel.Width = 4000;
            panel.Controls.Add(strip);
            strip.PerformLayout();
            foreach (ToolStripItem i in strip.Items) width = Math.Max(width, i.Bounds.Right + i.Margin.Right + 2);

            Label caption = new Label();
            caption.Text = group.Text;
            caption.Dock = DockStyle.Bottom;
            caption.Height = 18;
            caption.AutoSize = false;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.ForeColor = Color.DimGray;
            panel.Controls.Add(caption);

            int captionWidth = TextWidth(group.Text, caption.Font);
            panel.ScaleWithForm = captionWidth > width;
            panel.Width = Math.Max(width, captionWidth) + 8;
            return panel;
        }

        // Width of a text counting its leading and trailing spaces, which widen a group as they do
        // in the designers (an empty group keeps room for controls laid over the ribbon).
        private static int TextWidth(string text, Font font)
        {
            string trimmed = text.Trim();
            int spaces = text.Length - trimmed.Length;
            int space = TextRenderer.MeasureText("x x", font).Width - TextRenderer.MeasureText("xx", font).Width;
            return (trimmed.Length > 0 ? TextRenderer.MeasureText(trimmed, font).Width : 0) + spaces * Math.Max(space, 1);
        }

        // A group keeps the width measured for its buttons when the form scales its controls; one
        // as wide as its caption scales as the form's own controls do.
        private sealed class GroupPanel : Panel
        {
            internal bool ScaleWithForm;
            protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
            {
                base.ScaleControl(new SizeF(ScaleWithForm ? factor.Width : 1f, factor.Height), specified);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Controls.Count == 0) Rebuild();
        }
    }
}
