/*
 * Button that marks pending changes by turning its font bold. Changed and NoChanged switch
 * IsChanged and the font together.
 */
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

        Control
    }

    public class ActiveButton : SimpleButton
    {
        public class SubscribedControlWrap
        {
        }

        public SubscribedControlWrap[] SubscribedControls { get; set; }

        public ActiveButtonType Type { get; set; }

        public bool IsChanged { get; private set; }

        public void Changed()
        {
            IsChanged = true;
            // new Font(Font, style) replaces the whole style, so any italic or underline is
            // dropped.
            Font = new Font(Font, FontStyle.Bold);
        }

        public void NoChanged()
        {
            IsChanged = false;
            Font = new Font(Font, FontStyle.Regular);
        }
    }
}
