using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Brarovo.UI
{
    /// <summary>
    /// Reads the table layouts of the designers' resources on Mono, whose own converter makes settings that a
    /// TableLayoutPanel refuses; the settings are built as the .NET Framework builds them.
    /// </summary>
    public sealed class MonoTableLayoutSettingsConverter : TypeConverter
    {
        private static readonly TypeConverter Original = new TableLayoutSettingsTypeConverter();

        private static readonly ConstructorInfo SerializationConstructor = typeof(TableLayoutSettings).GetConstructor(
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerializationInfo), typeof(StreamingContext) }, null);

        [ThreadStatic]
        private static bool converting;

        public static void Register()
        {
            if (Type.GetType("Mono.Runtime") != null && SerializationConstructor != null)
            {
                TypeDescriptor.AddAttributes(typeof(TableLayoutSettings), new TypeConverterAttribute(typeof(MonoTableLayoutSettingsConverter)));
            }
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return Original.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The settings' own constructor converts the text again: that inner call takes Mono's converter.
            var xml = value as string;
            if (converting || xml == null)
            {
                return Original.ConvertFrom(context, culture, value);
            }
            converting = true;
            try
            {
                var info = new SerializationInfo(typeof(TableLayoutSettings), new FormatterConverter());
                info.AddValue("SerializedString", xml);
                return SerializationConstructor.Invoke(new object[] { info, new StreamingContext(StreamingContextStates.All) });
            }
            finally
            {
                converting = false;
            }
        }
    }
}
