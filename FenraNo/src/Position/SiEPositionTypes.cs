using System.Windows;

namespace FenraNo.Position
{
    /// <summary>A position element type.</summary>
    public enum SiEPositionTypes
    {
        /// <summary>Position value, X or Y</summary>
        Value,

        /// <summary>Left position.</summary>
        Left,

        /// <summary>Automatic left or right position.</summary>
        HorizontalAuto,

        /// <summary>Right position.</summary>
        Right,

        /// <summary>Top position.</summary>
        Top,

        /// <summary>Automatic top or bottom position.</summary>
        VerticalAuto,

        /// <summary>Bottom position.</summary>
        Bottom,

    } // enumeration SiEPositionTypes
} // namespace FenraNo.Position
