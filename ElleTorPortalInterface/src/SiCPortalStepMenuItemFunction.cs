namespace ElleTorPortalInterface
{
    public enum SiEPortalDownloadAction 
    {
        Start, Stop
    }

    public enum SiEPortalStepMenuAction
    {
        Create, Delete, Update 
    }
        
    public enum SiEPortalStepMenuItemAction
    {
        Add, Update, Delete  
    }

    /// <summary>
    /// The values start at 1000 and each following member adds one. Inserting a member in the
    /// middle renumbers every later one and breaks callers compiled against the old values, so add
    /// new members only at the end.
    /// </summary>
    public enum SiEPortalStepMenuItemFunction
    {
        /// <summary>
        /// Login in workstation
        /// </summary>
        Login = 1000, 
        /// <summary>
        /// Logout from workstation
        /// </summary>
        ChangeUser,
        /// <summary>
        /// NewUser and the following members up to SubmitCart take 1002 to 1008 implicitly.
        /// </summary>
        NewUser,
        CreateOrder,
        ClosePortal,
        CheckRestorationData,
        EnterOrderData,
        AddExtraInformation,
        AddToCart,
        /// <summary>
        /// Replaces the submit button of early releases
        /// </summary>
        SubmitCart,
        /// <summary>
        /// Switch to order list control
        /// </summary>
        ViewOrder,
        /// <summary>
        /// Switch to worktikt control
        /// </summary>
        ViewWorkTicket,
        /// <summary>
        /// Switch to view restoration data
        /// </summary>
        RestorationData,
        /// <summary>
        /// Switch to view order data
        /// </summary>
        OrderData,
        /// <summary>
        /// ExtraInformation sits between OrderData and ViewOrderList, so it holds 1014.
        /// </summary>
        ExtraInformation,
        /// <summary>
        /// Switch to view a list with orders (only benefits)
        /// </summary>
        ViewOrderList,
        /// <summary>
        /// Let's Portal print a worktikt (only benefits)
        /// </summary>
        PrintWorkTicket,
        /// <summary>
        /// Back to order list (benefits only)
        /// </summary>
        BackToOrderList,
        /// <summary>
        /// Back to login in benefits (only benefits)
        /// </summary>
        BackToLogin,

        /// <summary>
        /// Only for Portal. Show Indicator control.
        /// </summary>
        WaitIndidcator,
    };
}
