using System;

namespace Torvoza.Kingshop.ThirdPlatformManagementSetting.Authorize
{
    public static class Common
    {
        /// <summary>
        /// The platform class for the code, compared ignoring case as frmDetailSetting compares
        /// codes; null for a platform that has no authorization here.
        /// </summary>
        public static IPlatformAuthorize CreatePlatform(string platformCode)
        {
            if ("TmallGlobal".Equals(platformCode, StringComparison.InvariantCultureIgnoreCase))
            {
                return new TmallGlobalAuthorize();
            }
            return null;
        }
    }
}
