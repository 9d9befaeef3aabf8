/*
 * Dot presenter colour states; Unkown is zero, so it is the default.
 */
namespace FenraNo.DotScrollbar
{
    public enum SiEDotPresenterStates
    {
        Unkown,
        Green,
        Yellow,
        Red,
        Blue,
        Gray,
        White,
        Black
    } // enumeration SiEDotPresenterStates
}
