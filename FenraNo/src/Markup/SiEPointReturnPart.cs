namespace FenraNo.Markup
{
    /// <summary>Possible return points in point conversion.</summary>
    public enum SiEPointReturnPart
    {
        /// <summary>Automatically decide how to convert back from control point.</summary>
        Auto,

        /// <summary>Return X and Y points.</summary>
        Point,

        /// <summary>Return X point.</summary>
        X,

        /// <summary>Return Y point.</summary>
        Y
    }
}
