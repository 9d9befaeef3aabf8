namespace FenraNo.Position
{
    /// <summary>
    /// Action taken on a z-positioned item; None leaves it as it is.
    /// </summary>
    public enum SiEZPositionAction
    {
        None,

        /// <summary>The item should be hidden once, normally when clicked.</summary>
        HideTemp,

        /// <summary>The item should be stay hidden all the time for a while, normally when clicked.</summary>
        Hide
    }
}
