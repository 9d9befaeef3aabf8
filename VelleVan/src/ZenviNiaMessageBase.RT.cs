namespace VelleVan
{
    /// <summary>
    /// ZenviNiaMessageBase: posting and sending the native message the object holds
    /// </summary>
    public abstract partial class ZenviNiaMessageBase
    {
        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Posts the native message set with SetMessage into the RT; without one nothing is posted.
        /// </summary>
        public unsafe void Post()
        {
            SiCRTMessageDispatcher.Post(m_pMessage);
        }

        public unsafe void Send()
        {
            SiCRTMessageDispatcher.Send(m_pMessage);
        }
    }//class
}//ns
