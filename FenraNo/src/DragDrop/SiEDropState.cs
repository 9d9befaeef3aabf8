/*
 * CanDrop is 1 and CannotDrop is 2, so default(SiEDropState) is zero.
 */
namespace FenraNo.DragDrop
{
    public enum SiEDropState
    {
        CanDrop = 1,
        CannotDrop
    }
}
