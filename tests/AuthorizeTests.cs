/*
 * Checks frmAuthorize. RefreshHtml accepts a known platform name and refuses an unknown one with a
 * message. Once the form is shown, an error address leaves it open, and an address carrying
 * access_token closes it with OK and keeps the decoded token as SessionKey.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvoza.Kingshop.ThirdPlatformManagementSetting;
using Xunit;

namespace ThirdPlatformManagementSetting.Tests
{
    public class AuthorizeTests
    {
        /// <summary>Types the address into the browser's address box and presses Enter.</summary>
        private static void Browse(frmAuthorize form, string url)
        {
            var address = form.Controls[0].Controls.OfType<TextBox>().Single();
            address.Text = url;
            // OnKeyDown is protected, so reflection calls it; that raises the box's KeyDown, whose
            // Enter handler loads the address and fires BrowserUrlChange.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(address, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void AddressCarryingAccessTokenEndsWithTheSessionKey()
        {
            // The token is found both in a query among other parameters and in a fragment, and %20
            // is decoded, giving "abc 123".
            foreach (var url in new[] { "http://localhost/cb?state=1&access_token=abc%20123&x=1", "http://localhost/cb#access_token=abc%20123" })
            {
                var form = new frmAuthorize("tmallglobal");
                Assert.True(form.RefreshHtml());
                form.Show();
                Browse(form, "http://localhost/cb?error=access_denied");
                Assert.False(form.IsDisposed);
                Browse(form, url);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("abc 123", form.currentPlatformInfo.SessionKey);
            }
        }

        [Fact]
        public void UnknownPlatformIsRefused()
        {
            using (var session = new Session())
            using (var form = new frmAuthorize("nosuch"))
            {
                Assert.False(form.RefreshHtml());
                Assert.Equal(new[] { "暂不支持此平台" }, session.Messages);
            }
        }
    }
}
