/*
 * Gives relative fallback values for each position type, and stores an element's defaults in the
 * PositionRelativeDefaults attached property. With no values set, a defaults object spans 0 to 1
 * on both axes: Left and Top give 0, Right and Bottom give 1, and both Auto types give 0.5.
 */
using System.Windows;

namespace FenraNo.Position
{
    /// <summary>
    /// Relative values that stand in for Left, Right, Top and Bottom (Auto: the middle between
    /// them), and the attached property that gives an element its defaults.
    /// </summary>
    public class SiCPositionDefaults : SiIPositionDefaults
    {
        /// <summary>
        /// The default value is null, so GetPositionRelativeDefaults returns null for an element
        /// whose defaults were never set.
        /// </summary>
        public static readonly DependencyProperty PositionRelativeDefaultsProperty =
            DependencyProperty.RegisterAttached("PositionRelativeDefaults", typeof(SiIPositionDefaults), typeof(SiCPositionDefaults),
            new FrameworkPropertyMetadata(null));

        public SiCPositionDefaults()
        {
            Right = 1.0;
            Bottom = 1.0;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }

        public static SiIPositionDefaults GetPositionRelativeDefaults(DependencyObject obj)
        {
            return (SiIPositionDefaults)obj.GetValue(PositionRelativeDefaultsProperty);
        }

        public static void SetPositionRelativeDefaults(DependencyObject obj, SiIPositionDefaults value)
        {
            obj.SetValue(PositionRelativeDefaultsProperty, value);
        }

        public double GetPositionDefault(SiEPositionTypes type, ref SiEPositionUnit positionUnit)
        {
            // The unit is always set to Relative, even for an unhandled type that returns NaN. For
            // example, Left 0.2 and Right 0.6 give HorizontalAuto (0.2 + 0.6) / 2 = 0.4.
            positionUnit = SiEPositionUnit.Relative;
            switch (type)
            {
                case SiEPositionTypes.Left: return Left;
                case SiEPositionTypes.HorizontalAuto: return (Left + Right) / 2;
                case SiEPositionTypes.Right: return Right;
                case SiEPositionTypes.Top: return Top;
                case SiEPositionTypes.VerticalAuto: return (Top + Bottom) / 2;
                case SiEPositionTypes.Bottom: return Bottom;
                default: return double.NaN;
            }
        }
    }
}
