using System;
using System.ComponentModel;
using System.Globalization;

namespace FenraNo.Position
{
    /// <summary>
    /// Turns "Left", "Right", "Auto" or a number into an anchor's X: Left is negative infinity,
    /// Right positive infinity, Auto NaN; GetPositionType reads the type back.
    /// </summary>
    public class SiCPositionHorizontalConverter : SiCPositionCoordinateConverter
    {
        public SiCPositionHorizontalConverter()
            : base("Left", "Right")
        {
        }

        public static SiEPositionTypes GetPositionType(double value)
        {
            return GetPositionType(value, SiEPositionTypes.Left, SiEPositionTypes.HorizontalAuto, SiEPositionTypes.Right);
        }
    }

    /// <summary>
    /// Turns "Top", "Bottom", "Auto" or a number into an anchor's Y: Top is negative infinity,
    /// Bottom positive infinity, Auto NaN; GetPositionType reads the type back.
    /// </summary>
    public class SiCPositionVerticalConverter : SiCPositionCoordinateConverter
    {
        public SiCPositionVerticalConverter()
            : base("Top", "Bottom")
        {
        }

        public static SiEPositionTypes GetPositionType(double value)
        {
            return GetPositionType(value, SiEPositionTypes.Top, SiEPositionTypes.VerticalAuto, SiEPositionTypes.Bottom);
        }
    }

    public abstract class SiCPositionCoordinateConverter : SiCPositionTextConverter
    {
        private readonly string _lowName;
        private readonly string _highName;

        protected SiCPositionCoordinateConverter(string lowName, string highName)
        {
            _lowName = lowName;
            _highName = highName;
        }

        protected override object ConvertFromText(string text)
        {
            if (String.Equals(text, _lowName, StringComparison.OrdinalIgnoreCase))
                return double.NegativeInfinity;
            if (String.Equals(text, _highName, StringComparison.OrdinalIgnoreCase))
                return double.PositiveInfinity;
            if (String.Equals(text, "Auto", StringComparison.OrdinalIgnoreCase))
                return double.NaN;
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        protected static SiEPositionTypes GetPositionType(double value, SiEPositionTypes low, SiEPositionTypes auto, SiEPositionTypes high)
        {
            if (double.IsNaN(value))
                return auto;
            if (double.IsNegativeInfinity(value))
                return low;
            return double.IsPositiveInfinity(value) ? high : SiEPositionTypes.Value;
        }
    }

    /// <summary>Base of the converters from the text XAML writes; the text comes trimmed.</summary>
    public abstract class SiCPositionTextConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            return text != null ? ConvertFromText(text.Trim()) : base.ConvertFrom(context, culture, value);
        }

        protected abstract object ConvertFromText(string text);
    }

    /// <summary>Turns a key text into a <see cref="SiCPositionKey"/>.</summary>
    public class SiCPositionKeyConverter : SiCPositionTextConverter
    {
        protected override object ConvertFromText(string text)
        {
            return new SiCPositionKey(text);
        }
    }

    /// <summary>Turns a key text into an anchor for that key.</summary>
    public class SiCPositionAnchorConverter : SiCPositionKeyConverter
    {
        protected override object ConvertFromText(string text)
        {
            return new SiCPositionAnchor((SiIPositionKey)base.ConvertFromText(text));
        }
    }

    /// <summary>
    /// Turns "left,top,right,bottom" (relative numbers) into <see cref="SiCPositionDefaults"/>.
    /// </summary>
    public class SiCPositionDefaultsConverter : SiCPositionTextConverter
    {
        protected override object ConvertFromText(string text)
        {
            string[] parts = text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 4)
                throw new FormatException("Position defaults need four numbers: left,top,right,bottom");
            return new SiCPositionDefaults
            {
                Left = double.Parse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture),
                Top = double.Parse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture),
                Right = double.Parse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture),
                Bottom = double.Parse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture)
            };
        }
    }
}
