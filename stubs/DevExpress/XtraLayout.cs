// Stand-in for DevExpress.XtraLayout: a LayoutControl places its items' controls and captions where the items'
// locations and sizes put them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { AutoSize }

    public enum SizeConstraintsType { Custom }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControlOptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public bool TextVisible { get; set; } = true;

        public Size TextSize { get; set; }

        public int TextToControlDistance { get; set; } = 5;

        public TextAlignModeItem TextAlignMode { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public bool AllowHotTrack { get; set; }

        public Utils.Padding Padding { get; set; } = new Utils.Padding(2, 2, 2, 2);

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        internal Label CaptionLabel { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private bool contentVisible = true;

        public Control Control { get; set; }

        public bool FillControlToClientArea { get; set; } = true;

        public Locations TextLocation { get; set; }

        public bool ContentVisible
        {
            get => contentVisible;
            set
            {
                contentVisible = value;
                if (Control != null)
                {
                    Control.Visible = value;
                }
            }
        }
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
        private bool contentVisible = true;

        public bool ContentVisible
        {
            get => contentVisible;
            set
            {
                contentVisible = value;
                if (CaptionLabel != null)
                {
                    CaptionLabel.Visible = value;
                }
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible { get; set; } = true;

        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        public LayoutControlGroup Root { get; set; }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();

        public bool AllowCustomization { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ArrangeItems();
        }

        /// <summary>
        /// Items are placed only when EndInit or this method is called. Resizing the control or
        /// changing an item afterwards does not move anything here, unlike DevExpress, which lays
        /// the items out again when the control resizes.
        /// </summary>
        public void ArrangeItems()
        {
            if (Root == null)
            {
                return;
            }
            var indent = Root.GroupBordersVisible || Root.EnableIndentsWithoutBorders == DefaultBoolean.True ? 10 : 2;
            foreach (var item in Root.Items.Where(i => !(i is EmptySpaceItem)))
            {
                // Only the direct items of Root are placed, and each keeps its stored Location and
                // Size. The caption always sits at the item's left, whatever TextLocation says.
                // MinSize, MaxSize, TextAlignMode and nested groups are ignored, whereas
                // DevExpress computes positions over the whole group tree and honours these
                // settings.
                var bounds = new Rectangle(item.Location.X + indent, item.Location.Y + indent, item.Size.Width, item.Size.Height);
                var textWidth = 0;
                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                {
                    if (item.CaptionLabel == null)
                    {
                        item.CaptionLabel = new Label { AutoSize = false, BackColor = Color.Transparent };
                        Controls.Add(item.CaptionLabel);
                    }
                    item.CaptionLabel.Text = item.Text;
                    item.AppearanceItemCaption.ApplyTo(item.CaptionLabel);
                    item.CaptionLabel.TextAlign = item.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Far
                        ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                    textWidth = item is LayoutControlItem ? item.TextSize.Width : bounds.Width;
                    item.CaptionLabel.Bounds = new Rectangle(bounds.X, bounds.Y, textWidth, bounds.Height);
                    var label = item as SimpleLabelItem;
                    if (label != null)
                    {
                        item.CaptionLabel.Visible = label.ContentVisible;
                    }
                    textWidth += item.TextToControlDistance;
                }
                var controlItem = item as LayoutControlItem;
                if (controlItem != null && controlItem.Control != null)
                {
                    controlItem.Control.Bounds = new Rectangle(bounds.X + textWidth + item.Padding.Left, bounds.Y + item.Padding.Top,
                        bounds.Width - textWidth - item.Padding.Left - item.Padding.Right, bounds.Height - item.Padding.Top - item.Padding.Bottom);
                }
            }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    // Left, right, top, bottom (unlike the Windows Forms Padding).
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }

        public int Right { get; }

        public int Top { get; }

        public int Bottom { get; }
    }
}
