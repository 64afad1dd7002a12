using System.Drawing;
using DevExpress.XtraEditors;

namespace Brarovo.Framework.UI.Common
{
    public enum ActiveButtonType
    {
        Apply,
        Refresh,
        Normal,
        Defult,

        /// <summary>A button that acts on the controls it is bound to.</summary>
        Control
    }

    /// <summary>A button that shows, in bold, that the data it loads no longer fits the filters the user changed.</summary>
    public class ActiveButton : SimpleButton
    {
        /// <summary>An editor whose changes make the data stale.</summary>
        public class SubscribedControlWrap
        {
        }

        public SubscribedControlWrap[] SubscribedControls { get; set; }

        public ActiveButtonType Type { get; set; }

        public bool IsChanged { get; private set; }

        /// <summary>Marks the data as stale.</summary>
        public void Changed()
        {
            IsChanged = true;
            Font = new Font(Font, FontStyle.Bold);
        }

        /// <summary>Marks the data as fresh.</summary>
        public void NoChanged()
        {
            IsChanged = false;
            Font = new Font(Font, FontStyle.Regular);
        }
    }
}
