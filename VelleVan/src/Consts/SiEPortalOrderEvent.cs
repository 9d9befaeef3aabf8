/*
 * Portal order events with fixed values. ePOE_None at -1 sits below the events, which start at 0.
 */
namespace VelleVan.Consts
{
    public enum SiEPortalOrderEvent
    {
        ePOE_None = -1,
        ePOE_OrderCreated = 0,
        ePOE_OrderFailed = 1,
        ePOE_LoginCompleted = 2,
        ePOE_AddedToCart = 3, 
    }
}
