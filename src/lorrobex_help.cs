/*
 * Opens the HTML help page in the selected language, and records the help number of the control
 * the mouse last acted on.
 */
using ServiceTool.Core;
using System;
using System.IO;
using System.Windows.Forms;
using ServiceTool.UI.Forms;
using ServiceTool.Properties;

namespace ServiceTool
{
    class lorrobex_help
    {

        /// <summary>
        /// Tries help_&lt;iso&gt;.html for the selected language first, then the file for the first
        /// language, appending an anchor such as "#id42" when the index is not zero. If neither
        /// file exists, it shows application text 517. Iso6391 must already be filled by
        /// LoadDescriptionFile.
        /// </summary>
        static public void OpenHelp(UInt32 indexNumber)
        {
            string filename;
            String id = "";

            if (indexNumber != 0)
            {
                id = "#id" + Convert.ToString(indexNumber);
            }
            filename = GlobalHelper.GetHelpFileDirectory() + "help_" + Localization.Iso6391[Settings.Default.lang] + ".html";
            if (File.Exists(filename))
            {
                filename = filename + id;
                HelpBrowser.OpenHelp(filename);
                return;
            }
            filename = GlobalHelper.GetHelpFileDirectory() + "help_" + Localization.Iso6391[0] + ".html";
            if (File.Exists(filename))
            {
                filename = filename + id;
                HelpBrowser.OpenHelp(filename);
                return;
            }
            MessageBox.Show(Localization.GetAppLocalString(517), "LORROBEX Error");

        }

        /// <summary>
        /// Mouse handler that stores the sender's Tag in Globals.ButtonHelpNumber. The Tag must
        /// convert to Int16, and other sender types leave the stored number unchanged.
        /// </summary>
        static public void ButtonNotice(object sender, MouseEventArgs e)
        {
            if (sender is System.Windows.Forms.Button)
            {
                Globals.ButtonHelpNumber = Convert.ToInt16(((System.Windows.Forms.Button)sender).Tag);
            }
            if (sender is System.Windows.Forms.ToolStripButton)
            {
                Globals.ButtonHelpNumber = Convert.ToInt16(((System.Windows.Forms.ToolStripButton)sender).Tag);
            }
            if (sender is System.Windows.Forms.ToolStripDropDownItem)
            {
                Globals.ButtonHelpNumber = Convert.ToInt16(((System.Windows.Forms.ToolStripDropDownItem)sender).Tag);
            }

        }

    }
}
