/*
 * Turns unit codes and text-type codes into the strings shown beside pump values.
 * GetUnitKlartext(Units) returns one suffix per unit. The overload that also takes a value, a
 * CorePump and a CAN parameter can pick a singular, plural or placeholder text, and can read the
 * pump's signal types. The TextUnits overload replaces a raw value with a label: it tests single
 * bits when given a bit index, and for some types it reads pump state such as interface, revision
 * or type. Texts are either literals or strings fetched by number from
 * Localization.GetAppLocalString, and the class keeps no state between calls.
 */
using ServiceTool.Core;


using System;

namespace ServiceTool.Util
{
    /// <summary>
    /// object to provide the visible units
    /// </summary>
    public class VisibleUnits
    {
        /// <summary>
        /// Diese Methode liefert den Einheitentext zu den entsprechenden Einheiten Bar, RPM etc.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static string GetUnitKlartext(Units unit)
        {
            // The suffix never depends on a value. Hour, Sekunde and Minute use texts 225, 227 and
            // 380, which the value-aware overload returns only for a value of exactly 1. Units
            // without a case here, such as ExtSetValueSensor, HorsePowerHour and
            // InterruptedOperation, fall to the default and give an empty string.
            switch (unit)
            {
                case Units.None: return "";
                case Units.MWS: return "m";
                case Units.Bar: return "Bar";
                case Units.Feet: return "ft";
                case Units.Percent: return "%";
                case Units.RPM: return "RPM";
                case Units.Kelvin: return "K";
                case Units.Hour: return Localization.GetAppLocalString(225); // "Stunden";
                case Units.Sekunde: return Localization.GetAppLocalString(227); // "Sekunden";
                case Units.FlowMeter: return "m³/h";
                case Units.FlowGallons: return "US GPM";
                case Units.Power: return "W";
                case Units.Current: return "A";
                case Units.Voltage: return "V";
                case Units.Consumption: return "kWh";
                case Units.MediumTemperatureCelsius: return "°C";
                case Units.MediumTemperatureFahrenheit: return "°F";
                case Units.kPa: return "kPa";
                case Units.Minute: return Localization.GetAppLocalString(380); // "Minuten";
                case Units.HorsePower: return "hp";
                case Units.Nm: return "Nm";
                case Units.LbfFt: return "lbf ft";
                case Units.Acceleration: return "m/s^2";
                default: return ""; // keine Einheit definiert
            }
        }
        /// <summary>
        /// The value chooses singular or placeholder text for Hour, Sekunde, Minute and
        /// InterruptedOperation. CanParameter matters only for Hour and Sekunde, and cp is read
        /// only for ExtSetValueSensor. Unlike the one-argument overload, this switch has no case
        /// for kPa, so kPa gives an empty string here, while HorsePowerHour, ExtSetValueSensor and
        /// InterruptedOperation do get texts.
        /// </summary>
        public static string GetUnitKlartext(Units unit, double value, CorePump cp, int CanParameter)
        {
            switch (unit)
            {
                case Units.None: return "";
                case Units.Acceleration: return "m/s^2";
                case Units.MWS: return "m";
                case Units.Bar:
                    return "Bar";
                case Units.Feet:
                    return "ft";
                case Units.Percent:
                    return "%";
                case Units.RPM:
                    return "RPM";
                case Units.Kelvin:
                    return "K";
                case Units.Hour:
                    // The double is compared exactly, so 1.0 gives text 225 while 0.5 or 2 give
                    // 226. The zero check applies only with CAN parameter 0x2251; any other
                    // parameter with value 0 gets 226.
                    if (value == 1)
                        return Localization.GetAppLocalString(225); // "Stunde";
                    else if (CanParameter == 0x2251 && value == 0)    // Beim ZMT, Service-SMS-Zählwerk "Stunden bis Service-SMS" kein "---" anzeigen
                        return Localization.GetAppLocalString(148); // "---";
                    else
                        return Localization.GetAppLocalString(226); // "Stunden";
                case Units.Sekunde:
                    // Follows the same pattern as Hour, with texts 227, 148 and 37, but the
                    // placeholder case is tied to CAN parameter 0x2228.
                    if (value == 1)
                        return Localization.GetAppLocalString(227); // "Sekunde";
                    else if (CanParameter == 0x2228 && value == 0)    // Beim ZMT, Service-SMS-Zählwerk "Sekunden bis Service-SMS" kein "---" anzeigen
                        return Localization.GetAppLocalString(148); // "---";
                    else
                        return Localization.GetAppLocalString(37);  // "Sekunden";
                case Units.FlowMeter:
                    return "m³/h";
                case Units.FlowGallons:
                    return "US GPM";
                case Units.Power:
                    return "W";
                case Units.Current:
                    return "A";
                case Units.Voltage:
                    return "V";
                case Units.Consumption:
                    return "kWh";
                case Units.MediumTemperatureCelsius:
                    return "°C";
                case Units.MediumTemperatureFahrenheit:
                    return "°F";
                // The unit depends on the pump's signal types, not on value. Voltage types are
                // checked first, across both the setpoint and the pressure signal, so a pump with
                // a 0-10 V setpoint and a 4-20 mA pressure signal shows "V". If neither signal is
                // a voltage or current type, text 37 is returned.
                case Units.ExtSetValueSensor:
                    string unittext = "";
                    if (cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._0_10V ||
                        cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._2_10V ||
                        cp.PumpPressureSignalType == PumpEnums.SetpointSignalType._0_10V ||
                        cp.PumpPressureSignalType == PumpEnums.SetpointSignalType._2_10V)
                    {
                        unittext = "V";
                    }
                    else if (cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._0_20mA ||
                              cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._4_20mA ||
                              cp.PumpPressureSignalType == PumpEnums.SetpointSignalType._0_20mA ||
                              cp.PumpPressureSignalType == PumpEnums.SetpointSignalType._4_20mA)
                    {
                        unittext = "mA";
                    }
                    else
                    {
                        unittext = Localization.GetAppLocalString(37);  // "Sekunden";
                    }
                    return unittext;
                // Zero gives placeholder text 148 and any other value gives the "RPM" suffix, the
                // same mapping as the TextUnits.InterruptedOperation case.
                case Units.InterruptedOperation:
                    if (value == 0)
                        return Localization.GetAppLocalString(148); // "---"
                    else
                        return "RPM";
                case Units.Minute:
                    // Only exactly 1 picks text 380; every other value, including 0, gets 381.
                    if (value==1)
                        return Localization.GetAppLocalString(380);// "Minute"
                    return Localization.GetAppLocalString(381); // "Minuten";
                case Units.HorsePower:
                    return "hp";
                case Units.HorsePowerHour:
                    return "hph";
                case Units.Nm:
                    return "Nm";
                case Units.LbfFt:
                    return "lbf ft";
                default: return "";
            }
        }

