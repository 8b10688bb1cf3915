using System;
using System.Drawing;
using System.Windows.Forms;

using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    public partial class Wizard : Form
    {
        private void cbExtPressure_SelectedIndexChanged(object sender, EventArgs e)
        {
            Parameter param = new Parameter();
            // Parameter 8759 gets the selected index plus one, so the first entry is stored as 1;
            // the two handlers below store the index unchanged.
            WizardHelper.AddData2Parameter(param, 8759, 0x03, -1, 0, cbExtPressure.SelectedIndex + 1, 1);
            WizardHelper.AddParameter2Combobox(cbExtPressure, param);
        }

        private void cbExtSetvalue_SelectedIndexChanged(object sender, EventArgs e)
        {
            Parameter param = new Parameter();
            WizardHelper.AddData2Parameter(param, 8757, 0x03, -1, 0, cbExtSetvalue.SelectedIndex, 1);
            WizardHelper.AddParameter2Combobox(cbExtSetvalue, param);
        }

        private void cbExtPressureMax_SelectedIndexChanged(object sender, EventArgs e)
        {
            Parameter param = new Parameter();
            WizardHelper.AddData2Parameter(param, 8760, 0x03, -1, 0, cbExtPressureMax.SelectedIndex, 3);
            WizardHelper.AddParameter2Combobox(cbExtPressureMax, param);
        }

        #region Control-Operation
        private void nupP_ValueChanged(object sender, EventArgs e)
        {
            // P is checked on its value divided by Teiler as left by the previous call, after
            // which CheckStepResolution resets Teiler to 100. Passing 8721 and a previous value of
            // 0 keeps OnNummericUpDown's snap-back away from P.
            CheckStepResolution(nupP.Value / Teiler, 8721, nupP, null);
            OnNummericUpDown(8721, this.nupP, this.lblValueP, 0);

            Parameter param = new Parameter();
            // The cast to int drops any fractional part of the spinner value.
            WizardHelper.AddData2Parameter(param, 8721, 3, -1, 0, (int) nupP.Value, 4);
            WizardHelper.AddParameter2NummericUpDown(nupP, param);
        }

        private void nupD_ValueChanged(object sender, EventArgs e)
        {
            // The step resolution must be set before the label update, because OnNummericUpDown
            // reads Teiler and ZeroPoint. prev_valueD is stored only afterwards, so the call
            // compares against the old value.
            CheckStepResolution(nupD.Value, 0, nupD, lblUnitD);
            OnNummericUpDown(0, nupD, this.lblValueD, prev_valueD);
            prev_valueD = nupD.Value;

            Parameter param = new Parameter();
            WizardHelper.AddData2Parameter(param, 8723, 3, -1, 0, (int) nupD.Value, 3);
            WizardHelper.AddParameter2NummericUpDown(nupD, param);
        }

        private void nupI_ValueChanged(object sender, EventArgs e)
        {
            CheckStepResolution(nupI.Value, 0, nupI, lblUnitI);
            this.OnNummericUpDown(0, nupI, this.lblValueI, prev_valueI);
            prev_valueI = nupI.Value;

            Parameter param = new Parameter();
            WizardHelper.AddData2Parameter(param, 8722, 3, -1, 0, (int)nupI.Value, 3);
            WizardHelper.AddParameter2NummericUpDown(nupI, param);
        }

        private void OnNummericUpDown(int CurrentParameter, NumericUpDown nup, Label lblValue, decimal prev_value)
        {
            if (OnnupBusy)
                return;

            if ((CurrentParameter != 8721) && (prev_value == 100) && (nup.Value < prev_value))
            {
                OnnupBusy = true;
                nup.Increment = 1;
                nup.Value = prev_value - 1;
                OnnupBusy = false;
            }

            if (Teiler != 0)
            {
                if (CurrentParameter != 8721)
                {
                    if ((nup.Value > 0) && (nup.Value < 100))
                        lblValue.Text = ((nup.Value / Teiler) * 1000).ToString(ZeroPoint);
                    else
                        lblValue.Text = (nup.Value / Teiler).ToString(ZeroPoint);
                }
                else
                    lblValue.Text = (nup.Value / Teiler).ToString(ZeroPoint);
            }
        }

        private void CheckStepResolution(decimal value, int CurrentParameter, NumericUpDown nup, Label lbl)
        {
            Teiler = 100;

            if (CurrentParameter == 8721)
            {
                // P Wert
                if (value > new decimal(-2) && value < new decimal(2))
                {
                    nup.Increment = 1;
                    ZeroPoint = "f2";
                }
                else
                {
                    nup.Increment = 10;
                    ZeroPoint = "f1";
                }
            }
            else
            {
                ZeroPoint = "f0";
                // I, da D Wert
                if (value >= 0 && value < 100)
                {
                    nup.Increment = 1;
                    lbl.Text = "ms";
                }
                else
                {
                    nup.Increment = 100;
                    lbl.Text = "s";
                }
            }
        }
        #endregion

        private void tcMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.ChangeTabColor(e);
        }

        private void ChangeTabColor(DrawItemEventArgs e)
        {
            System.Drawing.Font tabFont;
            Brush backBrush = new SolidBrush(Color.LightGray);
            Brush foreBrush = new SolidBrush(Color.Black);

            // Den ausgewählten Tab in fetter, kur­siver Schrift anzeigen
            if (e.Index == this.tcMain.SelectedIndex)
            {
                tabFont = new Font(e.Font, FontStyle.Bold | FontStyle.Italic);
            }
            else
            {
                tabFont = e.Font;
            }

            // Den Tab-Text abrufen
            string tabName = this.tcMain.TabPages[e.Index].Text;

            // Den Text horizontal zentriert darstellen
            StringFormat stringFlags = new StringFormat();
            stringFlags.Alignment = StringAlignment.Center;
            // The whole tab area is painted light gray before the text is drawn, so selected and
            // unselected tabs share one background.
            e.Graphics.FillRectangle(backBrush, e.Bounds);

            // Den geänderten Tab-Bereich berechnen, Tab-Koordinaten um 3 senken
            System.Drawing.Rectangle r = e.Bounds;
            // The text rectangle moves down 3 px and loses 3 px of height, so its bottom edge
            // stays in place.
            r = new System.Drawing.Rectangle(r.X, r.Y + 3 * 1, r.Width, r.Height - 3 * 1);
            e.Graphics.DrawString(tabName, tabFont, foreBrush, r, stringFlags);

            // Zuwendungen aufheben
            stringFlags.Dispose();

            if (e.Index == this.tcMain.SelectedIndex)
            {
                backBrush.Dispose();
            }
            else
            {
                backBrush.Dispose();
                foreBrush.Dispose();
            }
        }

        #region Conntrol-Operation
        private void cbControlMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled discards typed characters, so they cannot enter
            // or change the combo box text.
            e.Handled = true;
        }
        #endregion

        #region Fault-Behaviour
        private void nupEmergencyOperation_Leave(object sender, EventArgs e)
        {
            // A zero value is left as it is.
            if (this.nupEmergencyOperation.Value != 0)
                this.CheckInputValue();
        }

        /// <summary>
        /// Überprüft Value von nupEmergencyOperation, die Einerstelle wird auf den nächsten Zehner gerundet
        /// </summary>
        private void CheckInputValue()
        {
            // The ones digit of the integer part decides the rounding: 47 becomes 50, 45 becomes
            // 50 and 43 becomes 40. If the rounded value lies outside the spinner's Minimum or
            // Maximum, setting Value throws; the empty catch then leaves the value unchanged.
            try
            {
                float value = (float)nupEmergencyOperation.Value;
                int lastvalue = ((int)value) % 10;

                if (lastvalue >= 5)
                    value = value + (10 - lastvalue);
                else if (lastvalue < 5)
                    value = value - lastvalue;
                nupEmergencyOperation.Value = (decimal)value;

            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Beim Aufrufe von hilfeToolStripMenuItem_Click wird den Helpdocument geöffnet.
        /// </summary>
        private void hilfeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help topic number comes from Globals.ButtonHelpNumber.
            lorrobex_help.OpenHelp((uint)Globals.ButtonHelpNumber);
        }

        private void contextHelpStrip_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right click passes the clicked item to lorrobex_help.ButtonNotice and opens
            // contextHelpStrip. The item's bounds turn the item-relative mouse position into
            // toolStrip1 coordinates, and the menu appears 5 px right of and below the pointer.
            if (e.Button == MouseButtons.Right)
            {
                lorrobex_help.ButtonNotice(sender, e);
                ToolStripItem item = (ToolStripItem)sender;
                contextHelpStrip.Show(toolStrip1, item.Bounds.X + e.X + 5, item.Bounds.Y + e.Y + 5);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on explicit
            // disposal, not on the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
