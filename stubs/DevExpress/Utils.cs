// Stand-in for DevExpress.Utils and DevExpress.Data: enums, appearance and format settings.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum Locations { Left, Top, Right, Bottom }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Far }

    public enum VertAlignment { Top, Center, Bottom }

    public enum Trimming { Character, EllipsisWord }

    public enum WordWrap { NoWrap }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            var formattable = value as IFormattable;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || formattable == null)
            {
                return value.ToString();
            }
            return FormatString.Contains("{") ? string.Format(FormatString, value) : formattable.ToString(FormatString, null);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }

        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public Trimming Trimming { get; set; }

        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private Font font;

        public event EventHandler Changed;

        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }

        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }

        public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }

        public LinearGradientMode GradientMode { get; set; }

        public Color BorderColor { get; set; }

        public Color BackColor2 { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public void ApplyTo(Control control)
        {
            if (Options.UseBackColor && !backColor.IsEmpty)
            {
                control.BackColor = backColor;
            }
            if (Options.UseForeColor && !foreColor.IsEmpty)
            {
                control.ForeColor = foreColor;
            }
            if (Options.UseFont && font != null)
            {
                control.Font = font;
            }
        }

        public void ApplyTo(DataGridViewCellStyle style)
        {
            if (Options.UseBackColor && !backColor.IsEmpty)
            {
                style.BackColor = backColor;
            }
            if (Options.UseForeColor && !foreColor.IsEmpty)
            {
                style.ForeColor = foreColor;
            }
            if (Options.UseFont && font != null)
            {
                style.Font = font;
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class SuperToolTip
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public enum UnboundColumnType { Bound, Decimal, DateTime, Boolean }
}

namespace DevExpress.XtraPrinting
{
    public interface IPrintable
    {
    }
}
