/*
 * Adds the parameterless SetWantToBeInFront request to the SiIZPositionItem contract.
 */
namespace FenraNo.Position
{
    public interface SiIZPositionSingleItem : SiIZPositionItem
    {
        void SetWantToBeInFront();
    }
}