        /// <summary>
        /// Diese Methode liefert den Klartextstring zum Text- (nicht der Zahlen-) Wert
        /// </summary>
        /// <param name="unit">Text-Typ</param>
        /// <param name="value">Wert oder Bitindex</param>
        /// <param name="bitset">true bei Bitset</param>
        /// <param name="cp">Pumpenparameter</param>
        /// <returns></returns>
        public static string GetUnitKlartext(TextUnits unit, int value, int bitset, CorePump cp)
        {
            // For the two-state types, bitset -1 compares the whole value with zero, and any other
            // bitset tests the bit at that index. For example, value 6 with bitset 0 finds bit 0
            // clear and gives the zero text, while bitset 1 finds it set and gives the nonzero
            // text. cp is read only by the types that depend on pump state, and most unmatched
            // values give an empty string.
            switch (unit)
            {
                // Hour and Sekunde used as text types give placeholder text 148 for every value.
                case TextUnits.Hour:
                    return Localization.GetAppLocalString(148); // "---";
                case TextUnits.Sekunde:
                    return Localization.GetAppLocalString(148); // "---";
                case TextUnits.AktivInaktiv:
                    {
                        // With bitset -1 the whole value counts: 0 gives text 150, and any nonzero
                        // value, negatives included, gives 149.
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(150);// "Inaktiv";
                            else
                                return Localization.GetAppLocalString(149);//"Aktiv";
                        }

                        // Example: value 0x0A (binary 1010) with bitset 1 shifts to 101, masks to
                        // 1 and gives 149. With bitset 2 it masks to 0 and gives 150.
                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(150);// "Inaktiv";
                        else
                            return Localization.GetAppLocalString(149);//"Aktiv";
                    }
                case TextUnits.Betriebsart:
                    {
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(228); // "Inverter";
                            else
                                return Localization.GetAppLocalString(229); // "RevPole";
                        }

                        // Uses the same whole-value or single-bit test as AktivInaktiv: zero or a
                        // clear bit gives 228, nonzero or a set bit gives 229.
                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(228); // "Inverter";
                        else
                            return Localization.GetAppLocalString(229); // "RevPole";
                    }
                case TextUnits.JaNein:
                    {
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(231); // "Nein";
                            else
                                return Localization.GetAppLocalString(230); // "Ja";
                        }

                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(231); // "Nein";
                        else
                            return Localization.GetAppLocalString(230); // "Ja";
                    }
                // No bit index is used here: 0 gives 232, and every other value, negatives
                // included, gives 223.
                case TextUnits.Modul:
                    {
                        if (value == 0)
                            return Localization.GetAppLocalString(232); // "Pumpe 1";
                        else
                            return Localization.GetAppLocalString(223); // "Pumpe 2";
                    }
                // OnOff shows placeholder text 148 for the off state rather than a separate off
                // label.
                case TextUnits.OnOff:
                    {
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(148); // "---"
                            else
                                return Localization.GetAppLocalString(147); // "EIN";
                        }

                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(148); // "---"
                        else
                            return Localization.GetAppLocalString(147); // "EIN";
                    }
                case TextUnits.Pumpenart:
                    {
                        // The pump's interface decides which type field is read. IrLow uses
                        // Pumpentype and every other interface uses CANPumptype; value is ignored
                        // in both branches, and both Doublepump members map to text 233.
                        if (cp.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                        {
                            switch (cp.Pumpentype)
                            {
                                case PumpEnums.Pumptype.Doublepump:
                                    return Localization.GetAppLocalString(233); // "Drillingpumpe";
                                case PumpEnums.Pumptype.Singlepump:
                                    return Localization.GetAppLocalString(221); // "Einzelpumpe"
                                case PumpEnums.Pumptype.System:
                                    return Localization.GetAppLocalString(234); // "Anlage";
                                default: return "";
                            }
                        }
                        else
                        {
                            switch (cp.CANPumptype)
                            {
                                case PumpEnums.CANPumptype.Doublepump:
                                    return Localization.GetAppLocalString(233); //"Drillingpumpe";
                                case PumpEnums.CANPumptype.SinglePumpe:
                                    return Localization.GetAppLocalString(221); //"Einzelpumpe";
                                case PumpEnums.CANPumptype.Slave:
                                    // Slave exists only in the CAN branch and reuses text 11, the
                                    // same text ErrorLocation shows for 1.
                                    return Localization.GetAppLocalString(11);  // Slave
                                default: return "";
                            }
                        }
                    }
                case TextUnits.Regelung:
                    {
                        // An IrLow pump takes its mode from IrLowControlMode. Otherwise value 255
                        // returns text 243 before CANRegelart is looked at, and any other value is
                        // ignored in favour of CANRegelart.
                        if (cp.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                        {
                            switch (cp.IrLowControlMode)
                            {
                                case PumpEnums.ControlMode.DpKonstant:
                                    return "Δp-c";
                                case PumpEnums.ControlMode.DpTemperatur:
                                    return "Δp-T";
                                case PumpEnums.ControlMode.DpVariabel:
                                    return "Δp-v";
                                case PumpEnums.ControlMode.Steller:
                                    return Localization.GetAppLocalString(146); // "Steller";
                                default: return "";
                            }
                        }
                        else
                        {
                            if (value == 255)
                            {
                                return Localization.GetAppLocalString(243);  // "Fremdregelung";
                            }
                            switch (cp.CANRegelart)
                            {
                                case PumpEnums.CANControlMode.DpKonstant:
                                    return "Δp-c";
                                case PumpEnums.CANControlMode.DpTemperatur:
                                    return "Δp-T";
                                case PumpEnums.CANControlMode.DpVariabel:
                                    return "Δp-v";
                                case PumpEnums.CANControlMode.Steller:
                                    return Localization.GetAppLocalString(146);
                                // PID and p-c appear only in the CAN branch, so an IrLow pump
                                // never shows them here.
                                case PumpEnums.CANControlMode.Pid:
                                    return "PID";
                                case PumpEnums.CANControlMode.DruckKonstant:
                                    return "p-c";
                                default: return "";
                            }
                        }
                    }

                case TextUnits.FreiGesperrt:
                    {
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(151); // "Gesperrt";
                            else
                                return Localization.GetAppLocalString(152); // "Frei";
                        }

                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(151); // "Gesperrt";
                        else
                            return Localization.GetAppLocalString(152); // "Frei";
                    }
                case TextUnits.InterfaceModul:
                    // Known modules map to fixed labels and None to text 235. Any other value,
                    // including one with no enum name, is printed through Convert.ToString of the
                    // enum.
                    switch (cp.InterfaceModule)
                    {
                        case PumpEnums.InterfaceModule.Modbus: return "IF-Modbus";//"Interface-Modul: Modbus";
                        case PumpEnums.InterfaceModule.BaCnet: return "IF-BACnet";//"Interface-Modul: BaCnet";
                        case PumpEnums.InterfaceModule.Analog: return "IF-Analog";//"Interface-Modul: Analog";
                        case PumpEnums.InterfaceModule.CAN: return "IF-CAN";//"Interface-Modul: CAN";
                        case PumpEnums.InterfaceModule.Plr: return "IF-PLR/LON";//"Interface-Modul: PLR";
                        case PumpEnums.InterfaceModule.None: return Localization.GetAppLocalString(235); // "keines";
                        default: return Convert.ToString(cp.InterfaceModule);
                    }

                case TextUnits.Zustand:
                    {
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(237); // "Inaktiv";
                            else
                                return Localization.GetAppLocalString(236); // "Aktiv";
                        }

                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(237); // "Inaktiv";
                        else
                            return Localization.GetAppLocalString(236); // "Aktiv";
                    }
                case TextUnits.Error:
                    {
                        // The code is zero-padded to three digits before the decoded text is
                        // appended, but the lookup gets the unpadded string. For example, 7 gives
                        // "E 007, " followed by what ErrorDecoding.GetErrorString returns for "7".
                        return "E " + value.ToString("d3") + ", " + ErrorDecoding.GetErrorString(value.ToString());
                    }
                case TextUnits.Fehlertyp:
                    {
                        // The bounds are exclusive: 8 to 15 give 160, 16 to 31 give 23, 32 to 63
                        // give 161, and 0 to 7, 64 and above, and negatives give 238. For example,
                        // 20 falls in the second range and gives text 23.
                        if (value > 7 && value < 16)
                            return Localization.GetAppLocalString(160);  // "Einmaliger Fehler";
                        else if (value > 15 && value < 32)
                            return Localization.GetAppLocalString(23); // "Fehler";
                        else if (value > 31 && value < 64)
                            return Localization.GetAppLocalString(161);  // "Fehler quittieren";
                        else
                            return Localization.GetAppLocalString(238); // "Keiner";
                    }
                case TextUnits.Drehrichtung:
                    {
                        // Unlike the other bit types, this case has no bitset -1 branch, so it
                        // always tests the bit at index bitset: clear gives 239 and set gives 240.
                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(239); // "Rechtslauf";
                        else
                            return Localization.GetAppLocalString(240); // "Linkslauf";
                    }
                case TextUnits.Display:
                    {
                        // 0 gives 166 and every other value gives 167.
                        if (value == 0)
                            return Localization.GetAppLocalString(166); // "Pumpnenkennlinie";
                        else
                            return Localization.GetAppLocalString(167); // "Fremdsollwert";
                    }
                case TextUnits.Number:
                    {
                        return "";  // an dieser Stelle soll nur eine Zahl erscheinen
                    }
                case TextUnits.InverseJaNein:
                    {
                        // The texts are swapped compared with JaNein: zero or a clear bit gives
                        // 230, and nonzero or a set bit gives 231.
                        if (bitset == -1)
                        {
                            if (value == 0)
                                return Localization.GetAppLocalString(230); // "Ja";
                            else
                                return Localization.GetAppLocalString(231); // "Nein";
                        }

                        if (((value >> bitset) & 0x01) == 0)
                            return Localization.GetAppLocalString(230); // "Ja";
                        else
                            return Localization.GetAppLocalString(231); // "Nein";
                    }
                case TextUnits._0_10VMode:
                    {
                        // Only 0 and 1 have labels here and other values give an empty string, as
                        // in the other two-code maps below: Fehlermatrix, PumpDisplayUnit,
                        // DoublePumpMode, ErrorLocation and SSMirlow.
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(148); // "---";
                            case 1:
                                return Localization.GetAppLocalString(153); // "1.0V != 0rpm";
                            default: return "";
                        }
                    }
                case TextUnits.Fehlermatrix:
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(156); // "ALLE";
                            case 1:
                                return Localization.GetAppLocalString(157); // "QUITTIERBAR";
                            default: return "";
                        }
                    }
                case TextUnits.SSMModus:
                    {
                        // The revision must equal 1.0 exactly. That revision adds codes 4 to 6 to
                        // the shared codes 0 to 3, while any other revision, higher or lower,
                        // gives an empty string for 4 to 6.
                        if (cp.PumpRevisionNumber == (float)1.0)
                        {
                            switch (value)
                            {
                                case 0:
                                    return Localization.GetAppLocalString(148); // "---";
                                case 1:
                                    return Localization.GetAppLocalString(244); // "P-beginnend";
                                case 2:
                                    return Localization.GetAppLocalString(245); // "Stoerung/-Meldung";
                                case 3:
                                    return Localization.GetAppLocalString(161); // "Fehler quittieren";
                                case 4:
                                    return Localization.GetAppLocalString(162); // "Ohne";
                                case 5:
                                    return Localization.GetAppLocalString(163); // "Hauptzuschaltung ohne delta Q";
                                case 6:
                                    return Localization.GetAppLocalString(164); // "Hauptzuschaltung mit delta Q";
                                default: return "";
                            }
                        }
                        else
                        {
                            switch (value)
                            {
                                case 0:
                                    return Localization.GetAppLocalString(148); // "---";
                                case 1:
                                    return Localization.GetAppLocalString(244); // "P-beginnend";
                                case 2:
                                    return Localization.GetAppLocalString(245); // "Stoerung/-Meldung";
                                case 3:
                                    return Localization.GetAppLocalString(161); // "Fehler quittieren";
                                default: return "";
                            }
                        }
                    }
                case TextUnits.PumpDisplayUnit:
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(168); // "Meter";
                            case 1:
                                return Localization.GetAppLocalString(169); // "Feet";
                            default: return "";
                        }
                    }
                case TextUnits.DoublePumpMode:
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(170); // "Redundanz";
                            case 1:
                                return Localization.GetAppLocalString(171); // "Lastwechsel";
                            default: return "";
                        }
                    }
                case TextUnits.ErrorLocation:
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(10); // "Master";
                            case 1:
                                return Localization.GetAppLocalString(11); // "Slave";
                            default: return "";
                        }
                    }
                case TextUnits.TestResult:
                    {
                        // Values 0 and 2 to 13 both give text 241 followed by ". ", 1 gives 242,
                        // and 14 and above or negatives give an empty string.
                        if (value == 0)	// in Test
                        {
                            return Localization.GetAppLocalString(241) + ". "; // "Test";
                        }
                        else if (value == 1)	// BLK erkannt
                        {
                            return Localization.GetAppLocalString(242); // "AN";
                        }
                        else if (value > 1 && value < 14)	// Pumpe nur mit
                        {
                            return Localization.GetAppLocalString(241) + ". "; // "Test";
                        }
                        else
                        {
                            return "";
                        }
                    }
                case TextUnits.SBMModus:
                    // Uses the same exact revision check as SSMModus. Codes 0 to 2 are shared, 3
                    // maps to 247 on revision 1.0 but to 314 otherwise, and 4 has a label only on
                    // revision 1.0.
                    if (cp.PumpRevisionNumber == (float)1.0)
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(148); // "---";
                            case 1:
                                return Localization.GetAppLocalString(104); // "Analogwert erkannt";
                            case 2:
                                return Localization.GetAppLocalString(14); // "Fehler";
                            case 3:
                                return Localization.GetAppLocalString(247); // "Maximalwert";
                            case 4:
                                return Localization.GetAppLocalString(248); // "Minimalwert";
                            default: return "";
                        }
                    }
                    else
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(148); // "---";
                            case 1:
                                return Localization.GetAppLocalString(104); // "Analogwert erkannt";
                            case 2:
                                return Localization.GetAppLocalString(14); // "Fehler";
                            case 3:
                                return Localization.GetAppLocalString(314); //"Analog Lost Signal";

                            default: return "";
                        }
                    }
                case TextUnits.SSMirlow:
                    {
                        switch (value)
                        {
                            case 0:
                                return Localization.GetAppLocalString(221); // "Einzelpumpe";
                            case 1:
                                return Localization.GetAppLocalString(222); // "Drillingspumpe";
                            default: return "";
                        }
                    }
                case TextUnits.ErrorState:
                    {
                        // Several flags can be set at once; GetErrorState ranks them and returns
                        // one text for the highest set flag.
                        return GetErrorState(value);
                    }
                case TextUnits.ExtSetValueSignalType:
                    string unittext = "";
                    // 0 gives placeholder text 148, 1 to 4 give literal signal ranges, and any
                    // other value leaves the empty string.
                    if (value == 0)
                    {
                        unittext = Localization.GetAppLocalString(148);  // "---";
                    }
                    else if (value == 1)
                    {
                        unittext = "0-10 V";
                    }
                    else if (value == 2)
                    {
                        unittext = "2-10 V";
                    }
                    else if (value == 3)
                    {
                        unittext = "0-20 mA";
                    }
                    else if (value == 4)
                    {
                        unittext = "4-20 mA";
                    }
                    return unittext;
                case TextUnits.ExtSetValueSensor:
                    string dataunittext = "";
                    // Only the setpoint signal type is checked here. The Units.ExtSetValueSensor
                    // case also checks the pressure signal type, and it falls back to text 37
                    // instead of 148.
                    if (cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._0_10V ||
                         cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._2_10V)
                    {
                        dataunittext = "V";
                    }
                    else if (cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._0_20mA ||
                              cp.PumpSetpointSignalType == PumpEnums.SetpointSignalType._4_20mA)
                    {
                        dataunittext = "mA";
                    }
                    else
                    {
                        dataunittext = Localization.GetAppLocalString(148);  // "---";
                    }
                    return dataunittext;

                case TextUnits.ActualSensorSource:
                    string sensortext = "";
                    // Codes 0 to 5 map in order to texts 348 to 353; other values give an empty
                    // string.
                    if (value == 0)
                    {
                        sensortext = Localization.GetAppLocalString(348);  // "IR-Low Sensor (Lorrobex-OV)";
                    }
                    else if (value == 1)
                    {
                        sensortext = Localization.GetAppLocalString(349);  // "DI1";
                    }
                    else if (value == 2)
                    {
                        sensortext = Localization.GetAppLocalString(350);  // "DI2";
                    }
                    else if (value == 3)
                    {
                        sensortext = Localization.GetAppLocalString(351); ;// "Intelligenter Sensor (CIM)";
                    }
                    else if (value == 4)
                    {
                        sensortext = Localization.GetAppLocalString(352);  // "IR-Low Sensor (alter Stecker)";
                    }
                    else if (value == 5)
                    {
                        sensortext = Localization.GetAppLocalString(353);  // "AI1";
                    }
                    return sensortext;

                case TextUnits.DigitalInMode:
                    // 0 gives placeholder 148, 1 gives 354 and 2 gives 355; any other value
                    // returns the empty string.
                    string digitaltext = "";
                    if (value == 0)
                    {
                        digitaltext = Localization.GetAppLocalString(148);  // "---";
                    }
                    else if (value == 1)
                    {
                        digitaltext = Localization.GetAppLocalString(354);  // "Wellenbruch";
                    }
                    else if (value == 2)
                    {
                        digitaltext = Localization.GetAppLocalString(355);  // "Menue sperren";
                    }
                    return digitaltext;
                case TextUnits.IFAddress:
                    // A value shows as placeholder 148 in three cases. Below revision 1.01, only
                    // value 0 does. From 1.01 with an IF module address activated, only negative
                    // values do. From 1.01 without one, value 0 does. Every other case returns an
                    // empty string.
                    string address = "";
                    //LocWS kommt als einziges gueltiges Device im IfAddress (2) an
                    if (cp.PumpRevisionNumber < (float)1.01)
                    {
                        if (value == 0)
                        {
                            address = Localization.GetAppLocalString(148);  // "---";
                        }
                    }
                    else //IF-Module
                    {
                        if (cp.PumpActivateIfModuleAddress > 0)
                        {
                            if (value < 0)
                            {
                                address = Localization.GetAppLocalString(148);
                                //kommt im 01 so vor
                            }
                        }
                        else
                        {
                            if (value == 0)
                            {
                                address = Localization.GetAppLocalString(148);
                                //kommt im 02 so vor
                            }
                        }
                    }
                    return address;
                case TextUnits.BusControl:
                    string text = "";
                    // Masking with 1 leaves 0 or 1 for any shift, so one of the two cases always
                    // sets text. With the bit set, PumpBusAutoSafety chooses between 365 and 366.
                    int mask = ((value >> bitset) & 0x0001);
                    switch (mask)
                    {
                        case 0:
                            text = Localization.GetAppLocalString(150);  //"Inaktiv";
                            break;
                        case 1:
                            if (cp.PumpBusAutoSafety)
                            {
                                text = Localization.GetAppLocalString(365);  //"Aktiv: automatische Abschaltung
                            }
                            else
                            {
                                text = Localization.GetAppLocalString(366);  //"Aktiv";
                            }
                            break;
                    }

                    return text;
                case TextUnits.ExterOffMode:
                    // 0 gives 374 and any other value gives 375.
                    if (value == 0)
                        return Localization.GetAppLocalString(374);  //"Auf Min.";
                    else
                        return Localization.GetAppLocalString(375);  //"AUS-Modus";
                case TextUnits.InterruptedOperation:
                    if (value == 0)
                        return Localization.GetAppLocalString(148); // "---"
                    else
                        return "RPM";
                case TextUnits.SSMSBMDPMode:
                    // 0 gives 372 and any other value gives 373.
                    if (value == 0)
                        return Localization.GetAppLocalString(372);  //"Kaltstart";
                    else
                        return Localization.GetAppLocalString(373);  //"Druckstoss"
                case TextUnits.ErrorControlMode:
                    // The numeric codes differ by interface, so one value can give different
                    // labels. For example, 5 is text 146 on IrLow but "Δp-c" elsewhere, and 0 is
                    // empty on IrLow but text 146 elsewhere.
                    if (cp.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                    {
                        switch (value)
                        {
                            case 1:
                                return "Δp-c";
                            case 3:
                                return "Δp-T";
                            case 2:
                                return "Δp-v";
                            case 5:
                                return Localization.GetAppLocalString(146); // "Steller";
                            default: return "";
                        }
                    }
                    else
                    {
                        switch (value)
                        {
                            case 5:
                                return "Δp-c";
                            case 0x0B:
                                return "Δp-T";
                            case 6:
                                return "Δp-v";
                            case 0:
                                return Localization.GetAppLocalString(146);
                            case 0x0C:
                                return "PID";
                            case 4:
                                return "p-c";
                            default: return "";
                        }
                    }

                case TextUnits.SoftwareDatum:
                    // Only the low 16 bits are used: the high byte comes before the dot and the
                    // low byte after it, neither padded. For example, 0x0C05 gives "12.5" and
                    // 0x0105 gives "1.5".
                    int intwert = (int)value;
                    byte bytewert = 0;
                    bytewert = (byte)((intwert >> 8) & 0xFF);
                    string ret = bytewert.ToString();
                    ret += ".";
                    bytewert = (byte)(intwert & 0xFF);
                    ret += bytewert.ToString();
                    return ret;
                case TextUnits.SoftwareJahr:
                    // The year is built by adding 2000: 9 gives "2009" and 10 gives "2010".
                    return (2000 + value).ToString();
                case TextUnits._0_10VErfassung:
                    double tempwert = (double)value;
                    // Values up to 964 are printed unchanged with " V". Above that, the value is
                    // divided by 24.08575 and 40 is subtracted, with no rounding, so 1000 gives
                    // about 1.518 followed by " V".
                    if (value > 964)
                    {
                        tempwert = tempwert / 24.08575 - 40;
                        return tempwert.ToString() + " V";
                    }
                    else
                        return value.ToString() + " V";

                case TextUnits.Hersteller:
                    // Codes 0 to 10 map to fixed maker names; any other code gives "unknown"
                    // rather than an empty string.
                    switch (value)
                    {
                        case 0:
                            return "LORROBEX";
                        case 1:
                            return "Dorvitix";
                        case 2:
                            return "KSB";
                        case 3:
                            return "ROCA";
                        case 4:
                            return "Namex";
                        case 5:
                            return "LORROBEX-Z";
                        case 6:
                            return "KSB-Z";
                        case 7:
                            return "EMU";
                        case 8:
                            return "Speck";
                        case 9:
                            return "EMB";
                        case 10:
                            return "Lowara";
                        default:
                            return "unknown";
                    }
                case TextUnits.Fertigungsdatum:
                    int value1 = (int)value;
                    // The packed int holds the hour in byte 3, the year after 2000 in byte 2, the
                    // month in byte 1 and the day in byte 0. For example, 0x0E0B0314 shows as "14
                    // Uhr, 20.03.2011", because 2000 is added to the year.
                    return ((value1 >> 24) & 0xFF).ToString() + " Uhr, " +
                            (value1 & 0xFF).ToString("d2") + "." +
                            ((value1 >> 8) & 0xFF).ToString("d2") + "." +
                            (2000 + ((value1 >> 16) & 0xFF)).ToString();
                case TextUnits.PWMFrequency:
                    // 0 to 2 map to texts 457 to 459; other values give an empty string.
                    switch (value)
                    {
                        case 0:
                            return Localization.GetAppLocalString(457);
                        case 1:
                            return Localization.GetAppLocalString(458);
                        case 2:
                            return Localization.GetAppLocalString(459);
                        default: return "";
                    }
                case TextUnits.FlexPumpType:
                    int val = value;
                    // 0 gives one fixed label, and every other value, negatives included, gives
                    // the other.
                    if (val == 0)
                        return "WCD";
                    return "Comfort range";

                // Text types without a case here, None included, give an empty string.
                default: return "";
            }
        }
        /// <summary>
        /// Get the esp of the "worst" error
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string GetErrorState(int value)
        {
            // bit 7 and 6 is set (und-Verknappung der Fehlermeldung und der einmaligen Fehler)
            if ((1 == ((value >> 7) & 0x1)))
            {
                // Bit 7 is checked first and wins over the lower bits, so 0xC0 and 0xA0 both give
                // text 161.
                return Localization.GetAppLocalString(161); // "Fehlermeldungen quittieren";
            }
            // This check is reached only when bit 7 is clear. The count shown is the low three
            // bits followed by "/6", so 0x43 gives text 23 followed by " 3/6"; bits 3 and 4 are
            // ignored.
            if ((1 == ((value >> 6) & 0x1)))
            {
                return Localization.GetAppLocalString(23) + " " + (value & 0x07).ToString() + "/6";// "Fehlermeldung";
            }
            // Bit 5 marks a single-occurrence error. Values without bits 7, 6 and 5 set fall to
            // "none".
            if ((1 == ((value >> 5) & 0x1)))
            {
                return Localization.GetAppLocalString(160);  // "einmaliger Fehler";
            }
            // Text 238 is the same "none" text that Fehlertyp gives outside its ranges. For
            // example, 0x1F has none of bits 5 to 7 set and ends up here.
            return Localization.GetAppLocalString(238);
        }

        /// <summary>
        /// None is 0, and Hour and Sekunde are set to 7 and 8, the same numbers as Units.Hour and
        /// Units.Sekunde. OnOff is 40 and each later member is one higher, so ExtSetValueSensor is
        /// 67, ExterOffMode 72 and InterruptedOperation 73. Inserting or reordering a member after
        /// OnOff would shift every later value.
        /// </summary>
        public enum TextUnits
        {
            None,
            #region Texte
            Hour = 7,
            Sekunde,
            OnOff = 40,
            Modul,
            Betriebsart,
            JaNein,
            AktivInaktiv,
            Error,
            Pumpenart,
            Regelung,
            FreiGesperrt,
            InterfaceModul,
            Zustand,
            Fehlertyp,
            Drehrichtung,
            Display,
            Number,
            InverseJaNein,
            _0_10VMode,
            Fehlermatrix,
            SSMModus,
            PumpDisplayUnit,
            DoublePumpMode,
            ErrorLocation,
            TestResult,
            SBMModus,
            SSMirlow,
            ErrorState,
            ExtSetValueSignalType,
            ExtSetValueSensor,
            ActualSensorSource,
            DigitalInMode,
            IFAddress,
            BusControl,
            ExterOffMode,
            InterruptedOperation,
            SSMSBMDPMode,
            ErrorControlMode,
            SoftwareDatum,
            SoftwareJahr,
            _0_10VErfassung,
            Hersteller,
            Fertigungsdatum,
            PWMFrequency,
            FlexPumpType
            #endregion
        }

        /// <summary>
        /// Units
        /// </summary>
        public enum Units
        {
            None,

            #region Einheiten
            MWS = 1,
            Bar,
            Feet,
            Percent,
            RPM,
            Kelvin,
            Hour,
            Sekunde,
            /// <summary>
            /// The explicit 10 leaves 9 without a member; the implicit run then goes up to LbfFt at
            /// 23.
            /// </summary>
            FlowMeter = 10,
            FlowGallons,
            Power,
            Current,
            Voltage,
            Consumption,
            MediumTemperatureCelsius,
            MediumTemperatureFahrenheit,
            kPa,
            Minute,
            HorsePower,
            HorsePowerHour,
            Nm,
            LbfFt,
            /// <summary>
            /// These three take the same numbers that TextUnits gives its members of the same
            /// names.
            /// </summary>
            ExtSetValueSensor = 67,
            ExterOffMode = 72,
            InterruptedOperation = 73,
            /// <summary>
            /// Acceleration is declared last but its value, 24, directly follows LbfFt. A member
            /// added after LbfFt without an explicit value would also get 24.
            /// </summary>
            Acceleration = 24,
            #endregion
        }
    }
}
