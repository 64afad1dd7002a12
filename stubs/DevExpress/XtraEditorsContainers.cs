// Stand-in for the container controls of DevExpress.XtraEditors: a group box with a caption (GroupControl) and a
// split container whose two panels may be shown side by side or one above the other (SplitContainerControl).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// SplitFixedPanel has no Panel2 here, unlike DevExpress, where the second panel may also be
    /// the fixed one.
    /// </summary>
    public enum SplitFixedPanel { None, Panel1 }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Nothing in this stub reads these two appearances, so their colours and fonts leave the
        /// box and its caption unchanged, unlike DevExpress, which paints with them.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Lays out its docked contents in the bounds its layout item gave it while its layout was held.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int splitterPosition = -1;
        private SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            FixedPanel = SplitFixedPanel.Panel1;
            SplitterMoved += (s, e) => splitterPosition = SplitterDistance;
        }

        public bool Horizontal
        {
            get
            {
                return Orientation == Orientation.Vertical;
            }
            set
            {
                Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplySplitterPosition();
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get
            {
                return (SplitFixedPanel)(int)base.FixedPanel;
            }
            set
            {
                base.FixedPanel = (FixedPanel)(int)value;
            }
        }

        public int SplitterPosition
        {
            get
            {
                return splitterPosition < 0 ? SplitterDistance : splitterPosition;
            }
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get
            {
                return panelVisibility;
            }
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public new void BeginInit()
        {
        }

        public new void EndInit()
        {
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            var length = Orientation == Orientation.Vertical ? Width : Height;
            if (splitterPosition >= Panel1MinSize && splitterPosition <= length - Panel2MinSize - SplitterWidth)
            {
                SplitterDistance = splitterPosition;
            }
        }
    }
}
