/*
 * Reads pump settings through getData, which fills corePump, and shows them on the wizard's
 * controls. Each control also gets a Parameter object through WizardHelper.
 * cbControlMode_SelectedIndexChanged works from the pump family and the control-mode index. It
 * decides which group boxes are enabled and which tab flags are written into tappages, then calls
 * the readers (GetSontigesValues, GetErrorValues, GetAnalogValues, GetPIDValues, GetTempValues,
 * GetSollwert). When a reader returns false, the handler disables that reader's group. The readers
 * in this file return false on any exception and on a -255 read result; GetPumpMemberValue signals
 * failure with -1. The handler sets the enabled state of gbAutonacht before calling
 * GetSontigesValues, because that method checks it to decide what to read.
 */
namespace ServiceTool.UI.Forms
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ServiceTool.Core;
    using WeifenLuo.WinFormsUI.Docking;

    #endregion

    /// <summary>
    /// Diese Klasse zeigt die Wizard
    /// </summary>
    public partial class Wizard : Form
    {

        /// <summary>
        /// The cb control mode_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void cbControlMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any exception in this handler is swallowed. Controls keep whatever enabled state and
            // values were set before the failing step.
            try
            {
                // These defaults are applied on every mode change and the branches below override
                // them. The decimal constructor takes lo, mid, hi and flags; 65536 puts scale 1 in
                // bits 16 to 23, so value 1 becomes an increment of 0.1, matching one decimal
                // place.
                nupSetpoint.Enabled = true;
                gbDruckwertkorrektur.Enabled = false;
                this.lblUnit.Text = "m";
                nupSetpoint.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
                nupSetpoint.DecimalPlaces = 1;
                // Indices 0 and 1 share one family switch. Indices 2 and 3 go to the else branch.
                // Any other index, including -1 for no selection, leaves only the defaults above.
                if (cbControlMode.SelectedIndex == 1 || cbControlMode.SelectedIndex == 0)
                {
                    // If the family is none of Ile, Stratos or Mvie, only the common reads at the
                    // end of this branch run.
                    if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                    {
                        #region Ile/95%, P-v/P-c

                        gbAutonacht.Enabled = false;
                        this.gbSonstiges.Enabled = true;
                        // tappages records each tab's Tag as an int: slot 3 Sonstiges, 4 Error, 5
                        // Temp, 6 AnalogIN, 7 PID. 1 marks the tab as used and 0 as unused. The
                        // Tag is assigned first and then unboxed, so it must hold an int for the
                        // cast to succeed.
                        this.tpSonstiges.Tag = 1;
                        this.tappages[3] = (int)this.tpSonstiges.Tag;
                        this.gbError.Enabled = true;
                        this.tpError.Tag = 1;
                        this.tappages[4] = (int)this.tpError.Tag;
                        this.gbTemp.Enabled = false;
                        this.tpTemp.Tag = 0;
                        this.tappages[5] = (int)this.tpTemp.Tag;
                        this.gbAnalogIn.Enabled = true;
                        this.tpAnalogIN.Tag = 1;
                        this.tappages[6] = (int)this.tpAnalogIN.Tag;
                        this.gbPID.Enabled = false;
                        this.tpPID.Tag = 0;
                        this.tappages[7] = (int)this.tpPID.Tag;
                        // The combo boxes are refilled before GetAnalogValues runs, so the analog
                        // reader finds their item lists in place.
                        this.AddAnalogComboBoxValue();
                        if (!this.GetAnalogValues())
                        {
                            this.gbAnalogIn.Enabled = false;
                        }

                        if (cbControlMode.SelectedIndex == 0)
                        {
                            gbDruckwertkorrektur.Enabled = true;
                        }

                        // Runs after AddAnalogComboBoxValue, which disabled cbExtPressureMax for
                        // Ile. It enables cbExtPressure and the pressure-correction group for both
                        // index 0 and index 1.
                        this.EnableControlsILE();

                        #endregion
                    }
                    else if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                    {
                        #region Stratos/95%, P-v/P-c

                        // Stratos is the only family that enables gbAutonacht here, so only
                        // Stratos gets the auto-night read in GetSontigesValues. gbAnalogIn and
                        // tappages[6] are not touched in this branch and keep their previous
                        // state.
                        gbAutonacht.Enabled = true;
                        this.gbSonstiges.Enabled = true;
                        this.tpSonstiges.Tag = 1;
                        this.tappages[3] = (int)this.tpSonstiges.Tag;
                        this.gbError.Enabled = true;
                        this.tpError.Tag = 1;
                        this.tappages[4] = (int)this.tpError.Tag;
                        this.gbTemp.Enabled = false;
                        this.tpTemp.Tag = 0;
                        this.tappages[5] = (int)this.tpTemp.Tag;
                        this.gbPID.Enabled = false;
                        this.tpPID.Tag = 0;
                        this.tappages[7] = (int)this.tpPID.Tag;

                        #endregion
                    }
                    else if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
    
                    {
                        #region Mvie/95%, P-v/P-c

                        // For Mvie, index 0 shows the setpoint in bar with 0.1 steps. Index 1
                        // switches to a speed setpoint in RPM.
                        if (cbControlMode.SelectedIndex == 0)
                        {
                            gbAutonacht.Enabled = false;
                            this.gbSonstiges.Enabled = true;
                            this.tpSonstiges.Tag = 1;
                            this.tappages[3] = (int)this.tpSonstiges.Tag;
                            // Mvie disables the error tab in both index branches, so its flag in
                            // tappages[4] is 0.
                            this.gbError.Enabled = false;
                            this.tpError.Tag = 0;
                            this.tappages[4] = (int)this.tpError.Tag;
                            this.gbTemp.Enabled = false;
                            this.tpTemp.Tag = 0;
                            this.tappages[5] = (int)this.tpTemp.Tag;
                            this.gbAnalogIn.Enabled = true;
                            this.tpAnalogIN.Tag = 1;
                            this.tappages[6] = (int)this.tpAnalogIN.Tag;
                            this.gbPID.Enabled = false;
                            this.tpPID.Tag = 0;
                            this.tappages[7] = (int)this.tpPID.Tag;
                            // Overrides the default "m" unit set at the top of the handler.
                            this.lblUnit.Text = "Bar";
                            this.AddAnalogComboBoxValue();
                            if (!this.GetAnalogValues())
                            {
                                this.gbAnalogIn.Enabled = false;
                            }

                            // EnableControlsMVIE enables both external-pressure combos.
                            // AddAnalogComboBoxValue does not disable cbExtPressureMax for Mvie,
                            // so both stay enabled.
                            this.EnableControlsMVIE();
                        }
                        else
                        {
                            gbAutonacht.Enabled = false;
                            this.gbSonstiges.Enabled = true;
                            this.tpSonstiges.Tag = 1;
                            this.tappages[3] = (int)this.tpSonstiges.Tag;
                            this.gbError.Enabled = false;
                            this.tpError.Tag = 0;
                            this.tappages[4] = (int)this.tpError.Tag;
                            this.gbTemp.Enabled = false;
                            this.tpTemp.Tag = 0;
                            this.tappages[5] = (int)this.tpTemp.Tag;
                            this.gbAnalogIn.Enabled = true;
                            this.tpAnalogIN.Tag = 1;
                            this.tappages[6] = (int)this.tpAnalogIN.Tag;
                            this.gbPID.Enabled = false;
                            this.tpPID.Tag = 0;
                            this.tappages[7] = (int)this.tpPID.Tag;
                            this.AddAnalogComboBoxValue();
                            if (!this.GetAnalogValues())
                            {
                                this.gbAnalogIn.Enabled = false;

                            }

                            // The speed setpoint moves in whole steps of 10 with no decimals, e.g.
                            // 1500, 1510. Both external-pressure combos are turned off in this
                            // mode.
                            this.lblUnit.Text = "RPM";
                            nupSetpoint.Increment = new decimal(10);
                            nupSetpoint.DecimalPlaces = 0;
                            cbExtPressure.Enabled = false;
                            cbExtPressureMax.Enabled = false;
                        }

                        #endregion
                    }

                    // These three reads run after the family branch for every family with index 0
                    // or 1. Each one disables only its own control on failure; the other reads
                    // still run.
                    if (!this.GetSontigesValues())
                    {
                        this.gbSonstiges.Enabled = false;
                    }

                    if (!GetErrorValues())
                    {
                        this.gbError.Enabled = false;
                    }

                    // A failed setpoint read disables nupSetpoint, overriding the enable at the
                    // top of the handler.
                    if (!GetSollwert())
                    {
                        this.nupSetpoint.Enabled = false;
                    }
                }
                else if (cbControlMode.SelectedIndex == 2 || cbControlMode.SelectedIndex == 3)
                {
                    // Constant-speed mode is index 3 on Stratos and index 2 on Ile. Despite the
                    // region label, this block handles both.
                    if ((this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos && this.cbControlMode.SelectedIndex == 3) ||
                        (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile && this.cbControlMode.SelectedIndex == 2))
                    {
                        #region Stratos/constant speed

                        this.gbAutonacht.Enabled = false;
                        this.gbSonstiges.Enabled = true;
                        this.tpSonstiges.Tag = 1;
                        this.tappages[3] = (int)this.tpSonstiges.Tag;
                        this.gbError.Enabled = true;
                        this.tpError.Tag = 1;
                        this.tappages[4] = (int)this.tpError.Tag;
                        this.gbTemp.Enabled = false;
                        this.tpTemp.Tag = 0;
                        this.tappages[5] = (int)this.tpTemp.Tag;
                        // Only Ile gets the analog tab here. Stratos leaves gbAnalogIn and
                        // tappages[6] as they were.
                        if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                        {                        
                            this.gbAnalogIn.Enabled = true;
                            this.tpAnalogIN.Tag = 1;
                            this.tappages[6] = (int)this.tpAnalogIN.Tag;
                            this.AddAnalogComboBoxValue();
                            if (!this.GetAnalogValues())
                            {
                                this.gbAnalogIn.Enabled = false;
                            }
                            cbExtPressure.Enabled = false;
                            cbExtPressureMax.Enabled = false;
                            gbDruckwertkorrektur.Enabled = false;
                            cbExtPressureMax.Enabled = false;
                        }

                        this.gbPID.Enabled = false;
                        this.tpPID.Tag = 0;
                        this.tappages[7] = (int)this.tpPID.Tag;
                        if (!this.GetSontigesValues())
                        {
                            this.gbSonstiges.Enabled = false;
                        }

                        if (!this.GetErrorValues())
                        {
                            this.gbError.Enabled = false;
                        }

                        // Setpoint is a speed in RPM with steps of 10 and no decimals, as in the
                        // Mvie speed mode.
                        this.lblUnit.Text = "RPM";
                        nupSetpoint.Increment = new decimal(10);
                        nupSetpoint.DecimalPlaces = 0;

                        #endregion
                    }
                    
                    // This is a separate if rather than an else. The family and index pairs tested
                    // by the three blocks do not overlap, so at most one of them runs for a given
                    // combination.
                    if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos && this.cbControlMode.SelectedIndex == 2)
                    {
                        #region Stratos/T-const.

                        this.gbAutonacht.Enabled = false;
                        this.gbSonstiges.Enabled = true;
                        this.tpSonstiges.Tag = 1;
                        this.tappages[3] = (int)this.tpSonstiges.Tag;
                        this.gbError.Enabled = true;
                        this.tpError.Tag = 1;
                        this.tappages[4] = (int)this.tpError.Tag;
                        // Unlike the other blocks, the Sonstiges and error reads here run before
                        // the temperature group is configured.
                        if (!this.GetSontigesValues())
                        {
                            this.gbSonstiges.Enabled = false;
                        }

                        if (!this.GetErrorValues())
                        {
                            this.gbError.Enabled = false;
                        }

                        this.gbTemp.Enabled = true;
                        this.tpTemp.Tag = 1;
                        this.tappages[5] = (int)this.tpTemp.Tag;
                        // The setpoint is disabled in temperature mode. The final GetSollwert
                        // check can only disable it, so it stays disabled whatever that read
                        // returns.
                        this.nupSetpoint.Enabled = false;
                        this.gbPID.Enabled = false;
                        this.tpPID.Tag = 0;
                        this.tappages[7] = (int)this.tpPID.Tag;

                        this.lblUnit.Text = "m";
                        // GetTempValues runs only in this Stratos index 2 path. A failed read
                        // disables the temperature group after it was just enabled.
                        if (!this.GetTempValues())
                        {
                            gbTemp.Enabled = false;
                        }                       
                        #endregion
                    }
                  

                    // Variable-temperature mode is index 3 on Ile and index 2 on Mvie. It enables
                    // the analog and PID tabs and gives a percentage setpoint.
                    if ((this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile && this.cbControlMode.SelectedIndex == 3) ||
                        (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie && this.cbControlMode.SelectedIndex == 2))
                    {
                        #region Ile/Mvie T-var

                        gbAutonacht.Enabled = false;
                        this.gbSonstiges.Enabled = true;
                        this.tpSonstiges.Tag = 1;
                        this.tappages[3] = (int)this.tpSonstiges.Tag;

                        // The error tab is used for Ile only. Mvie marks it unused, matching the
                        // Mvie blocks above.
                        if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                        {
                            this.gbError.Enabled = true;
                            this.tpError.Tag = 1;
                            this.tappages[4] = (int)this.tpError.Tag;
                        }
                        else
                        {
                            this.gbError.Enabled = false;
                            this.tpError.Tag = 0;
                            this.tappages[4] = (int)this.tpError.Tag;
                        }

                        nupSetpoint.Enabled = true;
                        gbAnalogIn.Enabled = true;
                        tpAnalogIN.Tag = 1;
                        gbTemp.Enabled = false;
                        tpTemp.Tag = 0;
                        tappages[5] = (int)tpTemp.Tag;
                        gbAnalogIn.Enabled = true;
                        tpAnalogIN.Tag = 1;
                        tappages[6] = (int)tpAnalogIN.Tag;
                        // AddAnalogComboBoxValue disables cbExtPressureMax for Ile, and the next
                        // lines disable it again for both families while enabling cbExtPressure.
                        AddAnalogComboBoxValue();
                        gbPID.Enabled = true;
                        tpPID.Tag = 1;
                        tappages[7] = (int)tpPID.Tag;
                        cbExtPressure.Enabled = true;
                        cbExtPressureMax.Enabled = false;
                        gbDruckwertkorrektur.Enabled = false;
                        // All four group reads run in order, and each failure disables only its
                        // own group.
                        if (!GetSontigesValues())
                        {
                            gbSonstiges.Enabled = false;
                        }

                        if (!GetErrorValues())
                        {
                            gbError.Enabled = false;
                        }

                        if (!GetAnalogValues())
                        {
                            gbAnalogIn.Enabled = false;
                        }

                        if (!GetPIDValues())
                        {
                            gbPID.Enabled = false;
                        }

                        // Percent setpoint: the increment is 1 but one decimal place is shown, so
                        // values such as 55.5 can still be typed.
                        lblUnit.Text = "%";
                        nupSetpoint.Increment = (decimal)1;
                        nupSetpoint.DecimalPlaces = 1;

                        #endregion
                    }

                    // Runs for every index 2 or 3 case, including family and index pairs that
                    // matched none of the blocks above, e.g. Mvie with index 3.
                    if (!this.GetSollwert())
                    {
                        this.nupSetpoint.Enabled = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enable controls Ile
        /// </summary>
        private void EnableControlsILE()
        {
            // Used only in the Ile index 0 and 1 path, after AddAnalogComboBoxValue. It leaves
            // cbExtPressureMax disabled.
            cbExtPressure.Enabled = true;
            cbExtPressureMax.Enabled = false;
            gbDruckwertkorrektur.Enabled = true;
        }


        /// <summary>
        /// Enable controls Mvie
        /// </summary>
        private void EnableControlsMVIE()
        {
            // Used only for Mvie index 0. Mvie is the only family whose maximum-pressure combo is
            // enabled.
            cbExtPressure.Enabled = true;
            cbExtPressureMax.Enabled = true;
        }

        /// <summary>
        /// Adds the analog combo box value.
        /// </summary>
        private void AddAnalogComboBoxValue()
        {
            // All three lists are cleared before AddRange, so repeated mode changes do not keep
            // appending the same entries.
            this.cbExtPressure.Items.Clear();
            this.cbExtPressureMax.Items.Clear();
            this.cbExtSetvalue.Items.Clear();
            cbExtSetvalue.Items.AddRange(extsetvaluesensor);
            cbExtPressure.Items.AddRange(extpressuresensor);
            cbExtPressureMax.Items.AddRange(extpressuresensormax);
            // For Mvie the enabled state of cbExtPressureMax is left to the caller.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                cbExtPressureMax.Enabled = false;
            }
        }

        /// <summary>
        /// Gets the allgemein values.
        /// </summary>
        /// <returns>
        ///  is bool
        /// </returns>
        private bool GetAllgemeinValues()
        {
            try
            {
                Parameter parameter;
                // The service-tool mode read comes first; the control-mode conversion below uses
                // corePump fields filled by getData.
                getData.GetServiceToolMode();
                // ConvertControlMode gives a 1-based mode number and the combo index is 0-based,
                // so a result of 1 selects index 0.
                cbControlMode.SelectedIndex = WizardHelper.ConvertControlMode(this.corePump.CANRegelart, this.corePump.PumpenFamilie) - 1;

                parameter = new Parameter();
                // The parameter carries the pump's current control mode as its value, and it is
                // attached to the combo box.
                WizardHelper.AddData2Parameter(parameter, 8193, 3, -1, 0, (int)this.corePump.CANRegelart, 1);
                WizardHelper.AddParameter2Combobox(cbControlMode, parameter);
                getData.GetPumpSollwertValue();
                // The range comes from the pump's minimum and maximum setpoint and is set before
                // CheckMinMax places SetValue into the control.
                this.nupSetpoint.Minimum = (decimal)this.corePump.MinimumValue;
                this.nupSetpoint.Maximum = (decimal)this.corePump.MaximumValue;
                this.CheckMinMax(this.corePump.SetValue, this.nupSetpoint);

                parameter = new Parameter();
                short pwm = -1;
                // The setpoint becomes a share of the maximum scaled by 10000. For example, 5.0
                // with a maximum of 10.0 gives 0.5 × 100 × 100 = 5000. Because the value is at
                // most Maximum, the result is at most 10000 and fits a short. The cast truncates
                // any fraction.
                pwm = (short)(((float)((float)this.nupSetpoint.Value / (float)this.corePump.MaximumValue) * 100f) * 100f);
                WizardHelper.AddData2Parameter(parameter, 8192, 3, -1, 0, pwm, 4);
                WizardHelper.AddParameter2NummericUpDown(nupSetpoint, parameter);
                
                parameter = new Parameter();
                getData.GetPumpOnValue();
                // Only the radio button that matches the pump's on state gets a parameter, with
                // value 1 for on and 0 for off.
                if (this.corePump.PumpOnState)
                {
                    rbOn.Checked = true;
                    WizardHelper.AddData2Parameter(parameter, 8194, 3, -1, 0, 1, 1);
                    WizardHelper.AddParameter2RadioButton(this.rbOn, parameter);
                }
                else
                {
                    rbOff.Checked = true;
                    WizardHelper.AddData2Parameter(parameter, 8194, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2RadioButton(this.rbOff, parameter);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the bus values.
        /// </summary>
        /// <returns>
        ///  is bool
        /// </returns>
        private bool GetBusValues()
        {
            try
            {
                string textboxValue = string.Empty;
                int errorCode = 0;
                
                Parameter parameter = new Parameter();
                // A default parameter with value 0 is attached first. It is replaced only when a
                // read succeeds with a value in range.
                WizardHelper.AddData2Parameter(parameter, 9216, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2NummericUpDown(nupCAN, parameter);
                // For CAN modules the address range is 0 to 127, set before the read so the range
                // check below can use it.
                if (this.corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN)
                {
                    this.nupCAN.Enabled = true;
                    this.nupCAN.Minimum = 0;
                    this.nupCAN.Maximum = 127;
                    // GetPumpValue returns -255 when the read fails. The method then returns false
                    // at once and skips the local-operation read below.
                    int resultcan = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 36, 0, 0, 239 }, 1, "CAN-Adresse", ref textboxValue, 9216, ref errorCode, 1);
                    if (resultcan != -255)
                    {
                        // An in-range address gets its own parameter. An out-of-range one shows 0
                        // and keeps the default parameter from above.
                        if ((decimal)resultcan <= this.nupCAN.Maximum && (decimal)resultcan >= this.nupCAN.Minimum)
                        {
                            Parameter parametercan = new Parameter();
                            this.CheckMinMax(resultcan, nupCAN);
                            WizardHelper.AddData2Parameter(parametercan, 9216, 3, -1, 0, resultcan, 1);
                            WizardHelper.AddParameter2NummericUpDown(nupCAN, parametercan);
                        }
                        else
                        {
                            this.nupCAN.Value = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // This check is chained to the CAN check above. As a result, its else branch
                // disables nupCAN only when the module is neither CAN, BaCnet nor Modbus.
                else if (this.corePump.InterfaceModule == PumpEnums.InterfaceModule.BaCnet ||
                    this.corePump.InterfaceModule == PumpEnums.InterfaceModule.Modbus)
                {
                    nupCAN.Enabled = true;
                    nupCAN.Minimum = 0;
                    nupCAN.Maximum = 127;
                    // BaCnet and Modbus modules show their address in the same nupCAN control with
                    // the same 0 to 127 range, but read and record parameter 9240 instead of 9216.
                    int resultcan = (int)getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 36, 24, 0, 239 }, 1, "IF-Modul Adresse", ref textboxValue, 9240, ref errorCode, 1);
                    if (resultcan != -255)
                    {
                        if ((decimal)resultcan <= nupCAN.Maximum && (decimal)resultcan >= nupCAN.Minimum)
                        {
                            Parameter parametercan = new Parameter();
                            this.CheckMinMax(resultcan, nupCAN);
                            WizardHelper.AddData2Parameter(parametercan, 9240, 3, -1, 0, resultcan, 1);
                            WizardHelper.AddParameter2NummericUpDown(nupCAN, parametercan);
                        }
                        else
                        {
                            this.nupCAN.Value = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // nupCAN stays disabled but keeps the default parameter attached at the start.
                    nupCAN.Enabled = false;
                }
                
                parameter = new Parameter();
                // The read comes before the default parameter is attached. The same parameter
                // object is then updated in place when the pump reports 1.
                int locoper = (int)getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 32, 48, 0, 239 }, 1, "Lokalbetrieb", ref textboxValue, 8240, ref errorCode, 1);
                WizardHelper.AddData2Parameter(parameter, 8240, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2Checkbox(cbLocaloperation, parameter);
                if (locoper != -255)
                {
                    // Only 1 checks the box. Any other successful value leaves the checkbox as it
                    // was and the parameter at 0.
                    if (locoper == 1)
                    {
                        cbLocaloperation.Checked = true;
                        WizardHelper.AddData2Parameter(parameter, 8240, 3, -1, 0, 1, 1);
                        WizardHelper.AddParameter2Checkbox(cbLocaloperation, parameter);                      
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
        /// Gets the DP values.
        /// </summary>
        /// <returns>
        ///  is bool
        /// </returns>
        private bool GetDPValues()
        {
            try
            {
                string textboxValue = string.Empty;
                int errorCode = 0;

                Parameter parameter = new Parameter();
                // A false result from the double-pump operation read ends the method before any
                // other double-pump control is set.
                if (getData.GetPumpDPOperationValue())
                {
                    // Any mode other than Addition selects rbHaupt with value 0.
                    if (this.corePump.DoublePumpOperation == PumpEnums.DoublePumpBetrieb.Addition)
                    {
                        this.rbAddition.Checked = true;
                        WizardHelper.AddData2Parameter(parameter, 8981, 3, -1, 0, 1, 1);
                        WizardHelper.AddParameter2RadioButton(rbAddition, parameter);
                    }
                    else
                    {
                        rbHaupt.Checked = true;
                        WizardHelper.AddData2Parameter(parameter, 8981, 3, -1, 0, 0, 1);
                        WizardHelper.AddParameter2RadioButton(rbHaupt, parameter);
                    }
                }
                else
                {
                    return false;
                }

                // The range 0 to 127 is set before the read so the in-range test below can use it.
                this.nupPumpentausch.Enabled = true;
                this.nupPumpentausch.Minimum = 0;
                this.nupPumpentausch.Maximum = 127;
                Parameter parameter2 = new Parameter();
                // The default 0 parameter is attached right after the read and is overwritten only
                // for an in-range value.
                int resultpumpswap = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 35, 34, 0, 239 }, 1, "Pumpentauschzeit", ref textboxValue, 8994, ref errorCode, 1);
                WizardHelper.AddData2Parameter(parameter2, 8994, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2NummericUpDown(nupPumpentausch, parameter2);
                if (resultpumpswap != -255)
                {
                    if ((decimal)resultpumpswap <= this.nupPumpentausch.Maximum && (decimal)resultpumpswap >= this.nupPumpentausch.Minimum)
                    {
                        this.CheckMinMax(resultpumpswap, nupPumpentausch);
                        WizardHelper.AddData2Parameter(parameter2, 8994, 3, -1, 0, resultpumpswap, 1);
                        WizardHelper.AddParameter2NummericUpDown(nupPumpentausch, parameter2);
                    }
                    else
                    {
                        // An out-of-range swap time shows 0 and keeps the default parameter.
                        this.nupPumpentausch.Value = 0;
                    }
                }
                else
                {
                    return false;
                }

                Parameter parametermaster = new Parameter();
                // -1 marks a failed member read. Other values are decoded by the switch below.
                int membervalue = this.getData.GetPumpMemberValue();
                if (membervalue != -1)
                {
                    // The switch treats the value as two flags: bit 0 frees the master and bit 1
                    // frees the slave. For example, 2 gives master locked and slave free. Values
                    // above 3 check no button and do not count as a failure.
                    switch (membervalue)
                    {
                        case 0:
                            this.rbMastergesperrt.Checked = true;
                            this.rbSlaveGesperrt.Checked = true;
                            break;
                        case 1:
                            this.rbMasterfrei.Checked = true;
                            this.rbSlaveGesperrt.Checked = true;
                            break;
                        case 2:
                            this.rbMastergesperrt.Checked = true;
                            this.rbSlaveFrei.Checked = true;
                            break;
                        case 3:
                            this.rbMasterfrei.Checked = true;
                            this.rbSlaveFrei.Checked = true;
                            break;
                    }
                }
                else
                {
                    return false;
                }

                // One parameter with value 0 is shared by all four radio buttons, whatever member
                // value was read.
                WizardHelper.AddData2Parameter(parametermaster, 8995, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(rbMastergesperrt, parametermaster);
                WizardHelper.AddParameter2RadioButton(rbSlaveGesperrt, parametermaster);
                WizardHelper.AddParameter2RadioButton(rbMasterfrei, parametermaster);
                WizardHelper.AddParameter2RadioButton(rbSlaveFrei, parametermaster);

                // SSM mode is read only while cbSSMMode is enabled. Its enabled state is set
                // outside this method.
                if (cbSSMMode.Enabled)
                {
                    Parameter paramSSM = new Parameter();
                    int resultSSMMode = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 35, 51, 0, 239 }, 1, "SSM mode", ref textboxValue, 8994, ref errorCode, 1);
                    WizardHelper.AddData2Parameter(paramSSM, 9011, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2Combobox(cbSSMMode, paramSSM);
                    if (resultSSMMode != -255)
                    {
                        if (resultSSMMode <= this.cbSSMMode.Items.Count)
                        {
                            WizardHelper.AddData2Parameter(paramSSM, 9011, 3, -1, 0, resultSSMMode, 1);
                            WizardHelper.AddParameter2Combobox(cbSSMMode, paramSSM);
                            // The raw pump value is used directly as the combo index.
                            this.cbSSMMode.SelectedIndex = resultSSMMode;
                        }
                        else
                        {
                            cbSSMMode.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // SBM mode follows the same pattern as SSM mode: it is read only while its combo
                // is enabled and its value is used directly as the index.
                if (cbSBMMode.Enabled)
                {
                    Parameter paramSSM = new Parameter();
                    int resultSBMMode = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 35, 50, 0, 239 }, 1, "SBM mode", ref textboxValue, 8994, ref errorCode, 1);
                    WizardHelper.AddData2Parameter(paramSSM, 9010, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2Combobox(cbSBMMode, paramSSM);
                    if (resultSBMMode != -255)
                    {
                        if (resultSBMMode <= this.cbSBMMode.Items.Count)
                        {
                            WizardHelper.AddData2Parameter(paramSSM, 9010, 3, -1, 0, resultSBMMode, 1);
                            WizardHelper.AddParameter2Combobox(cbSBMMode, paramSSM);
                            this.cbSBMMode.SelectedIndex = resultSBMMode;
                        }
                        else
                        {
                            cbSBMMode.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Maximum and minimum speed are read first, because the emergency-operation range
                // and the percent conversion below depend on them.
                getData.ReadPumpMaxSpeed();
                getData.ReadPumpMinSpeed();

                this.nupEmergencyOperation.Enabled = true;
                // The minimum sits 10 below the pump's minimum speed and the control moves in
                // steps of 10.
                this.nupEmergencyOperation.Minimum = (decimal)(this.corePump.PumpMinSpeed - 10);
                this.nupEmergencyOperation.Maximum = (decimal)this.corePump.PumpMaxSpeed;
                this.nupEmergencyOperation.Increment = 10;
                Parameter parameteremergreg = new Parameter();
                // Factor 0.01 scales the raw reading. The result is compared against -255 as a
                // double to detect a failed read.
                double resultSBMValue = this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 34, 12, 0, 239 }, 0.01, "Interrupted Operation Setpoint", ref textboxValue, 8716, ref errorCode, 1);
                WizardHelper.AddData2Parameter(parameteremergreg, 8716, 3, -1, 0, 0, 3);
                WizardHelper.AddParameter2NummericUpDown(nupEmergencyOperation, parameteremergreg);
                if (resultSBMValue != -255d)
                {
                    Decimal value = 0;
                    // Readings up to 100 count as a percent of maximum speed. For example, 50 with
                    // a maximum of 3000 gives 1500 RPM. Larger readings are taken as an absolute
                    // speed.
                    if (resultSBMValue <= 100)
                    {
                        value = (decimal)Math.Round(((resultSBMValue / (double)100) * (double)this.corePump.PumpMaxSpeed), 0);
                    }
                    else
                    {
                        value = (decimal)resultSBMValue;
                    }
                    
                    if (value <= this.nupEmergencyOperation.Maximum && value >= this.nupEmergencyOperation.Minimum)
                    {
                        this.nupEmergencyOperation.Value = value;
                        // The parameter stores the speed as a share of maximum scaled by 10000.
                        // For example, 1500 of 3000 gives 5000. The int cast truncates any
                        // fraction.
                        WizardHelper.AddData2Parameter(parameteremergreg, 8716, 3, -1, 0, (int)((nupEmergencyOperation.Value / (decimal)this.corePump.PumpMaxSpeed) * (decimal)10000), 3);
                        WizardHelper.AddParameter2NummericUpDown(nupEmergencyOperation, parameteremergreg);
                        // The ValueChanged handler is called directly with null sender and event
                        // args, so it must not use either.
                        this.nupEmergencyOperation_ValueChanged(null, null);
                    }
                    else
                    {
                        // An out-of-range value shows the control's minimum and keeps the default
                        // 0 parameter.
                        this.nupEmergencyOperation.Value = this.nupEmergencyOperation.Minimum;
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
        /// Gets the miscellaneous values.
        /// </summary>
        /// <returns>
        ///  is bool
        /// </returns>
        private bool GetSontigesValues()
        {
            try
            {
                string textboxValue = string.Empty;
                int errorCode = 0;
                Parameter parameter;
                // The auto-night read depends on gbAutonacht being enabled.
                // cbControlMode_SelectedIndexChanged enables it only for Stratos in modes 0 and 1.
                if (this.gbAutonacht.Enabled) 
                {
                    Parameter paramautonigt = new Parameter();
                    getData.GetPumpAutoNightMode();
                    int nightMode = this.corePump.AutoNight;
                    // -1 means locked, while 0 and 1 both mean free with parameter value 1. Any
                    // other value sets no button and attaches no parameter.
                    switch (nightMode)
                    {
                        case -1:
                            this.rbAutonightLocked.Checked = true;
                            WizardHelper.AddData2Parameter(paramautonigt, 8745, 3, -1, 0, 0, 1);
                            WizardHelper.AddParameter2RadioButton(rbAutonightLocked, paramautonigt);
                            break;
                        case 0:
                        case 1:
                            rbAutoNightfree.Checked = true;
                            WizardHelper.AddData2Parameter(paramautonigt, 8745, 3, -1, 0, 1, 1);
                            WizardHelper.AddParameter2RadioButton(rbAutoNightfree, paramautonigt);
                            break;
                    }
                }

                parameter = new Parameter();
                // For display orientation, 0 selects horizontal and any other successful value
                // selects vertical.
                int resultdisporie = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 34, 93, 0, 239 }, 1, "Displayorientation", ref textboxValue, 8797, ref errorCode, 1);
                if (resultdisporie != -255)
                {
                    if (resultdisporie == 0)
                    {
                        this.rbDisplayHorizontal.Checked = true;
                        WizardHelper.AddData2Parameter(parameter, 8797, 3, -1, 0, 0, 1);
                        WizardHelper.AddParameter2RadioButton(this.rbDisplayHorizontal, parameter);
                    }
                    else
                    {
                        this.rbDisplayVertikal.Checked = true;
                        WizardHelper.AddData2Parameter(parameter, 8797, 3, -1, 0, 1, 1);
                        WizardHelper.AddParameter2RadioButton(this.rbDisplayVertikal, parameter);
                    }
                }
                else
                {
                    return false;
                }

                // Pump-kick hours are read only for Stratos, in the range 0 to 127. Other families
                // get the control disabled with no parameter attached.
                if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                {
                    this.nupPumpkickhours.Enabled = true;
                    this.nupPumpkickhours.Minimum = 0;
                    this.nupPumpkickhours.Maximum = 127;
                    Parameter parameterpumpkick = new Parameter();
                    int resultpumpkickhour = (int)getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 34, 81, 0, 239 }, 1, "Pumpenkickzeit", ref textboxValue, 8785, ref errorCode, 1);
                    WizardHelper.AddData2Parameter(parameterpumpkick, 8785, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2NummericUpDown(nupPumpkickhours, parameterpumpkick);
                    if (resultpumpkickhour != -255)
                    {
                        if ((decimal)resultpumpkickhour <= this.nupPumpkickhours.Maximum && (decimal)resultpumpkickhour >= this.nupPumpkickhours.Minimum)
                        {
                            // The in-range value is assigned directly instead of going through
                            // CheckMinMax.
                            this.nupPumpkickhours.Value = (decimal)resultpumpkickhour;
                            WizardHelper.AddData2Parameter(parameterpumpkick, 8785, 3, -1, 0, resultpumpkickhour, 1);
                            WizardHelper.AddParameter2NummericUpDown(nupPumpkickhours, parameterpumpkick);
                        }
                        else
                        {
                            this.nupPumpkickhours.Value = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    nupPumpkickhours.Enabled = false;
                }

                parameter = new Parameter();
                int resultsbmTag = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 34, 50, 0, 239 }, 1, "SBM-Mode", ref textboxValue, 8754, ref errorCode, 1);
                WizardHelper.AddData2Parameter(parameter, 8754, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2Combobox(cbSBM, parameter);
                if (resultsbmTag != -255)
                {
                    // On Stratos the pump value is the combo index. Other families subtract 1, so
                    // a reading of 2 selects index 1, and a reading of 0 gives -1, which clears
                    // the selection. The parameter keeps the raw reading.
                    if(resultsbmTag <= cbSBM.Items.Count)
                    {
                        if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                        {
                            this.cbSBM.SelectedIndex = resultsbmTag;
                        }
                        else
                        {
                            this.cbSBM.SelectedIndex = (resultsbmTag - 1);
                        }                        
                        WizardHelper.AddData2Parameter(parameter, 8754, 3, -1, 0, resultsbmTag, 1);
                        WizardHelper.AddParameter2Combobox(cbSBM, parameter);
                    }
                    else
                    {
                        cbSBM.SelectedIndex = 0;
                    }
                }
                else
                {
                    return false;
                }

                // The SSM read runs only while cbSSM is enabled and uses the same index offset
                // rule as the SBM combo above.
                if (cbSSM.Enabled)
                {
                    Parameter paramSSM = new Parameter();
                    int resultSSMTag = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 34, 51, 0, 239 }, 1, "Pumpentauschzeit", ref textboxValue, 8994, ref errorCode, 1);
                    WizardHelper.AddData2Parameter(paramSSM, 8755, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2Combobox(cbSSM, paramSSM);
                    if (resultSSMTag != -255)
                    {
                        if(resultSSMTag <= cbSSM.Items.Count)
                        {
                            WizardHelper.AddData2Parameter(paramSSM, 8755, 3, -1, 0, resultSSMTag, 1);
                            WizardHelper.AddParameter2Combobox(cbSSM, paramSSM);
                            if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                            {
                                this.cbSSM.SelectedIndex = resultSSMTag;
                            }
                            else
                            {
                                this.cbSSM.SelectedIndex = (resultSSMTag - 1);
                            }
                        }
                        else
                        {
                            cbSSM.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                parameter = new Parameter();
                // GetPumpKeyValue fills KeyOnState. Only the matching radio button gets the
                // parameter, 1 for active and 0 for inactive.
                getData.GetPumpKeyValue();
                if (this.corePump.KeyOnState)
                {
                    rbKeyaktiv.Checked = true;
                    WizardHelper.AddData2Parameter(parameter, 8795, 3, -1, 0, 1, 1);
                    WizardHelper.AddParameter2RadioButton(this.rbKeyaktiv, parameter);
                }
                else
                {
                    rbKeyInaktiv.Checked = true;
                    WizardHelper.AddData2Parameter(parameter, 8795, 3, -1, 0, 0, 1);
                    WizardHelper.AddParameter2RadioButton(this.rbKeyInaktiv, parameter);
                }
                // Pressure correction is read for every family except Stratos. 1 selects free, and
                // any other successful value selects locked.
                if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Stratos)
                {
                    Parameter parameterpressure = new Parameter();
                    int resultpressure = (int)this.getData.GetPumpValue(new byte[] { 224, (byte)this.corePump.InfraRedAddress, 1, 34, 35, 0, 239 }, 1, "Pressure correction", ref textboxValue, 8739, ref errorCode, 1);
                    if (resultpressure != -255)
                    {
                        if (resultpressure == 1)
                        {
                            rbKorrekturfrei.Checked = true;
                            WizardHelper.AddData2Parameter(parameterpressure, 8739, 3, -1, 0, 1, 1);
                            WizardHelper.AddParameter2RadioButton(this.rbKorrekturfrei, parameterpressure);
                        }
                        else
                        {
                            this.rbKorrekturgesperrt.Checked = true;
                            WizardHelper.AddData2Parameter(parameterpressure, 8739, 3, -1, 0, 0, 1);
                            WizardHelper.AddParameter2RadioButton(this.rbKorrekturgesperrt, parameterpressure);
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
                // A false result here makes the control-mode handler disable gbSonstiges, even
                // when some of its controls were already filled.
                return false;
            }

            return true;
        }    
    }
}
