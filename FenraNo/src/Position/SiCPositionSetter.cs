using System;
using System.Windows;
using System.Windows.Media;

namespace FenraNo.Position
{
    /// <summary>
    /// Moves an element, through a TranslateTransform, so that its origin lies on the anchor's
    /// point. A coordinate that is not a number (an unresolved Left/Right/Auto) leaves that axis.
    /// </summary>
    public class SiCPositionSetter : SiIPositionSetter
    {
        private readonly DependencyObject _element;

        public SiCPositionSetter(DependencyObject element)
        {
            _element = element;
        }

        public void SetPosition(Point point, SiEPositionUnit xPositionUnit, SiEPositionUnit yPositionUnit, Rect bounds, GeneralTransform transform)
        {
            UIElement element = _element as UIElement;
            if (element == null || bounds.IsEmpty)
                return;
            // the anchor point in the anchor element's coordinates, then in the element's
            double x = xPositionUnit == SiEPositionUnit.Relative ? bounds.Left + point.X * bounds.Width : bounds.Left + point.X;
            double y = yPositionUnit == SiEPositionUnit.Relative ? bounds.Top + point.Y * bounds.Height : bounds.Top + point.Y;
            bool moveX = !double.IsNaN(x) && !double.IsInfinity(x);
            bool moveY = !double.IsNaN(y) && !double.IsInfinity(y);
            Point target = transform.Transform(new Point(moveX ? x : 0, moveY ? y : 0));
            // half a pixel is close enough, so moving does not start another layout pass
            moveX = moveX && Math.Abs(target.X) > 0.5;
            moveY = moveY && Math.Abs(target.Y) > 0.5;
            if (!moveX && !moveY)
                return;
            TranslateTransform translate = element.RenderTransform as TranslateTransform;
            if (translate == null || translate.IsFrozen)
            {
                translate = translate == null ? new TranslateTransform() : translate.Clone();
                element.RenderTransform = translate;
            }
            if (moveX)
                translate.X += target.X;
            if (moveY)
                translate.Y += target.Y;
        }
    }
}
