/*
 * Receives a point with separate X and Y units, plus bounds and a GeneralTransform.
 */
using System.Windows;
using System.Windows.Media;

namespace FenraNo.Position
{
    public interface SiIPositionSetter
    {
        void SetPosition(Point point, SiEPositionUnit xPositionUnit, SiEPositionUnit yPositionUnit, Rect bounds, GeneralTransform transform);
    }
}
