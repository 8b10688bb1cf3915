/*
 * Shows help pages in one shared window: OpenHelp reuses the static HBrowser instance, creates a
 * new one once it has been disposed, puts the page's file name in the title, brings the window to
 * the front and navigates the embedded WebBrowser to the given path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    public class HelpBrowser : Form
    {
        /// <summary>
        /// Field
        /// </summary>
        private System.ComponentModel.IContainer _components;

        /// <summary>
        /// Field
        /// </summary>
        public WebBrowser webBrowser1;

        /// <summary>
        /// field
        /// </summary>
        public static HelpBrowser HBrowser = new HelpBrowser();

        /// <summary>
        /// Constructor.
        /// </summary>
        public HelpBrowser()
        {
            InitializeComponent();

            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + @"Img.App.Icon.ico");
        }

        public static void OpenHelp(string urlString)
        {
            // Closing a form opened with Show disposes it, so HBrowser has to be recreated before
            // it can be shown again.
            if (HBrowser.IsDisposed) HBrowser = new HelpBrowser();
            // l counts the characters from the last backslash to the end. For "C:\docs\a.htm"
            // (length 13, backslash at 7) l is 6 and the title gets "a.htm". With no backslash,
            // LastIndexOf gives -1 and the whole string is used.
            int l = urlString.Length-urlString.LastIndexOf(@"\", StringComparison.Ordinal);
            HBrowser.Text = Localization.GetAppLocalString(511) +
                " - " + urlString.Substring(urlString.LastIndexOf(@"\", StringComparison.Ordinal)+1, l-1);
            HBrowser.Show();
            HBrowser.WindowState = FormWindowState.Normal;
            HBrowser.BringToFront();
            HBrowser.webBrowser1.Navigate(urlString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            webBrowser1 = new WebBrowser();
            SuspendLayout();
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(484, 664);
            webBrowser1.TabIndex = 0;
            // 
            // HelpBrowser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CausesValidation = false;
            ClientSize = new Size(484, 664);
            Controls.Add(webBrowser1);
            Name = "HelpBrowser";
            ResumeLayout(false);
        }
    }
}
