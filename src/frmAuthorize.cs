/*
 * Hosts an embedded Chrome browser that opens a platform's authorization page and closes itself
 * once the platform object reports a session key, filling currentPlatformInfo along the way. The
 * constructor picks the platform from its code, and the caller then calls RefreshHtml to start
 * loading. From then on, each completed page and each address change goes to the platform for a
 * check. The form's DialogResult on close tells the caller whether a key was found.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvoza.Eip;
using Torvoza.Kingshop.Agent;
using Torvoza.Kingshop.ThirdPlatformManagementSetting.Authorize;

namespace Torvoza.Kingshop.ThirdPlatformManagementSetting
{
    public class frmAuthorize : Torvoza.Controls.Form
    {
        private Sashulin.ChromeWebBrowser chromeWebBrowser1;
        public PlatformAuthorizeInfo currentPlatformInfo = new PlatformAuthorizeInfo();
        private IPlatformAuthorize _platform = null;
        private System.ComponentModel.IContainer components = null;
        public frmAuthorize(string PlatformCode)
        {
            InitializeComponent();
            // The result may be null for an unknown code; RefreshHtml checks for this before any
            // navigation, but the browser handlers do not.
            this._platform = Authorize.Common.CreatePlatform(PlatformCode);
        }

        #region 刷新编辑器信息 刷新页面第一入口
        /// <summary>
        /// Returns false and shows a message when no platform was created, leaving the browser
        /// uninitialized. Otherwise it sets the platform's WebUrl as the start page and a fixed
        /// cache folder. Nothing loads until this is called.
        /// </summary>
        public bool RefreshHtml()
        {
            var set = new Sashulin.CSharpBrowserSettings();
            if (_platform == null)
            {
                BusinessCommon.ShowMessage("暂不支持此平台", "");
                return false;
            }
            set.DefaultUrl =_platform.WebUrl;
            set.CachePath = "C:\\temp\\caches";
            chromeWebBrowser1.Initialize(set);
            return true;
        }
        #endregion




        bool sessionKeyFound = false;
        /// <summary>
        /// sessionKeyFound is shared by both browser handlers and read in FormClosing; only a true
        /// value turns the close into DialogResult.OK, so any other close reports cancel.
        /// </summary>
        private void chromeWebBrowser1_BrowserDocumentCompleted(object sender, EventArgs e)
        {
            try
            {
                if (chromeWebBrowser1.Document == null)
                {
                    return;
                }
                // Each finished page is checked. If the platform or browser throws, the catch
                // below resets the flag and closes the form, so the caller sees cancel.
                sessionKeyFound=_platform.GetSessionKey(chromeWebBrowser1.Url, currentPlatformInfo);
                if (sessionKeyFound)
                {
                    this.Close();
                }
            }
            catch (Exception)
            {
                sessionKeyFound = false;
                this.Close();
            }
        }
        private void frmAuthorize_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sessionKeyFound)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void chromeWebBrowser1_BrowserUrlChange(object sender, Sashulin.UrlChangeEventArgs e)
        {
            // Only platforms that implement IUrlChangeProcess check on address changes; for others
            // sessionKeyFound keeps its last value here.
            if (_platform is IUrlChangeProcess)
            {
                sessionKeyFound=(_platform as IUrlChangeProcess).GetSessionKeyUrlChangeProcess(chromeWebBrowser1.Url, currentPlatformInfo);
            }
            if (sessionKeyFound)
            {
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both browser handlers are wired here, so they are in place before RefreshHtml starts
        /// navigation.
        /// </summary>
        private void InitializeComponent()
        {
            this.chromeWebBrowser1 = new Sashulin.ChromeWebBrowser();
            this.SuspendLayout();
            // 
            // chromeWebBrowser1
            // 
            this.chromeWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.chromeWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chromeWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.chromeWebBrowser1.Name = "chromeWebBrowser1";
            this.chromeWebBrowser1.Size = new System.Drawing.Size(913, 572);
            this.chromeWebBrowser1.TabIndex = 0;
            this.chromeWebBrowser1.BrowserDocumentCompleted += new System.EventHandler(this.chromeWebBrowser1_BrowserDocumentCompleted);
            this.chromeWebBrowser1.BrowserUrlChange += new Sashulin.UrlChangeEventHandler(this.chromeWebBrowser1_BrowserUrlChange);
            // 
            // frmAuthorize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 572);
            this.Controls.Add(this.chromeWebBrowser1);
            this.Name = "frmAuthorize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "授权";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuthorize_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
