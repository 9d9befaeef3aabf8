/*
 * Drop target contract that answers whether given drag data can be dropped.
 */
namespace FenraNo.DragDrop
{
    public interface SiIDragDropTarget
    {
        bool CanDrop(object dragData);
    }
}
