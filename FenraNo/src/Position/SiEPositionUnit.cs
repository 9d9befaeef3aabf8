namespace FenraNo.Position
{
    /// <summary>A position unit.</summary>
    public enum SiEPositionUnit
    {
        /// <summary>Relative (percentual) position.</summary>
        Relative,

        /// <summary>Absolute position.</summary>
        Absolute
    }
}
