// Stand-in for DevExpress.Utils and DevExpress.Data: enums, appearance and format settings, the fields of the records
// that the grid and the tree show.
using System;
using System.ComponentModel;
using System.Globalization;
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

        /// <summary>
        /// Setting BorderColor or BackColor2 here leaves Options.UseBorderColor and
        /// Options.UseBackColor as they were. DevExpress turns on the matching Use option when an
        /// appearance property is assigned.
        /// </summary>
        public Color BorderColor { get; set; }

        public Color BackColor2 { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        /// <summary>
        /// Setting an option in this TextOptions leaves Options.UseTextOptions off. DevExpress
        /// turns it on when a text option is assigned.
        /// </summary>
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

    // A field name may be a path of properties (A.B); an empty one is the record itself.
    internal static class RecordFields
    {
        public static object GetValue(object record, string fieldName)
        {
            var value = record;
            foreach (var part in (fieldName ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (value == null)
                {
                    return null;
                }
                var property = TypeDescriptor.GetProperties(value)[part];
                value = property == null ? null : property.GetValue(value);
            }
            return value;
        }

        // A value of another type is converted to the field's; one that does not convert is dropped.
        public static void SetValue(object record, string fieldName, object value)
        {
            var dot = fieldName.LastIndexOf('.');
            var owner = dot < 0 ? record : GetValue(record, fieldName.Substring(0, dot));
            var property = owner == null ? null : TypeDescriptor.GetProperties(owner)[fieldName.Substring(dot + 1)];
            if (property == null || property.IsReadOnly)
            {
                return;
            }
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value == null || type.IsInstanceOfType(value))
            {
                property.SetValue(owner, value);
                return;
            }
            var text = value as string;
            var converter = TypeDescriptor.GetConverter(type);
            if (text != null && converter.IsValid(text))
            {
                property.SetValue(owner, converter.ConvertFromString(null, CultureInfo.CurrentCulture, text));
            }
            else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
            {
                property.SetValue(owner, Convert.ChangeType(value, type, CultureInfo.CurrentCulture));
            }
        }

        public static int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            var comparable = x as IComparable;
            if (comparable != null && x.GetType() == y.GetType())
            {
                return comparable.CompareTo(y);
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}

namespace DevExpress.XtraPrinting
{
    public interface IPrintable
    {
    }
}
