/*
 * Holds culture, an ignore string and the odontogram type; Odontogram is a public field defaulting
 * to eOT_International (0).
 */
namespace ElleTorPortalInterface
{
    public class SiCPortalEnvironmentData
    {
        public enum SiEPortalOdontogramType
        {
            eOT_International = 0, /* Default */
            eOT_USA = 1  	     
        }

        public string m_sCulture { get; set; }
        public string m_sIgnorestring { get; set; }
        public SiEPortalOdontogramType Odontogram;
    }
}
