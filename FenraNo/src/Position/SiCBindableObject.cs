using System.Windows;

namespace FenraNo.Position
{
    /// <summary>
    /// Base of objects whose properties are dependency properties, so they can be styled and bound.
    /// </summary>
    public class SiCBindableObject : DependencyObject
    {
    }
}
