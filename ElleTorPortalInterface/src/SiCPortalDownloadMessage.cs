/*
 * Carries one download event: a code for error, completion or progress, exception text and untyped
 * content.
 */
using System;

namespace ElleTorPortalInterface
{
    public class SiCPortalDownloadMessage
    { 
        public enum MessageCode
        {
            DownloadError,
            DownloadCompleted,
            DownloadProgress
        }

        public String Exception { get; set; }
        public MessageCode Code { get;  set; }
        public object Content { get; set; }
    }


}
