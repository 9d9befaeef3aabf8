/*
 * Key contract: IsMatch tests against a pattern key with a compareExact flag; markup converts
 * through SiCPositionKeyConverter.
 */
using System.ComponentModel;

namespace FenraNo.Position
{
    [TypeConverter(typeof(SiCPositionKeyConverter))]
    public interface SiIPositionKey
    {
        bool IsMatch(object patternKey, bool compareExact);
    } // interface SiIPositionKey
} // namespace FenraNo.Position
