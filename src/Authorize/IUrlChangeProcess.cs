namespace Torvoza.Kingshop.ThirdPlatformManagementSetting.Authorize
{
    public interface IUrlChangeProcess
    {
        /// <summary>
        /// Called on each address change, as GetSessionKey is after a page load.
        /// </summary>
        bool GetSessionKeyUrlChangeProcess(string url, PlatformAuthorizeInfo info);
    }
}
