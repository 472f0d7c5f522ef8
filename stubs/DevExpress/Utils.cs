// Stand-in for the DevExpress WinForms controls, built on Windows Forms: appearances, text options,
// the image collection used by the ribbons, and the summary kinds of the grid footer.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Center, Far }

    /// <summary>Which of an appearance's values are meant to be used (kept as given).</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// Colours and font of one element. A colour left empty and a null font mean "not set"; the grid
    /// applies only what is set.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }

    /// <summary>The serialized images of an ImageCollection; a form's resources may hold none.</summary>
    [Serializable]
    public class ImageCollectionStreamer { }

    /// <summary>The images of an ImageCollection: the forms' resources hold none, so only their names are set.</summary>
    public class ImageCollectionImages
    {
        public void SetKeyName(int index, string name) { }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollectionImages images = new ImageCollectionImages();

        public ImageCollection(IContainer container)
        {
            ImageSize = new Size(16, 16);
            if (container != null) container.Add(this);
        }

        public Size ImageSize { get; set; }
        public ImageCollectionImages Images { get { return images; } }

        /// <summary>Accepts null (no images stored in the resources).</summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Count, None }
}
