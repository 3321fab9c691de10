using System;
using System.Configuration;
using System.Text.RegularExpressions;

namespace Torvoza.Kingshop.ThirdPlatformManagementSetting.Authorize
{
    /// <summary>
    /// TmallGlobal's authorization page ends on an address that carries access_token, in its
    /// query or after #; that token is the session key.
    /// </summary>
    public class TmallGlobalAuthorize : IPlatformAuthorize, IUrlChangeProcess
    {
        /// <summary>
        /// Read from the application's settings, so that a run points it at this machine.
        /// </summary>
        public string WebUrl => ConfigurationManager.AppSettings["TmallGlobalAuthorizeUrl"];

        public bool GetSessionKey(string url, PlatformAuthorizeInfo info)
        {
            var match = Regex.Match(url, @"[?#&]access_token=([^&#]+)");
            if (!match.Success)
            {
                return false;
            }
            info.SessionKey = Uri.UnescapeDataString(match.Groups[1].Value);
            return true;
        }

        public bool GetSessionKeyUrlChangeProcess(string url, PlatformAuthorizeInfo info) => GetSessionKey(url, info);
    }
}
