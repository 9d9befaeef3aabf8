namespace VelleVan.Types
{
    /// <summary>
    /// Win32 RECT: the left/top/right/bottom edges of a rectangle, in pixels.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Win32 window (the target of an HWND); only ever used through a pointer.
    /// </summary>
    public struct HWND__
    {
        public int unused;
    }
}
