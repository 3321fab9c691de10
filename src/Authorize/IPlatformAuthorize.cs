namespace Torvoza.Kingshop.ThirdPlatformManagementSetting.Authorize
{
    public interface IPlatformAuthorize
    {
        /// <summary>
        /// The platform's authorization page.
        /// </summary>
        string WebUrl { get; }

        /// <summary>
        /// Called after each page load: true when the address carries the session key, which is
        /// then put into info.
        /// </summary>
        bool GetSessionKey(string url, PlatformAuthorizeInfo info);
    }
}
