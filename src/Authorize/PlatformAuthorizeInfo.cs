namespace Torvoza.Kingshop.ThirdPlatformManagementSetting.Authorize
{
    /// <summary>
    /// What an authorization yields; the caller reads it after DialogResult.OK.
    /// </summary>
    public class PlatformAuthorizeInfo
    {
        public string SessionKey { get; set; }
    }
}
