/*
 * Reads error-detection, pressure and temperature limit, analog-input and PID settings from the
 * connected pump into the wizard's controls. It also moves between wizard tabs, checks pressure
 * and temperature edits against each other, and saves or loads the settings as a .wsf file. Each
 * Get*Values method attaches a Parameter to its control through WizardHelper, and returns false
 * when a read yields -255 or anything throws. DoInitNummericUpDown sets DoNothing so the
 * ValueChanged handlers skip validation while values are filled in by code. The handlers keep
 * previouspmin/previouspmax for rolling back rejected pressure edits and update the Parameter held
 * in each control's Tag, which btnSave_Click's neighbours rely on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
    public partial class Wizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects the heating or air-conditioning radio button and loads the auto-reset time.
        /// Returns false only when the reset-time read yields -255 or an exception is thrown; the
        /// error-detection read itself is not checked here.
        /// </summary>
        private bool GetErrorValues()
        {
            try
            {
                //Fehlererkennung
                Parameter tempErrorDetectionParameter = new Parameter();
                string valueStr = "";
                int hex = 0;
                // Called for its effect on corePump.ErrorDetection, which is read on the next
                // line.
                getData.GetPumpErrorDetectionValue();

                // An ErrorDetection of 0 selects heating and seeds parameter 8711 with 0; any
                // other value selects air conditioning and seeds it with 1.
                if (corePump.ErrorDetection == 0)
                {
                    rbHeating.Checked = true;

                    // Heizungsbetrieb EEP 8711 (0x2207) 
                    WizardHelper.AddData2Parameter(tempErrorDetectionParameter, 8711, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2RadioButton(rbHeating, tempErrorDetectionParameter);
                }
                else
                {
                    rbAirCondition.Checked = true;

                    // Klimabetrieb EEP 8711 (0x2207)
                    WizardHelper.AddData2Parameter(tempErrorDetectionParameter, 8711, 3, -1, 0, 1, 1);
                    WizardHelper.AddParameter2RadioButton(rbAirCondition, tempErrorDetectionParameter);
                }

                Parameter tempErrorresettimeParameter = new Parameter();

                // The range is set before any Value assignment below, because NumericUpDown throws
                // ArgumentOutOfRangeException for a Value outside Minimum..Maximum.
                nupAutoresetTime.Enabled = true;
                nupAutoresetTime.Minimum = 10;
                nupAutoresetTime.Maximum = 300;
                int autoresetTime = (int)getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x08, 0x00, 0xEF }, 1D, "Fehlerresettime", ref valueStr, 8712, ref hex, 3);

                // Autoreset-Zeit EEP 8712 (0x2208) 
                WizardHelper.AddData2Parameter(tempErrorresettimeParameter, 8712, 3, -1, 0, 0, 3);
                // The Parameter is registered first with 0 so the control carries one even when
                // the read value turns out to be out of range.
                WizardHelper.AddParameter2NummericUpDown(nupAutoresetTime, tempErrorresettimeParameter);

                if (autoresetTime != -255)
                {
                    // An in-range reading such as 120 is shown and re-registered with that value;
                    // a reading such as 5 or 400 shows the minimum of 10 instead, and the
                    // Parameter keeps 0.
                    if (autoresetTime <= nupAutoresetTime.Maximum && autoresetTime >= nupAutoresetTime.Minimum)
                    {
                        nupAutoresetTime.Value = autoresetTime;

                        // Autoreset-Zeit EEP 8712 (0x2208) 
                        WizardHelper.AddData2Parameter(tempErrorresettimeParameter, 8712, 3, -1, 0, autoresetTime, 3);
                        WizardHelper.AddParameter2NummericUpDown(nupAutoresetTime, tempErrorresettimeParameter);
                    }
                    else
                    {
                        nupAutoresetTime.Value = nupAutoresetTime.Minimum;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the current pressure and temperature min/max and the allowed pressure and
        /// temperature limits, eight reads in all. It hands them to DoInitNummericUpDown only if
        /// every one succeeded; otherwise it disables the temperature group and returns false.
        /// </summary>
        private bool GetTempValues()
        {
            try
            {
                string valueStr = "";
                int hex = 0;

                // Pressures are requested with a scale of 1019/100000 (0.01019) and rounded up to
                // a whole number, so 10.19 becomes 11. A failed read of -255 stays -255 after
                // Math.Ceiling, so the sentinel check below still catches it.
                float fPistmin = (float)Math.Ceiling((decimal)getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x03, 0x00, 0xEF }, 1019 / 100000D, "P ist min", ref valueStr, 8707, ref hex, 3));

                float fPistmax = (float)Math.Ceiling((decimal)getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x04, 0x00, 0xEF }, 1019 / 100000D, "P ist max", ref valueStr, 8708, ref hex, 3));

                // Temperatures use a scale of 0.1 and are not rounded; they are treated as Kelvin
                // because DoInitNummericUpDown is called with Convert2Celsius set to true.
                float fTistmin = (float)getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x01, 0x00, 0xEF }, 0.1D, "T ist min", ref valueStr, 8705, ref hex, 3);

                float fTistmax = (float)getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x02, 0x00, 0xEF }, 0.1D, "T ist max", ref valueStr, 8706, ref hex, 3);

                double fPmin = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x21, 0xAC, 0x00, 0xEF }, 1019 / 100000D, "P min", ref valueStr, 8620, ref hex, 3);
                double fPmax = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x21, 0xAD, 0x00, 0xEF }, 1019 / 100000D, "P max", ref valueStr, 8621, ref hex, 3);
                double fTmin = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x21, 0xA8, 0x00, 0xEF }, 0.1D, "T min", ref valueStr, 8616, ref hex, 3);
                double fTmax = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x21, 0xA9, 0x00, 0xEF }, 0.1D, "T max", ref valueStr, 8617, ref hex, 3);

                // A single -255 among the eight values rejects them all.
                if ((fPistmin != -255) && (fPistmax != -255) && (fTistmin != -255) && (fTistmax != -255) &&
                    (fPmin != -255) && (fPmax != -255) && (fTmin != -255) && (fTmax != -255))
                {
                    DoInitNummericUpDown(fPistmin, fPistmax, fTistmin, fTistmax, fPmin, fPmax, fTmin, fTmax, true);
                }
                else
                {
                    // With gbTemp disabled, btnSave_Click leaves the pressure and temperature
                    // fields out of the saved file.
                    gbTemp.Enabled = false;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the range and value of the four pressure and temperature up-downs and registers a
        /// Parameter on each. Both pressure controls share the range fPmin..fPmax, rounded to one
        /// decimal. The temperature ranges keep Tmin at least TemperatureOffset below the Tmax
        /// reading, and Tmax at least TemperatureOffset above the Tmin reading. The current
        /// readings are then clamped into those ranges with CheckMinMax.
        /// </summary>
        private void DoInitNummericUpDown(float fPistmin, float fPistmax, float fTistmin, float fTistmax, double fPmin, double fPmax, double fTmin, double fTmax, bool Convert2Celsius)
        {
            try
            {
                Parameter tempPmaxParameter = new Parameter();
                Parameter tempPminParameter = new Parameter();
                Parameter tempTminParameter = new Parameter();
                Parameter tempTmaxParameter = new Parameter();

                // Must be set before any Minimum, Maximum or Value change, because those can raise
                // ValueChanged. Without it, the handlers would validate half-initialised controls
                // and roll values back to stale previouspmin/previouspmax values.
                DoNothing = true;

                gbTemp.Enabled = true;

                PmaxnumericUpDown.Maximum = (decimal)Math.Round(fPmax, 1);
                PmaxnumericUpDown.Minimum = (decimal)Math.Round(fPmin, 1);
                CheckMinMax((float)Math.Round(fPistmax, 1), PmaxnumericUpDown);

                // Pmax EEP 8708 (0x2204)
                WizardHelper.AddData2Parameter(tempPmaxParameter, 8708, 3, -1, 0, (int)(UnitConversion.Meter2Pascal((float)PmaxnumericUpDown.Value) * 10), 3);
                WizardHelper.AddParameter2NummericUpDown(PmaxnumericUpDown, tempPmaxParameter);

                PminnumericUpDown.Maximum = (decimal)Math.Round(fPmax, 1);
                PminnumericUpDown.Minimum = (decimal)Math.Round(fPmin, 1);
                CheckMinMax((float)Math.Round(fPistmin, 1), PminnumericUpDown);

                // Pmin EEP 8707 (0x2203)
                WizardHelper.AddData2Parameter(tempPminParameter, 8707, 3, -1, 0, (int)(UnitConversion.Meter2Pascal((float)PminnumericUpDown.Value) * 10), 3);
                WizardHelper.AddParameter2NummericUpDown(PminnumericUpDown, tempPminParameter);

                // In Celsius mode the Tmin range runs from the converted limit fTmin up to the
                // converted Tmax reading minus TemperatureOffset. For example, a Tmax reading of
                // 80 °C and an offset of 10 cap Tmin at 70 °C.
                if (Convert2Celsius == true)
                {
                    TminnumericUpDown.Maximum = (decimal)UnitConversion.Kelvin2Celsius(fTistmax) - TemperatureOffset;
                    TminnumericUpDown.Minimum = (decimal)UnitConversion.Kelvin2Celsius((float)fTmin);
                    CheckMinMax(UnitConversion.Kelvin2Celsius(fTistmin), TminnumericUpDown);
                }
                else
                {
                    // Without conversion, the same bounds are built from the raw values directly.
                    TminnumericUpDown.Maximum = (decimal)fTistmax - TemperatureOffset;
                    TminnumericUpDown.Minimum = (decimal)fTmin;
                    CheckMinMax(fTistmin, TminnumericUpDown);
                }

                // Tmin EEP 8705 (0x2201)
                WizardHelper.AddData2Parameter(tempTminParameter, 8705, 3, -1, 0, (int)(UnitConversion.Celsius2Kelvin((float)TminnumericUpDown.Value) * 10), 3);
                // Tmin is written back in Kelvin times ten, truncated, from the value CheckMinMax
                // settled on rather than the raw reading.
                WizardHelper.AddParameter2NummericUpDown(TminnumericUpDown, tempTminParameter);

                // Tmax gets the mirrored rule: the converted limit fTmax is its top, and the Tmin
                // reading plus TemperatureOffset is its floor.
                if (Convert2Celsius == true)
                {
                    TmaxnumericUpDown.Maximum = (decimal)UnitConversion.Kelvin2Celsius((float)fTmax);
                    TmaxnumericUpDown.Minimum = (decimal)UnitConversion.Kelvin2Celsius(fTistmin) + TemperatureOffset;
                    CheckMinMax(UnitConversion.Kelvin2Celsius(fTistmax), TmaxnumericUpDown);
                }
                else
                {
                    TmaxnumericUpDown.Maximum = (decimal)fTmax;
                    TmaxnumericUpDown.Minimum = (decimal)fTistmin + TemperatureOffset;
                    CheckMinMax(fTistmax, TmaxnumericUpDown);
                }

                // Tmax EEP 8706 (0x2202)
                WizardHelper.AddData2Parameter(tempTmaxParameter, 8706, 3, -1, 0, (int)(UnitConversion.Celsius2Kelvin((float)TmaxnumericUpDown.Value) * 10), 3);
                WizardHelper.AddParameter2NummericUpDown(TmaxnumericUpDown, tempTmaxParameter);

                // Seeds the rollback values used when a later pressure edit is rejected in the
                // ValueChanged handlers.
                previouspmin = PminnumericUpDown.Value;
                previouspmax = PmaxnumericUpDown.Value;
            }
            finally
            {
                // Runs even if a range or Value assignment throws, so the handlers are never left
                // permanently muted.
                DoNothing = false;
            }
        }

        /// <summary>
        /// Fills the external set-value source and pressure-sensor combo boxes and, for the Mvie
        /// family only, the IN1 maximum combo box. Each read that reports failure makes the method
        /// return false at once, leaving later controls untouched.
        /// </summary>
        private bool GetAnalogValues()
        {
            try
            {
                string valueStr = "";
                int hex = 0;

                Parameter tempExtSetValueParameter = new Parameter();
                // On success the source is taken from corePump.AnalogInputSource and used directly
                // as the combo index, so a source of 2 selects the third entry.
                if (getData.GetPumpAnalogValue(ref hex))
                {
                    // ExSol EEP 8757 (0x2235)
                    WizardHelper.AddData2Parameter(tempExtSetValueParameter, 8757, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2Combobox(cbExtSetvalue, tempExtSetValueParameter);

                    if (corePump.AnalogInputSource <= cbExtSetvalue.Items.Count)
                    {
                        cbExtSetvalue.SelectedIndex = corePump.AnalogInputSource;

                        // ExSol EEP 8757 (0x2235)
                        WizardHelper.AddData2Parameter(tempExtSetValueParameter, 8757, 3, -1, 0, corePump.AnalogInputSource, 1);
                        WizardHelper.AddParameter2Combobox(cbExtSetvalue, tempExtSetValueParameter);
                    }
                    else
                    {
                        cbExtSetvalue.SelectedIndex = 0;
                    }
                }
                else
                {
                    return false;
                }

                Parameter tempExtPressureParameter = new Parameter();
                if (getData.ReadDryRunnerExtPressureSensor())
                {
                    // ExSen EEP 8759 (0x2237)
                    WizardHelper.AddData2Parameter(tempExtPressureParameter, 8759, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2Combobox(cbExtPressure, tempExtPressureParameter);

                    if ((int)corePump.PumpPressureSignalType <= cbExtPressure.Items.Count)
                    {
                        // The signal type is one-based in the combo, so type 1 selects index 0.
                        // The Parameter stores the unshifted type.
                        cbExtPressure.SelectedIndex = (int)corePump.PumpPressureSignalType - 1;

                        // ExSen EEP 8759 (0x2237)
                        WizardHelper.AddData2Parameter(tempExtPressureParameter, 8759, 3, -1, 0, (int)corePump.PumpPressureSignalType, 1);
                        WizardHelper.AddParameter2Combobox(cbExtPressure, tempExtPressureParameter);
                    }
                    else
                    {
                        cbExtPressure.SelectedIndex = 0;
                    }
                }
                else
                {
                    return false;
                }

                // Analogwerte Mvie 
                // Read IN1 Value for Mvie only
                if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
                {
                    // Only the Mvie family has this input; for other families the method returns
                    // true after the two reads above.
                    Parameter tempMvieMaxExtPressureParameter = new Parameter();
                    int IN1Value = (int)this.getData.GetPumpValue(new byte[]
                    {
                        0xE0,
                        (byte) this.corePump.InfraRedAddress,
                        1,
                        34,
                        (byte) 56,
                        (byte) 0,
                        (byte) 239
                    }, 1.0, "Sollwert Max p-C", ref valueStr, 8760, ref hex, 3);

                    // ExSenOff EEP 8760 (0x2238)
                    WizardHelper.AddData2Parameter(tempMvieMaxExtPressureParameter, 8760, 3, -1, 0, 0, 3);
                    WizardHelper.AddParameter2Combobox(cbExtPressureMax, tempMvieMaxExtPressureParameter);

                    if (IN1Value != -255)
                    {
                        // Maps the raw readings 6, 10, 16 and 25 to combo indices 0 to 3; for
                        // example, 16 becomes 2. Any other reading passes through unchanged and is
                        // used as the index itself.
                        switch (IN1Value)
                        {
                            case 6:
                                IN1Value = 0;
                                break;
                            case 10:
                                IN1Value = 1;
                                break;
                            case 16:
                                IN1Value = 2;
                                break;
                            case 25:
                                IN1Value = 3;
                                break;
                        }

                        if (IN1Value <= this.cbExtPressureMax.Items.Count)
                        {
                            cbExtPressureMax.SelectedIndex = IN1Value;

                            // ExSenOff EEP 8760 (0x2238)
                            WizardHelper.AddData2Parameter(tempMvieMaxExtPressureParameter, 8760, 3, -1, 0, IN1Value, 3);
                            WizardHelper.AddParameter2Combobox(cbExtPressureMax, tempMvieMaxExtPressureParameter);
                        }
                        else
                        {
                            cbExtPressureMax.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private bool GetPIDValues()
        {
            try
            {
                string valueStr = "";
                int hex = 0;

                // The ranges must be in place before CheckMinMax assigns Value, since a Value
                // outside them would throw.
                nupP.Maximum = 3000;
                nupP.Minimum = -3000;
                nupI.Maximum = 30000;
                nupI.Minimum = 0;
                nupD.Maximum = 30000;
                nupD.Minimum = 0;

                double PID_P = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x11, 0x00, 0xEF }, 1D, "P value", ref valueStr, 8465, ref hex, 4);
                double PID_I = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x12, 0x00, 0xEF }, 1D, "I value", ref valueStr, 8466, ref hex, 3);
                double PID_D = getData.GetPumpValue(new byte[] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x13, 0x00, 0xEF }, 1D, "D value", ref valueStr, 8467, ref hex, 3);

                if (PID_P != -255 && PID_I != -255 && PID_D != -255)
                {
                    // P arrives as an unsigned 16-bit number; anything above 32767 is
                    // reinterpreted as signed. For example, 65535 becomes -1 and 62536 becomes
                    // -3000.
                    int tempPidP = (int)PID_P;
                    if (tempPidP > 32767)
                    {
                        tempPidP = (short)(tempPidP & 0xFFFF);
                    }
                    // The step resolution comes from the sign-corrected value divided by Teiler.
                    // The min/max check right after uses the sign-corrected value as well.
                    CheckStepResolution((decimal)(tempPidP / (Decimal)Teiler), 8721, nupP, null);
                    CheckMinMax(tempPidP, nupP);

                    CheckStepResolution((decimal)PID_I, 0, nupI, lblUnitI);
                    CheckMinMax(PID_I, nupI);
                    // Assigning 0 may leave the value unchanged, and NumericUpDown raises
                    // ValueChanged only on a change, so the handler is called directly to make
                    // sure its effect still happens.
                    if (PID_I == 0)
                    {
                        nupI_ValueChanged(null, null);
                    }

                    CheckStepResolution((decimal)PID_D, 0, nupD, lblUnitD);
                    CheckMinMax(PID_D, nupD);
                    if (PID_D == 0)
                    {
                        nupD_ValueChanged(null, null);
                    }
                }
                else
                {
                    gbPID.Enabled = false;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clamps value into the control's range before assigning it, e.g. 4000 against a maximum
        /// of 3000 sets 3000. The cast to decimal throws for NaN or huge doubles; the Get*Values
        /// callers catch that.
        /// </summary>
        private void CheckMinMax(double value, NumericUpDown nup)
        {
            if ((decimal)value > nup.Maximum)
            {
                nup.Value = nup.Maximum;
            }
            else
            if ((decimal)value < nup.Minimum)
            {
                nup.Value = nup.Minimum;
            }
            else
            {
                nup.Value = (decimal)value;
            }
        }

        /// <summary>
        /// Advances to the next enabled tab and updates both navigation buttons.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            int times = tcMain.TabPages.Count;

            // Next is disabled when it is pressed on the last tab; MoveNext then finds nothing and
            // the selection stays.
            if (tcMain.SelectedIndex == times - 1)
            {
                btnRight.Enabled = false;
            }

            btnLeft.Enabled = true;

            MoveNext(tcMain.SelectedIndex + 1);

            // Next stays usable only if tappages marks some tab at or after the following index
            // with 1. This is a separate list from the Tag checked by MoveNext.
            if (!GetEnabledData(tcMain.SelectedIndex + 1))
            { 
                btnRight.Enabled = false;                    
            }
        }

        /// <summary>
        /// Steps back to the previous enabled tab, re-enabling Next and disabling Back once the
        /// first tab is reached.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            btnRight.Enabled = true;

            MoveBack(tcMain.SelectedIndex - 1);

            if (tcMain.SelectedIndex == 0)
            {
                btnLeft.Enabled = false;
            }
        }

        /// <summary>
        /// Scans forward from NextIndex and selects the first tab whose Tag converts to
        /// TabPages.Enabled. If none matches, the selection is left as it was. A null Tag converts
        /// to 0.
        /// </summary>
        private void MoveNext(int NextIndex)
        {
            //Über alle Pages nach vorne gehen bis gefunden wurde oder ende erreicht wird
            int times = tcMain.TabPages.Count;
            for (int i = NextIndex; i < times; i++)
            {
                if (System.Convert.ToInt32(tcMain.TabPages[i].Tag) == (int)TabPages.Enabled)
                {
                    tcMain.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Scans backward from NextIndex. When called from the first tab, NextIndex is -1, the loop
        /// body never runs and the selection is unchanged.
        /// </summary>
        private void MoveBack(int NextIndex)
        {
            for (int i = NextIndex; i >= 0; i--)
            {
                if (System.Convert.ToInt32(tcMain.TabPages[i].Tag) == (int)TabPages.Enabled)
                {
                    tcMain.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Linear search of tappages from NextTab to its end for an entry equal to 1.
        /// </summary>
        private bool GetEnabledData(int NextTab)
        {
            for (int i = NextTab; i < tappages.Length; i++)
            {
                if (tappages[i] == 1)
                {
                    return true;
                }                
            }

            return false;
        }

        /// <summary>
        /// Validates a user edit of Pmax against Pmin and the temperature spread, and stores
        /// accepted values in the Tag's Parameter. A pressure gap of 1 or less only shows an error
        /// icon; the value is still accepted.
        /// </summary>
        private void PmaxnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            lblHint.Text = "";

            if (DoNothing == false)
            {
                // For example, Pmax 3.5 and Pmin 2.8 give a gap of 0.7, which flags the icon.
                if (DoCalculateDeltaMWs() <= 1)
                {
                    errorProvider1.SetIconAlignment(lblUnitm1, ErrorIconAlignment.MiddleRight);
                    errorProvider1.SetIconPadding(lblUnitm1, 1);
                    errorProvider1.SetError(lblUnitm1, "nicht möglich!");
                }
                else
                {
                    // Rejects the edit when the temperature spread per unit of pressure is
                    // non-zero but below MaxKelvinProMeter. For example, Tmax 80, Tmin 20, Pmax 6
                    // and Pmin 2 give 60 / 4 = 15.
                    if (DoCalculateInclinationTemperature() < MaxKelvinProMeter && DoCalculateInclinationTemperature() != 0) //30 = max-KA, 0 = HA
                    {
                        DoEnableTemperatureErrorProvider();
                        lblHint.Text = "nicht möglich!";

                        // Assigning the old value raises this handler again, which re-runs the
                        // checks on the restored value before the return here completes.
                        PmaxnumericUpDown.Value = previouspmax;
                        return;
                    }
                    else
                    {
                        DoDisableAllErrorProvider();
                    }
                }

                // Only accepted values become the rollback point.
                previouspmax = PmaxnumericUpDown.Value;

                // Pmax EEP 8708 (0x2204)
                Parameter temptPmaxParameter = (Parameter)PmaxnumericUpDown.Tag;
                temptPmaxParameter.DefaultValue = (int)(UnitConversion.Meter2Pascal((float)PmaxnumericUpDown.Value) * 10);
                PmaxnumericUpDown.Tag = temptPmaxParameter;
            }
        }

        /// <summary>
        /// Same checks as the Pmax handler, mirrored for Pmin, with the localized message text and
        /// the separate errorProvider2 icon.
        /// </summary>
        private void PminnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            lblHint.Text = "";

            if (DoNothing == false)
            {
                if (DoCalculateDeltaMWs() <= 1)
                {
                    errorProvider2.SetIconAlignment(lblUnitm2, ErrorIconAlignment.MiddleRight);
                    errorProvider2.SetIconPadding(lblUnitm2, 1);
                    errorProvider2.SetError(lblUnitm2, Localization.GetAppLocalString(410u) + "!");
                }
                else
                {
                    if (DoCalculateInclinationTemperature() < MaxKelvinProMeter && DoCalculateInclinationTemperature() != 0) //30 = max-KA, 0 = HA
                    {
                        DoEnableTemperatureErrorProvider();
                        lblHint.Text = Localization.GetAppLocalString(410u) + "!";

                        PminnumericUpDown.Value = previouspmin;
                        return;
                    }
                    else
                    {
                        DoDisableAllErrorProvider();
                    }
                }

                // Only accepted values become the rollback point.
                previouspmin = PminnumericUpDown.Value;
                            
                // Pmin EEP 8707 (0x2203)
                Parameter temptPminParameter = (Parameter)PminnumericUpDown.Tag;
                temptPminParameter.DefaultValue = (int)(UnitConversion.Meter2Pascal((float)PminnumericUpDown.Value) * 10);
                PminnumericUpDown.Tag = temptPminParameter;
            }
        }

        /// <summary>
        /// Keeps Tmin at least 10 below Tmax by lowering Tmin's Maximum. If Tmin's current value is
        /// above the new Maximum, NumericUpDown pulls it down and raises Tmin's handler. For
        /// example, Tmax 70 caps Tmin at 60.
        /// </summary>
        private void TmaxnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            lblHint.Text = "";

            if (DoNothing == false)
            {
                TminnumericUpDown.Maximum = TmaxnumericUpDown.Value - 10;
                DoDisableTemperatureErrorProvider();

                // Tmax EEP 8706 (0x2202)
                Parameter temptTmaxParameter = (Parameter)TmaxnumericUpDown.Tag;
                temptTmaxParameter.DefaultValue = (int)(UnitConversion.Celsius2Kelvin((float)TmaxnumericUpDown.Value) * 10);
                TmaxnumericUpDown.Tag = temptTmaxParameter;                
            }
        }

        /// <summary>
        /// Mirror of the Tmax handler: Tmax's Minimum follows Tmin plus 10, so Tmin 20 forces Tmax
        /// to at least 30.
        /// </summary>
        private void TminnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            lblHint.Text = "";

            if (DoNothing == false)
            {
                TmaxnumericUpDown.Minimum = TminnumericUpDown.Value + 10;
                DoDisableTemperatureErrorProvider();

                // Tmin EEP 8705 (0x2201)
                Parameter temptTminParameter = (Parameter)TminnumericUpDown.Tag;
                temptTminParameter.DefaultValue = (int)(UnitConversion.Celsius2Kelvin((float)TminnumericUpDown.Value) * 10);
                TminnumericUpDown.Tag = temptTminParameter;                
            }
        }

        /// <summary>
        /// Clears the temperature icons only once the spread per unit of pressure reaches
        /// MaxKelvinProMeter. Equal pressures give 0, so the icons stay in that case.
        /// </summary>
        private void DoDisableTemperatureErrorProvider()
        {
            if (DoCalculateInclinationTemperature() >= MaxKelvinProMeter)
            {
                errorProvider3.Clear();
                errorProvider4.Clear();
            }
        }

        private void DoEnableTemperatureErrorProvider()
        {
            errorProvider3.SetIconAlignment(lblUnitTemp1, ErrorIconAlignment.MiddleRight);
            errorProvider3.SetIconPadding(lblUnitTemp1, 1);
            errorProvider3.SetError(lblUnitTemp1, "nicht möglich!");

            errorProvider4.SetIconAlignment(lblUnitTemp2, ErrorIconAlignment.MiddleRight);
            errorProvider4.SetIconPadding(lblUnitTemp2, 1);
            errorProvider4.SetError(lblUnitTemp2, "nicht möglich!");
        }

        private void DoDisableAllErrorProvider()
        {
            errorProvider1.Clear();
            errorProvider2.Clear();
            errorProvider3.Clear();
            errorProvider4.Clear();
        }

        /// <summary>
        /// Returns (Tmax - Tmin) / |Pmax - Pmin| using decimal arithmetic. Equal pressures return 0
        /// instead of dividing by zero, and the pressure handlers treat 0 as acceptable.
        /// </summary>
        private Single DoCalculateInclinationTemperature()
        {            
            if (Math.Abs(PmaxnumericUpDown.Value - PminnumericUpDown.Value) != 0)
            {
                return (Single)( (TmaxnumericUpDown.Value - TminnumericUpDown.Value) / (Math.Abs(PmaxnumericUpDown.Value - PminnumericUpDown.Value))  );
            }
            else
            {
                return 0; //HA
            }
        }

        /// <summary>
        /// Absolute pressure gap, used by both pressure handlers for the threshold of 1.
        /// </summary>
        private Single DoCalculateDeltaMWs()
        {
            return (Single)(Math.Abs(PmaxnumericUpDown.Value - PminnumericUpDown.Value));
        }

        /// <summary>
        /// Clears the save status and reruns the form's load routine to read everything from the
        /// pump again.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            lblSaveState.Visible = false;
            btnSave.Enabled = true;
            Wizard_Load(null, null);
        }

        /// <summary>
        /// Builds a WSF record from the pump identity and from every group box that is enabled;
        /// fields of disabled groups are not assigned here. Any exception shows the failure string
        /// instead of the success string.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {   
            try
            {
                bool v2 = false;
                WSF data = new WSF();
                data.FileVersion = Globals.WizardFileVersion;
                data.KommunikataionType = (byte)this.corePump.CommunicationInterface;
                data.MinValue = (short) this.corePump.MinimumValue;
                data.MaxValue = (short) this.corePump.MaximumValue;

                // IrLow pumps store Pumpentype plus one, so type 0 is written as 1. Other
                // interfaces store CANPumptype and switch the control-mode conversion on through
                // v2.
                if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
                {
                    data.PumpType = (byte)(this.corePump.Pumpentype + 1);
                }
                else
                {
                    v2 = true;
                    data.PumpType = (byte)this.corePump.CANPumptype;
                }


                data.PumpFamily = (byte)this.corePump.PumpenFamilie;
                data.CanPumpType = this.CanPumpType;

                if (this.gbAllgemein.Enabled)
                {
                    data.ControlMode = v2 ? WizardHelper.ConvertControlMode(this.corePump.CANRegelart, this.corePump.PumpenFamilie) : (byte) this.corePump.IrLowControlMode;
                    data.Setvalue = WizardHelper.ConvertSetValue(this.corePump.CANRegelart, (float) this.nupSetpoint.Value);
                    data.PumpOnOff = WizardHelper.GetPumpState(this.rbOn.Checked);
                }
                

                if (this.gbBus.Enabled)
                {
                    // Checkbox states become 1 or 0 here, while several Sonstiges flags below use
                    // 1 or 255.
                    data.LocalRemote = this.cbLocaloperation.Checked ? (byte) 1 : (byte) 0;

                    //CAN-Address 255 = Multicast Address
                    data.CANAddress = WizardHelper.GetCANState((byte) this.nupCAN.Value);
                }
                

                if (this.gbDP.Enabled)
                {
                    data.DoublePumpOperation = WizardHelper.GetDPOperationState(this.rbAddition.Checked);
                    data.MemberPumpEnable = WizardHelper.GetMemberState(this.rbMasterfrei.Checked, this.rbSlaveFrei.Checked);
                    data.PumpSwapIntervall = WizardHelper.GetpumpSwapTime((byte) this.nupPumpentausch.Value);
                    data.SSMMode = WizardHelper.GetSSMSBMMode(this.cbSSMMode.SelectedIndex);

                    data.SBMMode = WizardHelper.GetSSMSBMMode(this.cbSBMMode.SelectedIndex);

                    //Doppelpumpenbetrieb - Stop-Ausfallbetrieb
                    data.ErrorOperationValue = (short) this.nupEmergencyOperation.Value;
                }
                

                if (this.gbSonstiges.Enabled)
                {
                    data.AutoNight = this.rbAutoNightfree.Checked ? (byte) 1 : (byte) 255;
                    data.Key = this.rbKeyaktiv.Checked ? (byte) 1 : (byte) 255;
                    data.FactoryReset = 0;
                    // 1 is written for horizontal and 2 for any other orientation.
                    data.DisplayOrientation = this.rbDisplayHorizontal.Checked ? (byte) 1 : (byte) 2;
                    data.SBM = WizardHelper.GetSBMState(this.cbSBM.SelectedIndex);
                    data.SSM = WizardHelper.GetSSMState(this.cbSSM.SelectedIndex, this.corePump.PumpenFamilie);
                    data.PumpKickIntervall = WizardHelper.GetpumpKickTime((byte) this.nupPumpkickhours.Value);
                    data.PressureCorrection = this.rbKorrekturfrei.Checked ? (byte)1 : (byte)0xFF;
                }
                

                if (this.gbError.Enabled)
                {
                    // The file encodes heating as 1 and air conditioning as 2, unlike the 0 and 1
                    // seeded into parameter 8711 on read.
                    data.ErrorDetection = this.rbHeating.Checked ? (byte) 1 : (byte) 2;
                    data.AutoresetTime = (short) this.nupAutoresetTime.Value;
                }
                

                if (this.gbTemp.Enabled)
                {
                    // Pressures are scaled by ten and truncated, so 4.5 becomes 45.
                    // Decimal-to-short and decimal-to-byte casts throw OverflowException out of
                    // range, which a negative Celsius temperature would trigger, ending in the
                    // failure message.
                    data.Pmin = (short) (this.PminnumericUpDown.Value * 10);
                    data.Pmax = (short) (this.PmaxnumericUpDown.Value * 10);
                    data.Tmin = (byte) this.TminnumericUpDown.Value;
                    data.Tmax = (byte) this.TmaxnumericUpDown.Value;
                    // These take Pmax's range limits, not the chosen pressures.
                    data.PfTmaxValue = (short) this.PmaxnumericUpDown.Maximum;
                    data.PfTminValue = (short) this.PmaxnumericUpDown.Minimum;
                }
                

                if (this.gbAnalogIn.Enabled)
                {
                    // The pressure-sensor index goes through GetSBMState, while the set-value
                    // index is stored as is.
                    data.IN1Value = WizardHelper.GetSBMState(this.cbExtPressure.SelectedIndex);
                    data.IN2Value = (byte) this.cbExtSetvalue.SelectedIndex;
                    data.IN1MaxValue = (byte) this.cbExtPressureMax.SelectedIndex;
                }
                
                // Written regardless of which groups are enabled.
                data.IFModule = (byte) this.corePump.InterfaceModule;

                if (this.gbPID.Enabled)
                {
                    data.PValue = (short) this.nupP.Value;
                    data.IValue = (short) this.nupI.Value;
                    data.DValue = (short) this.nupD.Value;
                }                

                // Slashes in the pump name are replaced with underscores so the name cannot add
                // folders to the path under SaveFilePath.
                ServiceTool.Core.ServiceFileManager.SaveFile(ServiceTool.Properties.Settings.Default.SaveFilePath + "\\" + ServiceTool.Core.Globals.GenerateFilename(this.corePump.PumpName.Replace("/", "_") ,".wsf"), "", data);
                lblSaveState.Visible = true;
                lblSaveState.Text = Localization.GetAppLocalString(436u);
            }
            catch (Exception)
            {
                lblSaveState.Visible = true;
                lblSaveState.Text = Localization.GetAppLocalString(437u);
            }
        }

        /// <summary>
        /// Loads a .wsf file and applies it only when its pump family, pump type and CAN pump type
        /// all match the connected pump. Each mismatch shows both values and stops. Exceptions from
        /// the dialog, the read or applying the data are swallowed with no message.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            lblSaveState.Visible = false;

            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.InitialDirectory = ServiceTool.Properties.Settings.Default.SaveFilePath;
                dlg.Filter = "LORROBEX-Setup (*.wsf) | *.wsf";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    WSF readFileData = ServiceFileManager.ReadFile(dlg.FileName, "");

                    if((PumpEnums.PumpenFamilie)readFileData.PumpFamily != corePump.PumpenFamilie)
                    {
                        Globals.ShowHint(Localization.GetAppLocalString(410u) + "\r\n" + Localization.GetAppLocalString(3u) + ": " + GetPumpFamilyPlaintext((PumpEnums.PumpenFamilie)this.corePump.PumpenFamilie) + "\r\n" + Localization.GetAppLocalString(434u) + ": " + GetPumpFamilyPlaintext((PumpEnums.PumpenFamilie)readFileData.PumpFamily),
                            Localization.GetAppLocalString(0u), "");
                        return;
                    }
                    // The file's PumpType is compared as a CANPumptype, whereas btnSave_Click
                    // writes Pumpentype plus one for IrLow pumps.
                    if ((PumpEnums.CANPumptype)readFileData.PumpType != this.corePump.CANPumptype)
                    {
                        Globals.ShowHint(Localization.GetAppLocalString(410u) + "\r\n" + Localization.GetAppLocalString(3u) + ": " + Localization.GetAppLocalString(123u) + " " + GetPumpTypePlaintext(this.corePump.CANPumptype) + "\r\n" + Localization.GetAppLocalString(434u) + ": " + Localization.GetAppLocalString(123u) + " " + GetPumpTypePlaintext((PumpEnums.CANPumptype)readFileData.PumpType),
                            Localization.GetAppLocalString(0u), "");
                        return;
                    }
                    if (readFileData.CanPumpType != this.corePump.CanPumpType)
                    {
                        Globals.ShowHint(Localization.GetAppLocalString(410u) + "\r\n" + Localization.GetAppLocalString(3u) + ": " + PumptypePlaintext.GetPumptypePlaintext(this.corePump.CanPumpType) + "\r\n" + Localization.GetAppLocalString(434u) + ": " + Localization.GetAppLocalString(123u) + " " + PumptypePlaintext.GetPumptypePlaintext(readFileData.CanPumpType), Localization.GetAppLocalString(0u), "");
                        return;
                    }
                                        
                    // After applying the data, the wizard returns to the first tab with Back
                    // disabled and Next enabled.
                    AddReadedData2GUI(readFileData);
                    tcMain.SelectedIndex = 0;
                    if (tcMain.SelectedIndex == 0)
                    {
                        btnLeft.Enabled = false;
                        btnRight.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ile and Mvie both show "TL" and Stratos shows its own name; any other family yields an
        /// empty string.
        /// </summary>
        private string GetPumpFamilyPlaintext(PumpEnums.PumpenFamilie family)
        {
            string PumpFamilyStr = string.Empty;

            switch (family)
            {
                case PumpEnums.PumpenFamilie.Stratos:
                    PumpFamilyStr = "Stratos";
                break;

                case PumpEnums.PumpenFamilie.Ile:
                case PumpEnums.PumpenFamilie.Mvie:
                    PumpFamilyStr = "TL";
                break;

                default:
                break;
            }

            return PumpFamilyStr;
        }

        /// <summary>
        /// Chooses localized string 221 for a single pump and 233 for every other type.
        /// </summary>
        private string GetPumpTypePlaintext(PumpEnums.CANPumptype pumptype)
        {
            return Localization.GetAppLocalString(pumptype == PumpEnums.CANPumptype.SinglePumpe ? 221u : 233u);
        }
    }
}
