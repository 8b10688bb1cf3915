/*
 * Moves pump settings between the wizard's controls and the pump. AddReadedData2GUI takes a read
 * WSF record and turns each raw field into a control state, then calls the matching change
 * handler. Each handler builds a Parameter from the control's current value and hands it to a
 * WizardHelper call. On send, btnSend_Click runs the eight group senders in a fixed order. Each
 * sender casts the Tag of its controls to Parameter, packs it with the pump's InfraRedAddress and
 * writes it through getData.SetPumpValue, advancing the shared pbProgress bar; corePump supplies
 * the pump family and limits that select conversions throughout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ServiceTool.UI.Controls;
using static ServiceTool.Core.PumpEnums;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Klasse zum anlegen bzw bearbeiten der WSFs
    /// </summary> 
    public partial class Wizard : Form
    {
        #region Receive Methods

        /// <summary>
        /// Hauptmethode zum einlesen der ausgelesenen Daten, diese werden dann in Parameter geschrieben
        /// und in den entsprechenden Controls entsprechen der ControlMode dargestellt
        /// </summary>
        private void AddReadedData2GUI(WSF readeddata)
        {
            // Any exception ends the load, so a bad field leaves all later controls unfilled;
            // a hint is then shown.
            try
            {
                // DoNothing stays true for the whole load. It is cleared in the finally block, so
                // it is reset even when a field throws part way through.
                this.DoNothing = true;

                // The raw control mode is first converted to a combobox index, because the
                // parameter below is built by decoding that index back with the pump family rather
                // than from the raw record value.
                this.cbControlMode.SelectedIndex = (WizardHelper.ConvertControlMode2(readeddata.ControlMode));

                Parameter Mode = new Parameter();
                // Builds the RegelartStat parameter from the decoded mode and hands it to
                // cbControlMode. It is the only place in this file where that parameter is built,
                // and SendDataAllgemein later casts cbControlMode.Tag to Parameter to send it.
                WizardHelper.AddData2Parameter(Mode, (int)ParameterRegistryV1.RegelartStat, 3, -1, 0, (int)WizardHelper.DecodeControlMode(this.cbControlMode.SelectedIndex, this.corePump.PumpenFamilie), 1);
                WizardHelper.AddParameter2Combobox(this.cbControlMode, Mode);


                // The limits come from the record and are set before any Value assignment below,
                // so each setpoint branch is checked against the record's own range. A family
                // other than Stratos, Ile or Mvie gets the new limits but keeps its current
                // setpoint.
                this.nupSetpoint.Minimum = (decimal)readeddata.MinValue;
                this.nupSetpoint.Maximum = (decimal)readeddata.MaxValue;
                if (this.corePump.PumpenFamilie == PumpenFamilie.Stratos)
                {
                    if (readeddata.ControlMode != (int)ControlMode.Speed2)
                    {
                        // For Stratos the raw setpoint arrives in tenths unless the mode is
                        // Speed2, so 235 is shown as 23.5. In Speed2 the raw value is shown as it
                        // is. Assigning Value throws ArgumentOutOfRangeException if it falls
                        // outside the Minimum and Maximum set just above, and the outer catch then
                        // abandons the rest of the load and shows a hint.
                        this.nupSetpoint.Value = (decimal)(readeddata.Setvalue) / 10;
                        // Within the tenths branch, Speed1 leaves gbAutonacht as it was; every
                        // other mode except Speed2 enables it.
                        if (readeddata.ControlMode != (int)ControlMode.Speed1)
                        {
                            this.gbAutonacht.Enabled = true;
                        }
                    }
                    else
                    {
                        this.nupSetpoint.Value = (decimal)(readeddata.Setvalue);
                        this.gbAutonacht.Enabled = false;
                    }
                }
                else if (this.corePump.PumpenFamilie == PumpenFamilie.Ile)
                {
                    // Ile scales the other way round from Stratos: only Speed1 takes the raw
                    // value, every other mode is divided by ten, and the auto-night group is
                    // disabled in both cases.
                    if (readeddata.ControlMode != (byte)ControlMode.Speed1)
                    {
                        this.nupSetpoint.Value = (decimal)(readeddata.Setvalue) / 10;
                        this.gbAutonacht.Enabled = false;
                    }
                    else
                    {
                        this.nupSetpoint.Value = (decimal)(readeddata.Setvalue);
                        this.gbAutonacht.Enabled = false;
                    }
                }
                else if (this.corePump.PumpenFamilie == PumpenFamilie.Mvie)
                {
                    // Mvie compares against the plain mode number 2 rather than an enum member.
                    // Mode 2 keeps the raw value and every other mode is divided by ten, e.g. 450
                    // becomes 45.0; auto-night is disabled either way.
                    if (readeddata.ControlMode != 2)
                    {
                        this.nupSetpoint.Value = (decimal)(readeddata.Setvalue) / 10;
                        this.gbAutonacht.Enabled = false;
                    }
                    else
                    {
                        this.nupSetpoint.Value = (decimal)(readeddata.Setvalue);
                        this.gbAutonacht.Enabled = false;
                    }
                }


                // The setpoint handler is called directly so the Sollwert parameter is rebuilt
                // from the final Value. It ignores sender and e, so passing null is harmless.
                this.nupSetpoint_ValueChanged(null, null);


                // A true PumpOnOff checks rbOn, otherwise rbOff, and the shared radio handler is
                // then called with that button as sender. The handler picks the parameter by the
                // sender's Name, so a null sender would throw.
                if (WizardHelper.GetBooleanFromByte(readeddata.PumpOnOff))
                {
                    this.rbOn.Checked = true;
                    this.rbOff_CheckedChanged(this.rbOn, null);
                }
                else
                {
                    this.rbOff.Checked = true;
                    this.rbOff_CheckedChanged(this.rbOff, null);
                }
                // Only a value of 1 checks local operation; any other value leaves the checkbox in
                // the state it already had.
                if (readeddata.LocalRemote == 1)
                {
                    this.cbLocaloperation.Checked = true;
                }


                // 255 is mapped to 0 instead of going through CheckMinMax; any other address goes
                // through CheckMinMax. The handler then rebuilds the CanAddress parameter from the
                // resulting Value.
                if (readeddata.CANAddress != 255)
                {
                    this.CheckMinMax(readeddata.CANAddress, this.nupCAN);
                }
                else
                {
                    this.nupCAN.Value = 0;
                }
                this.nupCAN_ValueChanged(null, null);


                // The record's 1 and 2 select rbHaupt and rbAddition, which the radio handler
                // stores as Doppelpumpenbetrieb 0 and 1. Any other value leaves both buttons
                // untouched and builds no parameter.
                if (readeddata.DoublePumpOperation == 1)
                {
                    this.rbHaupt.Checked = true;
                    this.rbOff_CheckedChanged(this.rbHaupt, null);
                }
                else if (readeddata.DoublePumpOperation == 2)
                {
                    this.rbAddition.Checked = true;
                    this.rbOff_CheckedChanged(this.rbAddition, null);
                }


                // Maps the enable mode onto the master and slave buttons. AutoSingle gives master
                // free and slave locked, OnlySingle gives master locked and slave free, AutoMulti
                // gives both free, and any other value gives both locked. SendDataDP later reads
                // only rbMasterfrei.Checked and rbSlaveFrei.Checked.
                switch ((MemberPumpEnable)readeddata.MemberPumpEnable)
                {
                    case MemberPumpEnable.AutoSingle:
                        this.rbMasterfrei.Checked = true;
                        this.rbSlaveFrei.Checked = false;
                        this.rbSlaveGesperrt.Checked = true;
                        break;
                    case MemberPumpEnable.OnlySingle:
                        this.rbMasterfrei.Checked = false;
                        this.rbMastergesperrt.Checked = true;
                        this.rbSlaveFrei.Checked = true;
                        break;
                    case MemberPumpEnable.AutoMulti:
                        this.rbMasterfrei.Checked = true;
                        this.rbSlaveFrei.Checked = true;
                        break;
                    default:
                        this.rbMasterfrei.Checked = false;
                        this.rbMastergesperrt.Checked = true;
                        this.rbSlaveFrei.Checked = false;
                        this.rbSlaveGesperrt.Checked = true;
                        break;
                }

                // Both mode comboboxes take the raw value as their index, and only while they are
                // enabled. A value past the last item throws and ends the load, and no change
                // handler is called here for either of them.
                if (this.cbSBMMode.Enabled)
                {
                    this.cbSBMMode.SelectedIndex = (int)readeddata.SBMMode;
                }
                if (this.cbSSMMode.Enabled)
                {
                    this.cbSSMMode.SelectedIndex = (int)readeddata.SSMMode;
                }

                // 255 is excluded explicitly because it would otherwise pass the >= 3 test. Values
                // from 3 up map to the value minus 3, e.g. SSM 5 gives index 2, and anything else
                // gives 0.
                if (readeddata.SSM != 255 && readeddata.SSM >= 3)
                {
                    this.cbSSM.SelectedIndex = readeddata.SSM - 3;
                }
                else
                {
                    this.cbSSM.SelectedIndex = 0;
                }
                // The handler turns the index back into a SammelStoerMeldung value: Stratos stores
                // the index itself, other families the index plus 1. So SSM 5 becomes index 2 and
                // is stored as 2 on Stratos and 3 elsewhere.
                this.cbSSM_SelectedIndexChanged(null, null);


                // Uses the same 255-to-0 rule as the CAN address, applied to the pump swap
                // interval before its PumpSwap parameter is rebuilt.
                if (readeddata.PumpSwapIntervall != 255)
                {
                    this.CheckMinMax(readeddata.PumpSwapIntervall, this.nupPumpentausch);
                }
                else
                {
                    this.nupPumpentausch.Value = 0;
                }
                this.nupPumpentausch_ValueChanged(null, null);


                // Every value except 255 counts as free here, including 0, and 255 selects the
                // locked button. The key function and pressure correction below follow the same
                // rule, and the handler stores free or active as 1 and locked or inactive as 0.
                if (readeddata.AutoNight != 255)
                {
                    this.rbAutoNightfree.Checked = true;
                    this.rbOff_CheckedChanged(this.rbAutoNightfree, null);
                }
                else
                {
                    this.rbAutonightLocked.Checked = true;
                    this.rbOff_CheckedChanged(this.rbAutonightLocked, null);
                }

                if (readeddata.Key != 255)
                {
                    this.rbKeyaktiv.Checked = true;
                    this.rbOff_CheckedChanged(this.rbKeyaktiv, null);
                }
                else
                {
                    this.rbKeyInaktiv.Checked = true;
                    this.rbOff_CheckedChanged(this.rbKeyInaktiv, null);
                }

                if (readeddata.PressureCorrection != 255)
                {
                    this.rbKorrekturfrei.Checked = true;
                    this.rbOff_CheckedChanged(this.rbKorrekturfrei, null);
                }
                else
                {
                    this.rbKorrekturgesperrt.Checked = true;
                    this.rbOff_CheckedChanged(this.rbKorrekturgesperrt, null);
                }

                // 1 and 2 pick horizontal and vertical, which the handler stores as 0 and 1; any
                // other value leaves both buttons as they were.
                if (readeddata.DisplayOrientation == 1)
                {
                    this.rbDisplayHorizontal.Checked = true;
                    this.rbOff_CheckedChanged(this.rbDisplayHorizontal, null);
                }
                else if (readeddata.DisplayOrientation == 2)
                {
                    this.rbDisplayVertikal.Checked = true;
                    this.rbOff_CheckedChanged(this.rbDisplayVertikal, null);
                }

                // SBM is shifted by one, e.g. SBM 3 gives index 2, while 0 and 255 give index 0.
                // The handler then stores index 2 as 2 on Stratos and 3 on other families.
                if (readeddata.SBM != 255 && readeddata.SBM >= 1)
                {
                    this.cbSBM.SelectedIndex = readeddata.SBM - 1;
                }
                else
                {
                    this.cbSBM.SelectedIndex = 0;
                }
                this.cbSBM_SelectedIndexChanged(null, null);


                // Unlike SBM and SSM, the input type is used as the index with no offset, so a
                // value of 2 selects index 2, while 0 and 255 both select index 0. The setpoint
                // input below follows the same rule.
                if (readeddata.IN1Value != 255 && readeddata.IN1Value >= 1)
                {
                    this.cbExtPressure.SelectedIndex = (int)readeddata.IN1Value;
                }
                else
                {
                    this.cbExtPressure.SelectedIndex = 0;
                }
                this.cbExtPressure_SelectedIndexChanged(null, null);


                if (readeddata.IN2Value != 255 && readeddata.IN2Value >= 1)
                {
                    this.cbExtSetvalue.SelectedIndex = (int)readeddata.IN2Value;
                }
                else
                {
                    this.cbExtSetvalue.SelectedIndex = 0;
                }
                this.cbExtSetvalue_SelectedIndexChanged(null, null);


                // Only 255 is excluded for the pressure maximum, since 0 already selects index 0.
                // SendDataAnalogValues later replaces indices 0 to 3 with the values it sends.
                if (readeddata.IN1MaxValue != 255)
                {
                    this.cbExtPressureMax.SelectedIndex = (int)readeddata.IN1MaxValue;
                }
                else
                {
                    this.cbExtPressureMax.SelectedIndex = 0;
                }
                this.cbExtPressureMax_SelectedIndexChanged(null, null);


                // 255 again maps to 0. The Pumpenkick parameter is rebuilt for every family,
                // although SendDataSonstiges writes it only for Stratos.
                if (readeddata.PumpKickIntervall != 255)
                {
                    this.CheckMinMax(readeddata.PumpKickIntervall, this.nupPumpkickhours);
                }
                else
                {
                    this.nupPumpkickhours.Value = 0;
                }
                this.nupPumpkickhours_ValueChanged(null, null);


                // 1 selects heating and 2 air conditioning, stored by the handler as
                // Fehlererkennung 0 and 1; other values change neither button.
                if (readeddata.ErrorDetection == 1)
                {
                    this.rbHeating.Checked = true;
                    this.rbOff_CheckedChanged(this.rbHeating, null);
                }
                else if (readeddata.ErrorDetection == 2)
                {
                    this.rbAirCondition.Checked = true;
                    this.rbOff_CheckedChanged(this.rbAirCondition, null);
                }

                // The autoreset time has no 255 check and goes straight through CheckMinMax before
                // its parameter is rebuilt.
                this.CheckMinMax(readeddata.AutoresetTime, this.nupAutoresetTime);
                this.nupAutoresetTime_ValueChanged(null, null);


                // The curve is loaded only when both pressures are non-zero and the raw mode is 3.
                // Pmin and Pmax are divided by ten before they are passed on.
                if ((readeddata.Pmin != 0) && (readeddata.Pmax != 0) && (readeddata.ControlMode == 3))
                {
                    //fill in the temperature curve
                    this.DoInitNummericUpDown(readeddata.Pmin / 10, readeddata.Pmax / 10, readeddata.Tmin, readeddata.Tmax, readeddata.PfTminValue, readeddata.PfTmaxValue, -20.0, 110.0, false);
                }

                this.CheckMinMax(readeddata.PValue, this.nupP);
                this.CheckMinMax(readeddata.IValue, this.nupI);
                this.CheckMinMax(readeddata.DValue, this.nupD);

                // The emergency value is loaded only while gbDP is enabled, the same group
                // SendDataDP checks before sending.
                if (this.gbDP.Enabled)
                {
                    this.CheckMinMax(readeddata.ErrorOperationValue, this.nupEmergencyOperation);
                    this.nupEmergencyOperation_ValueChanged(null, null);
                }
            }
            catch (Exception)
            {
                Globals.ShowHint("Die ausgelesenen Daten konnten nicht vollständig übernommen werden.\r\nBitte prüfen Sie die Einstellungen vor dem Senden.", Localization.GetAppLocalString((uint)AppTextEnums.AppText.AppName), "");
            }
            finally { this.DoNothing = false; }
        }

        #endregion


        #region Send Methods

        /// <summary>
        /// Methode um die Allgemein-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataAllgemein()
        {
            try
            {
                int ret = 0;
                string info = "";

                // Only this first sender resets the bar, and btnSend_Click always calls it first.
                // The maximum of 32 covers the 30 increments all eight senders make when every
                // group is enabled; a Value above Maximum would throw, and the catch would report
                // a failed send.
                pbProgress.Visible = true;
                pbProgress.Value = 0;
                pbProgress.Maximum = 32;

                if (gbAllgemein.Enabled == true)
                {
                    //send controlmode
                    if (this.cbControlMode.Enabled == true)
                    {
                        // The first write assigns ret and later writes OR into it, so a single
                        // positive result is enough to keep ret above 0.
                        ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbControlMode.Tag, (byte)corePump.InfraRedAddress), "Regelart", ref info);
                    }
                    // The bar advances even when the control is disabled and nothing was written,
                    // so its position counts steps, not writes.
                    pbProgress.Value++;

                    //send setvalue
                    if (this.nupSetpoint.Enabled == true && corePump.AnalogInputSource == 0 && corePump.LonPlrControlled == 0)
                    {
                        // Setpoint and on/off are written only when the pump reports both
                        // AnalogInputSource and LonPlrControlled as 0.
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupSetpoint.Tag, (byte)corePump.InfraRedAddress), "Sollwert", ref info);
                    }
                    pbProgress.Value++;

                    //send pump on/off
                    if (gbPumpState.Enabled == true && corePump.AnalogInputSource == 0 && corePump.LonPlrControlled == 0)
                    {
                        if (rbOn.Checked == true)
                        {
                            ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbOn.Tag, (byte)corePump.InfraRedAddress), "Pumpe An", ref info);
                        }
                        else
                        {
                            ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbOff.Tag, (byte)corePump.InfraRedAddress), "Pumpe Aus", ref info);
                        }
                    }
                    pbProgress.Value++;

                    // The group fails when ret is 0 or negative: every write returned 0, no write
                    // ran at all, or any write returned a negative value, whose sign bit survives
                    // the OR. E.g. results 0, 1, 0 give 1 and pass. A disabled group skips this
                    // check and returns true.
                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // An exception reports failure without hiding pbProgress; btnSend_Click hides it
                // afterwards.
                return false;
            }

            return true;
        }
        /// <summary>
        /// Methode um die Bus-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataBus()
        {
            try
            {
                int ret = 0;
                string info = "";

                // If gbBus is enabled but both its controls are disabled, ret stays 0 and the
                // group fails.
                if (gbBus.Enabled == true)
                {
                    //CAN Address schreiben Systemmonitore
                    if (this.nupCAN.Enabled == true)
                    {
                        ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupCAN.Tag, (byte)corePump.InfraRedAddress), "CAN-Adresse", ref info);
                    }
                    pbProgress.Value++;

                    //Operation mode der Pumpe umschalten
                    if (this.cbLocaloperation.Enabled == true)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbLocaloperation.Tag, (byte)corePump.InfraRedAddress), "Regelart", ref info);
                    }
                    pbProgress.Value++;

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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
        /// <summary>
        /// Methode um die DP-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataDP()
        {
            try
            {
                int ret = 0;
                string info = "";

                if (gbDP.Enabled == true)
                {
                    //send Betriebsart
                    if (this.rbAddition.Checked == true)
                    {
                        // The double-pump mode write always runs while the group is enabled,
                        // sending rbAddition if it is checked and rbHaupt otherwise.
                        ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbAddition.Tag, (byte)corePump.InfraRedAddress), "Betriebsart", ref info);
                    }
                    else
                    {
                        ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbHaupt.Tag, (byte)corePump.InfraRedAddress), "Betriebsart", ref info);
                    }
                    pbProgress.Value++;

                    //send Pumpentausch
                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupPumpentausch.Tag, (byte)corePump.InfraRedAddress), "Pumpentausch", ref info);
                    pbProgress.Value++;

                    if (this.cbSSMMode.Enabled == true)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbSSMMode.Tag, (byte)corePump.InfraRedAddress), "SSMMode", ref info);       
                    }
                    pbProgress.Value++;

                    

                    if (this.cbSBMMode.Enabled == true)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbSBMMode.Tag, (byte)corePump.InfraRedAddress), "SBMMode", ref info);       
                    }
                    pbProgress.Value++;

                    // Member pump enable is sent as two flags built from the free buttons, not
                    // from a Parameter taken from a Tag.
                    bool b_Master_Allowed = rbMasterfrei.Checked ? true : false;
                    bool b_Slave_Allowed = rbSlaveFrei.Checked ? true : false;
                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData(b_Master_Allowed, b_Slave_Allowed, (byte)corePump.InfraRedAddress), "Member Pump", ref info);
                    pbProgress.Value++;

                    // The emergency value is written only while its control is enabled, but the
                    // bar advances either way.
                    if (nupEmergencyOperation.Enabled == true)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupEmergencyOperation.Tag, (byte)corePump.InfraRedAddress), "SSM", ref info);
                    }
                    pbProgress.Value++;

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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
        /// <summary>
        /// Methode um die Sonstiges-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataSonstiges()
        {
            try
            {
                int ret = 0;
                string info = "";

                if (gbSonstiges.Enabled == true)
                {
                    //send Autonacht
                    if (this.gbAutonacht.Enabled == true)
                    {
                        if (rbAutoNightfree.Checked == true)
                        {
                            ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbAutoNightfree.Tag, (byte)corePump.InfraRedAddress), "Autonacht", ref info);
                        }
                        else
                        {
                            ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbAutonightLocked.Tag, (byte)corePump.InfraRedAddress), "Autonacht", ref info);
                        }
                    }
                    pbProgress.Value++;

                    //send Displayorientierung
                    if (gbDisplayOrientation.Enabled == true)
                    {
                        if (rbDisplayHorizontal.Checked == true)
                        {
                            ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbDisplayHorizontal.Tag, (byte)corePump.InfraRedAddress), "Displayorientierung", ref info);
                        }
                        else
                        {
                            ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbDisplayVertikal.Tag, (byte)corePump.InfraRedAddress), "Displayorientierung", ref info);
                        }
                    }
                    pbProgress.Value++;

                    //send Pumpenkick
                    if (this.corePump.PumpenFamilie == PumpenFamilie.Stratos)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupPumpkickhours.Tag, (byte)corePump.InfraRedAddress), "Pumppenkick", ref info);
                    }
                    pbProgress.Value++;

                    //send SBM
                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbSBM.Tag, (byte)corePump.InfraRedAddress), "SBM", ref info);
                    pbProgress.Value++;

                    //send SSM
                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbSSM.Tag, (byte)corePump.InfraRedAddress), "SSM", ref info);
                    pbProgress.Value++;

                    //send Schlüsselfunktion
                    if (rbKeyaktiv.Checked == true)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbKeyaktiv.Tag, (byte)corePump.InfraRedAddress), "Schlüssel", ref info);
                    }
                    else
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbKeyInaktiv.Tag, (byte)corePump.InfraRedAddress), "Schlüssel", ref info);
                    }
                    pbProgress.Value++;

                    //schrebe Druckwertkorrektur
                    if (gbDruckwertkorrektur.Enabled == true)
                    {
                        if (rbKorrekturfrei.Checked == true)
                        {
                            ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbKorrekturfrei.Tag, (byte)corePump.InfraRedAddress), "Pressure correction", ref info);
                        }
                        else
                        {
                            ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbKorrekturgesperrt.Tag, (byte)corePump.InfraRedAddress), "Pressure correction", ref info);
                        }
                    }
                    pbProgress.Value++;

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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
        /// <summary>
        /// Methode um die Errorprocedure-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataError()
        {
            try
            {
                int ret = 0;
                string info = "";

                // A disabled gbError returns true without writing anything.
                if (gbError.Enabled == true)
                {
                    //send Fehlererkennung
                    if (this.gbErrorDetection.Enabled == true)
                    {
                        if (rbAirCondition.Checked == true)
                        {
                            ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbAirCondition.Tag, (byte)corePump.InfraRedAddress), "Klima", ref info);
                        }
                        else
                        {
                            ret = getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)rbHeating.Tag, (byte)corePump.InfraRedAddress), "Heizung", ref info);
                        }
                    }
                    pbProgress.Value++;

                    //send Autoreset-Zeit
                    if (this.corePump.PumpenFamilie != PumpenFamilie.Mvie)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupAutoresetTime.Tag, (byte)corePump.InfraRedAddress), "Pumpentausch", ref info);
                    }
                    pbProgress.Value++;

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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
        /// <summary>
        /// Methode um die Temperatur-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendTemperatuteValues()
        {
            try
            {
                int ret = 0;
                string info = "";

                // A disabled gbTemp skips both validation and writes and returns true.
                if (gbTemp.Enabled == true)
                {
                    //DeltaMWert auf 1 Validieren
                    if (DoCalculateDeltaMWs() < 1)
                    {

                        this.lblHint.Text = "nicht möglich";
                        this.tcMain.SelectedIndex = 5;
                        return false;
                    }
                    //Steigung Validieren
                    if ((DoCalculateInclinationTemperature() < MaxKelvinProMeter) && (DoCalculateInclinationTemperature() != 0))
                    {
                        this.DoEnableTemperatureErrorProvider();

                        this.lblHint.Text = "nicht möglich!";
                        this.tcMain.SelectedIndex = 5;
                        return false;
                    }
                    //ohne fehler alle errors deaktivieren
                    this.DoDisableAllErrorProvider();
 
                    // Once validation passes, all four curve values are written in order, and each
                    // write advances the bar.
                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)PminnumericUpDown.Tag, (byte)corePump.InfraRedAddress), "Pumpentausch", ref info);
                    pbProgress.Value++;

                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)PmaxnumericUpDown.Tag, (byte)corePump.InfraRedAddress), "SSM", ref info);
                    pbProgress.Value++;

                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)TminnumericUpDown.Tag, (byte)corePump.InfraRedAddress), "Pumpentausch", ref info);
                    pbProgress.Value++;

                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)TmaxnumericUpDown.Tag, (byte)corePump.InfraRedAddress), "SSM", ref info);
                    pbProgress.Value++;                  

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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
        /// <summary>
        /// Methode um die analogen-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataAnalogValues()
        {
            try
            {
                int ret = 0;
                string info = "";
                int state = 0;

                if (gbAnalogIn.Enabled == true)
                {
                    // ret starts at 0 here and every write ORs into it, so the first write's
                    // result is kept as it is.
                    if (this.cbExtPressure.Enabled == true)
                    {
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbExtPressure.Tag, (byte)corePump.InfraRedAddress), "Ext. pressure sensor type", ref info);
                    }
                    pbProgress.Value++;

                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbExtSetvalue.Tag, (byte)corePump.InfraRedAddress), "Ext. setvalue sensor type", ref info);
                    pbProgress.Value++;

                    // The pressure maximum is written only while its combobox is enabled, and this
                    // step adds no increment to the bar.
                    if (this.cbExtPressureMax.Enabled == true)
                    {
                        Parameter tmpPara = (Parameter)cbExtPressureMax.Tag;
                        // The stored index is replaced by a pressure value before sending: 0
                        // becomes 6000, 1 becomes 10000, 2 becomes 16000 and 3 becomes 25000; any
                        // other value is sent unchanged.
                        switch (tmpPara.DefaultValue)
                        {
                            case 0: tmpPara.DefaultValue = 6000; break;
                            case 1: tmpPara.DefaultValue = 10000; break;
                            case 2: tmpPara.DefaultValue = 16000; break;
                            case 3: tmpPara.DefaultValue = 25000; break;
                        }                       
                        ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)cbExtPressureMax.Tag, (byte)corePump.InfraRedAddress), "Ext. pressure sensor max value", ref info);
                    }

                    //lese einmal die empfangenen Werte um die Anzeige des
                    //des ext. Sollwert auf die PLR Spg. [0-10V] zu aktualisieren
                    getData.GetPumpAnalogValue(ref state);
                    // The analog read's state is not checked here, and a failed read does not
                    // affect ret.
                    pbProgress.Value++;

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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
        /// <summary>
        /// Methode um die PID-Daten an die Pumpe zu senden
        /// </summary>
        /// <returns>true OK, false Send Error</returns>
        private bool SendDataPIDValues()
        {
            try
            {
                int ret = 0;
                string info = "";

                if (gbPID.Enabled == true)
                {
                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupP.Tag, (byte)corePump.InfraRedAddress), "P value", ref info);
                    pbProgress.Value++;

                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupI.Tag, (byte)corePump.InfraRedAddress), "I value", ref info);
                    pbProgress.Value++;

                    ret |= getData.SetPumpValue(WizardHelper.GetControlParameterData((Parameter)nupD.Tag, (byte)corePump.InfraRedAddress), "D value", ref info);
                    pbProgress.Value++;

                    if (ret <= 0)
                    {
                        pbProgress.Visible = false;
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

        #endregion


        #region Buttons

        /// <summary>
        /// Button Event, Alle Daten an die Pumpe senden
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            this.lblSaveState.Visible = false;
            // The && chain stops at the first sender that returns false, so later groups are not
            // written at all. The order also matters because only SendDataAllgemein resets the
            // progress bar before the others advance it.
            if (this.SendDataAllgemein() && this.SendDataBus() && this.SendDataDP() && this.SendDataSonstiges() && this.SendDataError() && this.SendTemperatuteValues() && this.SendDataAnalogValues() && this.SendDataPIDValues())
            {
                // On success the bar is hidden and nothing else is shown; lblSaveState stays
                // hidden.
                this.pbProgress.Visible = false;
                return;
            }
            /* Otherwise... */
            this.pbProgress.Visible = false;
            Globals.ShowHint("Kommunikationsstörung bei der Übertragung ist aufgetreten.\r\nVersuchen Sie bitte die Übertragung noch einmal.", Localization.GetAppLocalString((uint)AppTextEnums.AppText.AppName), "");
        }

        #endregion


        #region Events

        /// <summary>
        /// Event beim verstellen des Setpoint NummericUpDowns
        /// </summary>
        private void nupSetpoint_ValueChanged(object sender, EventArgs e)
        {
            Parameter para = new Parameter();
            // The setpoint is sent as a share of the control's Maximum scaled by 10000, e.g. Value
            // 23.5 with Maximum 47 gives 0.5 × 10000 = 5000. The float result is truncated into a
            // short.
            short value = (short)((float)this.nupSetpoint.Value / (float)this.nupSetpoint.Maximum * 100f * 100f);
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Sollwert, 3, -1, 0, value, 4);
            WizardHelper.AddParameter2NummericUpDown(this.nupSetpoint, para);
        }
        /// <summary>
        /// Event beim verstellen des Pumpkick NummericUpDowns <- nur Stratos
        /// </summary>
        private void nupPumpkickhours_ValueChanged(object sender, EventArgs e)
        {
            Parameter para = new Parameter();
            // The value is truncated to a whole number before it is stored.
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Pumpenkick, 3, -1, 0, (int)this.nupPumpkickhours.Value, 1);
            WizardHelper.AddParameter2NummericUpDown(this.nupPumpkickhours, para);
        }
        /// <summary>
        /// Event beim auswählen der SBM Combobox
        /// </summary>
        private void cbSBM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stratos stores the selected index as it is, other families the index plus 1, e.g.
            // index 0 becomes 0 on Stratos and 1 elsewhere. cbSSM_SelectedIndexChanged uses the
            // same rule.
            if (this.corePump.PumpenFamilie == PumpenFamilie.Stratos)
            {
                Parameter para = new Parameter();
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.SammelstoerSignal, 3, -1, 0, this.cbSBM.SelectedIndex, 1);
                WizardHelper.AddParameter2Combobox(this.cbSBM, para);
            }
            else
            {
                Parameter para = new Parameter();
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.SammelstoerSignal, 3, -1, 0, this.cbSBM.SelectedIndex + 1, 1);
                WizardHelper.AddParameter2Combobox(this.cbSBM, para);
            }

        }
        /// <summary>
        /// Event beim verstellen des CAN-Address NummericUpDowns
        /// </summary>
        private void nupCAN_ValueChanged(object sender, EventArgs e)
        {
            Parameter para = new Parameter();
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.CanAddress, 3, -1, 0, (int)this.nupCAN.Value, 1);
            WizardHelper.AddParameter2NummericUpDown(this.nupCAN, para);
        }
        /// <summary>
        /// Event beim verstellen des Pumpentausch NummericUpDowns
        /// </summary>
        private void nupPumpentausch_ValueChanged(object sender, EventArgs e)
        {
            Parameter para = new Parameter();
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.PumpSwap, 3, -1, 0, (int)this.nupPumpentausch.Value, 1);
            WizardHelper.AddParameter2NummericUpDown(this.nupPumpentausch, para);
        }
        /// <summary>
        /// Event beim auswählen der SSM Combobox
        /// </summary>
        private void cbSSM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.corePump.PumpenFamilie == PumpenFamilie.Stratos)
            {
                Parameter para = new Parameter();
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.SammelStoerMeldung, 3, -1, 0, this.cbSSM.SelectedIndex, 1);
                WizardHelper.AddParameter2Combobox(this.cbSSM, para);
            }
            else
            {
                Parameter para = new Parameter();
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.SammelStoerMeldung, 3, -1, 0, this.cbSSM.SelectedIndex + 1, 1);
                WizardHelper.AddParameter2Combobox(this.cbSSM, para);
            }
        }
        /// <summary>
        /// Event beim verstellen des Autoreset-Zeit NummericUpDowns
        /// </summary>
        private void nupAutoresetTime_ValueChanged(object sender, EventArgs e)
        {
            Parameter para = new Parameter();
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.AutoresetTime, 3, -1, 0, (int)this.nupAutoresetTime.Value, 3);

            WizardHelper.AddParameter2NummericUpDown(this.nupAutoresetTime, para);
        }
        /// <summary>
        /// Event beim verstellen des Notlaufsollwert NummericUpDowns
        /// </summary>
        private void nupEmergencyOperation_ValueChanged(object sender, EventArgs e)
        {
            // Only families other than Stratos get a parameter here; on Stratos this handler
            // changes neither the parameter nor the label.
            if (this.corePump.PumpenFamilie != PumpenFamilie.Stratos)
            {
                Parameter para = new Parameter();
                // The speed is stored as a share of PumpMaxSpeed scaled by 10000, e.g. 1500 of
                // 3000 gives 5000. A PumpMaxSpeed of 0 makes the decimal division throw
                // DivideByZeroException.
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.NotlaufsollwertSlave, 3, -1, 0, (int)((this.nupEmergencyOperation.Value / (decimal)corePump.PumpMaxSpeed) * 10000), 3);
                WizardHelper.AddParameter2NummericUpDown(this.nupEmergencyOperation, para);

                // Below PumpMinSpeed the localized NotlaufText is shown; at or above it the label
                // is hidden.
                if (this.nupEmergencyOperation.Value < (decimal)this.corePump.PumpMinSpeed)
                {
                    this.lblInterruptedValue.Visible = true;
                    this.lblInterruptedValue.Text = Localization.GetAppLocalString((uint)AppTextEnums.AppText.NotlaufText);
                }
                else
                {
                    this.lblInterruptedValue.Visible = false;
                }
            }
        }
        /// <summary>
        /// Event beim auswählen des Radiobuttons für die Pumpe an bzw aus
        /// </summary>
        private void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves every radio button pair in the wizard and picks the parameter by
            // comparing the sender's Name with fixed strings, so renaming a button stops its
            // parameter from being built. It does not look at Checked, so it builds the parameter
            // for whichever button is passed.
            Parameter para = new Parameter();
            // A sender that is not a RadioButton fails at this cast, and a null sender fails at
            // the Name access, which is why the load always passes the button itself.
            RadioButton rb = (RadioButton)sender;

            // Each pair stores 1 and 0 in an order set per function: on, Addition, air
            // conditioning, free, vertical and active store 1, and their partners store 0.
            if (rb.Name.Equals("rbOn"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Pumpe_an_aus, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbOn, para);
            }
            else if (rb.Name.Equals("rbOff"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Pumpe_an_aus, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbOff, para);
            }

            if (rb.Name.Equals("rbHaupt"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Doppelpumpenbetrieb, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbHaupt, para);
            }
            else if (rb.Name.Equals("rbAddition"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Doppelpumpenbetrieb, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbAddition, para);
            }

            if (rb.Name.Equals("rbHeating"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Fehlererkennung, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbHeating, para);
            }
            else if (rb.Name.Equals("rbAirCondition"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Fehlererkennung, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbAirCondition, para);
            }
            if (rb.Name.Equals("rbAutoNightfree"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Autonacht, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbAutoNightfree, para);
            }
            else if (rb.Name.Equals("rbAutonightLocked"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Autonacht, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbAutonightLocked, para);
            }

            //Displayorientierung
            if (rb.Name.Equals("rbDisplayHorizontal"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Displayorientierung, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbDisplayHorizontal, para);
            }
            else if (rb.Name.Equals("rbDisplayVertikal"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Displayorientierung, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbDisplayVertikal, para);
            }

            //Schlüsselfunktion
            if (rb.Name.Equals("rbKeyaktiv"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Schluesselfunktion, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbKeyaktiv, para);
            }
            else if (rb.Name.Equals("rbKeyInaktiv"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Schluesselfunktion, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbKeyInaktiv, para);
            }

            //Druckwertkorrektur
            if (rb.Name.Equals("rbKorrekturfrei"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Druckwertkorrektur, 3, -1, 0, 1, 1);
                WizardHelper.AddParameter2RadioButton(this.rbKorrekturfrei, para);
            }
            else if (rb.Name.Equals("rbKorrekturgesperrt"))
            {
                WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.Druckwertkorrektur, 3, -1, 0, 0, 1);
                WizardHelper.AddParameter2RadioButton(this.rbKorrekturgesperrt, para);
            }
        }
        /// <summary>
        /// Event beim auswählen der SSM Mode Combobox
        /// </summary>
        private void cbSSMMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SSM mode index is stored with no offset for every family, unlike cbSSM.
            Parameter para = new Parameter();
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.SsmMode, 3, -1, 0, this.cbSSMMode.SelectedIndex, 1);
            WizardHelper.AddParameter2Combobox(this.cbSSMMode, para);
        }
        /// <summary>
        /// Event beim auswählen der SBM Mode Combobox
        /// </summary>
        private void cbSBMMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SBM mode index is likewise stored with no offset for every family, unlike cbSBM.
            Parameter para = new Parameter();
            WizardHelper.AddData2Parameter(para, (int)ParameterRegistryV1.SbmMode, 3, -1, 0, this.cbSBMMode.SelectedIndex, 1);
            WizardHelper.AddParameter2Combobox(this.cbSBMMode, para);
        }

        #endregion

    }
}
