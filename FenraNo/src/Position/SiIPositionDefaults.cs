/*
 * Supplies a default double per position type; the ref unit parameter lets the implementer
 * overwrite the unit.
 */
using System.ComponentModel;
using System.Windows.Markup;

namespace FenraNo.Position
{
    [TypeConverter(typeof(SiCPositionDefaultsConverter))]
	public interface SiIPositionDefaults
	{
        double GetPositionDefault(SiEPositionTypes type, ref SiEPositionUnit positionUnit);
}
}
