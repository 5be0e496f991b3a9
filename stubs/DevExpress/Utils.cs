// Stand-in for the DevExpress utility types the forms use: tooltips, formats, image lists and the
// look-and-feel and taskbar components (plain stand-ins: there is no skin or taskbar here).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        public string Format(object value)
        {
            if (value is IFormattable formattable && FormatType != FormatType.None && string.IsNullOrEmpty(FormatString) == false)
            {
                return formattable.ToString(FormatString, null);
            }

            return value?.ToString() ?? "";
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
    }

    public class SuperToolTip
    {
        private static readonly ToolTip Tip = new ToolTip { AutoPopDelay = 20000 };

        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        /// <summary>
        /// Shows the tip's items, a line each, as control's tooltip.
        /// </summary>
        public static void Attach(Control control, SuperToolTip tip)
        {
            Tip.SetToolTip(control, tip?.ToString());
        }

        public override string ToString()
        {
            // Items become plain lines: a title gets no styling and a separator gives an empty
            // line, unlike DevExpress, which draws a styled title and a divider.
            return string.Join(Environment.NewLine, Items.Select(i => (i as ToolTipItem)?.Text ?? ""));
        }
    }

    /// <summary>
    /// The designer's serialized image strip; a placeholder here.
    /// </summary>
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Stream stream)
        {
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList _list = new ImageList();

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Nothing is read from the streamer, so the designer's images never load, unlike
        /// DevExpress, which fills the collection from it.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageList.ImageCollection Images => _list.Images;

        public void InsertGalleryImage(string name, string path, Image image, int index)
        {
            // The path and index are ignored and the image is appended, unlike DevExpress, which
            // inserts it at the given index.
            _list.Images.Add(name, image);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Utils.Taskbar.Core
{
    public enum TaskbarButtonProgressMode
    {
        NoProgress,
        Normal
    }
}

namespace DevExpress.Utils.Taskbar
{
    /// <summary>
    /// Plain stand-in: there is no taskbar button to show progress on.
    /// </summary>
    public class TaskbarAssistant : Component
    {
        public Control ParentControl { get; set; }
        public Core.TaskbarButtonProgressMode ProgressMode { get; set; }
        public long ProgressCurrentValue { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class LookAndFeelSettings
    {
        public string SkinName { get; set; }
    }

    /// <summary>
    /// Plain stand-in: the forms keep the Windows Forms look.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public bool EnableBonusSkins { get; set; }
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
    }
}

namespace DevExpress.Images
{
    /// <summary>
    /// Plain stand-in for the gallery: every image is a blank placeholder.
    /// </summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        public Image GetImage(string path)
        {
            return new Bitmap(16, 16);
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}

namespace DevExpress.XtraPrinting
{
    public enum XlsxExportMode
    {
        SingleFile,
        SingleFilePageByPage,
        DifferentFiles
    }

    public class XlsxExportOptions
    {
        public XlsxExportMode ExportMode { get; set; }
        public string SheetName { get; set; }
    }
}
