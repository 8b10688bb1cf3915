using System;
using System.Xml.Serialization;
using ServiceTool.Util;
using WeifenLuo.WinFormsUI.Docking;
#if FTDBUS
using FTD2XX_NET;
#endif

namespace ServiceTool.Core
{
  partial class DataSets : IDisposable
  {
    #region Other

    #region Data Fill

    private int FillBedienenDataTableIRFast(int RowIndex)
    {
      int a = RowIndex;


      // Code: Sollwert
      AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8264, 0, 32767, 32768, 0, 0.01, 3, 3, 3, "Sollwert einstellen...", "138", 4, 0, a++, -1, 0, 1, 3000, 0, 0, "", 0, 0 });

      if (Utils.cnvStringToFloat(corePump.SoftwareVersion) >= Wst.WConstants.QLimitSwVersion)
      {
        // Q-Limit
        AddItem(new object[] { null, (int)Wst.Group.BedieningInterface, 1, 8781, 0, 65535, 0, 0, 0.1, 3, 3, 3, "Q-Limit", "", 2, VisibleUnits.TextUnits.None, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
      }

      // Code: Motorregim
      AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8257, 0, 255, 0, 0, 1, 3, 3, 3, "Regelung", "53", 2, 47, a++, -1, 0, 0, 6, 0, 0, "", 0, 0 });

      // Code: on/off
      AddItem(new object[] { null, (int)Wst.Group.BedieningInterface, 1, 8274, 0, 255, 0, 0, 1, 3, 3, 3, "Pumpe", "4", 2, 40, a++, 1, 0, 0, 1, 0, 0, "", 0, 0 });

      if (corePump.InterfaceModule != default(PumpEnums.InterfaceModule))
        // Code: Local operation(on/off)
        AddItem(new object[] { null, (int)Wst.Group.BedieningInterface, 1, 8278, 0, 1, 0, 0, 1, 3, 3, 3, "Lokalbetrieb", "125", 2, 44, a++, 4, 0, 0, 0, 0, 0, "", 0, 0 });

      // Code: AutoNightmode
      AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8745, 0, 1, 0, 1, 1, 3, 3, 3, "Auto Nacht", "73", 2, 48, a++, -1, 0, 0, 1, 0, 0, "", 0, 0 });

      if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
      {
        // Code: 0-10V
        AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8757, 0, 1, 0, 0, 1, 3, 3, 3, "0-10V", "", 2, 44, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
        AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8756, 0, 2, 0, 0, 1, 3, 3, 3, "0-10V Modus", "139", 2, 56, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
      }

      // Code: Key operation(on/off)
      AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8795, 0, 1, 0, 0, 1, 3, 3, 3, "Schlüssel", "72", 2, 44, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      // Code: Pumpkick
      AddItem(new object[] { null, (int) Wst.Group.BedieningInterface, 1, 8784, 0, 1, 0, 0, 1, 3, 3, 3, "Pumpenkick", "140", 0, 54, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      // Code: HV/AC Error
      AddItem(new object[] { null, (int) Wst.Group.Einstellungen, 1, 8711, 0, 1, 0, 0, 1, 3, 3, 3, "HV/AC Error Detection", "75", 0, 57, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      //Code : SBM
      if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
      {
        AddItem(new object[] { null, (int)Wst.Group.Einstellungen, 1, 8754, 0, 4, 0, 0, 1, 3, 3, 3, "SBM Modus", "142", 1, 63, a++, -1, 0, 0, 1, 0, 0, "", 0, 0 });
      }

      // Code: SSM
      AddItem(new object[] { null, (int)Wst.Group.Einstellungen, 1, 8755, 0, 6, 0, 0, 1, 3, 3, 3, "SSM Modus", "143", 1, 58, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      // Code: Pumpkickintervall
      AddItem(new object[] { null, (int) Wst.Group.Einstellungen, 1, 8785, 0, 127, 1, 0, 1, 3, 3, 3, "Pumpenkickintervall", "127", 1, 7, a++, -1, 0, 1, 24, 0, 0, "", 0, 0 });

      // Code: Errorintervall
      AddItem(new object[] { null, (int) Wst.Group.Einstellungen, 1, 8712, 0, 300, 10, 0, 1, 3, 3, 3, "Fehlerreset-Intervall", "77", 3, 8, a++, -1, 0, 1, 100, 0, 0, "", 0, 0 });

      // Code: Displayorientation
      AddItem(new object[] { null, (int) Wst.Group.Einstellungen, 1, 8797, 0, 1, 0, 0, 1, 3, 3, 3, "Displayorientierung", "122", 0, 53, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      // Code: Displayunit
      AddItem(new object[] { null, (int) Wst.Group.Einstellungen, 1, 8798, 0, 1, 0, 0, 1, 3, 3, 3, "Displayeinheit", "145", 0, 59, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      // Code: Factory setting
      AddItem(new object[] { null, (int) Wst.Group.Einstellungen, 1, 9734, 0, 1, 0, 0, 1, 3, 3, 3, "Werkseinstellungen", "144", 0, 54, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });


      // Code: DP-Modus
      AddItem(new object[] { null, (int) Wst.Group.AdvancedSetting, 1, 8981, 0, 1, 0, 0, 1, 3, 3, 3, "DP-Modus", "81", 2, 60, a++, -1, 1, 0, 0, 0, 0, "", 0, 0 });

      // Code: SSM
      if (corePump.PumpRevisionNumber > 1f)
      {
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9011, 0, 6, 0, 0, 1, 2, 2, 2, "SSM", "198", 1, 74, a++, -1, 1, 0, 0, 0, 0, "", 0, 0 });
      }

      // Code: SBM
      if (corePump.InterfaceModule == PumpEnums.InterfaceModule.Analog && corePump.PumpRevisionNumber >= 1.01f)
      {
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9010, 0, 4, 0, 0, 1, 2, 2, 2, "SBM", "201", 1, 74, a++, -1, 1, 0, 1, 0, 0, "", 0, 0 });
      }

      // Code: Pump alternation time
      AddItem(new object[] { null, (int) Wst.Group.AdvancedSetting, 1, 8994, 0, 1, 0, 0, 1, 3, 3, 3, "Pumpentausch Zeit", "126", 2, 7, a++, -1, 1, 1, 24, 0, 0, "", 0, 0 });

      // Code: Master
      AddItem(new object[] { null, (int) Wst.Group.AdvancedSetting, 1, 8995, 0, 1, 0, 0, 1, 3, 3, 3, "Master", "10", 2, 48, a++, 0, 1, 0, 255, 0, 0, "", 0, 0 });

      // Code: Slave
      AddItem(new object[] { null, (int) Wst.Group.AdvancedSetting, 1, 8995, 0, 1, 0, 0, 1, 3, 3, 3, "Slave", "11", 2, 48, a++, 1, 1, 0, 255, 0, 0, "", 0, 0 });

      // Code: Pump alternation on/off
      AddItem(new object[] { null, (int) Wst.Group.AdvancedSetting, 1, 8992, 0, 1, 0, 0, 1, 3, 3, 3, "Pumpentausch", "141", 2, 54, a++, -1, 1, 0, 0, 0, 0, "", 0, 0 });

      if (InterfaceModule == PumpEnums.InterfaceModule.CAN)
      {
        if (corePump.PumpActivateIfModuleAddress > 0)
        {
          if (corePump.PumpRevisionNumber == 1f)
            AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9240, 1, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "IF-Modul Adresse", "364", 1, 70, a++, -1, 0, 1, 1, 0, 0, "", 0, 0 });
          else
            AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9240, 1, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "IF-Modul Adresse", "364", 4, 70, a++, -1, 0, 1, 1, 0, 0, "", 0, 0 });
        }
        else
        {
          // Code: CAN - Address
          AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9216, 0, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "CAN-Adresse", "124", 2, 70, a++, -1, 0, 1, 1, 0, 0, "", 0, 0 });
        }

        // Code: Bus-Autobetrieb
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9219, 0, 255, 0, 0, 1, 3, 3, 3, "Bus-Autobetrieb", "131", 1, 8, a++, -1, 0, 1, 5, 0, 0, "", 0, 0 });

        // Code: Value from Embedded FB from A
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 1, 255, 0, 0, 1, 2, 2, 2, "Value A", "368", 2, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

        // Code: Value from Embedded FB from C
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 2, 255, 0, 0, 1, 2, 2, 2, "Value C", "369", 2, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

        // Code: Value from Embedded FB from E
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 3, 255, 0, 0, 1, 2, 2, 2, "Value E", "370", 2, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

        // Code: Value from Embedded FB from F
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 4, 255, 0, 0, 1, 2, 2, 2, "Value F", "371", 2, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

        // Code: Pump function
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 0, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

        // Code: Pump location
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 0, a++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

      }

      if (corePump.InterfaceModule == PumpEnums.InterfaceModule.Modbus || corePump.InterfaceModule == PumpEnums.InterfaceModule.BaCnet)
      {
        // Code: Adresse FB
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9240, 1, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "IF-Modul Adresse", "364", 1, 70, a++, -1, 0, 1, 1, 0, 0, "", 0, 0 });

        // Code: Value from Embedded FB from A
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 1, 255, 0, 0, 1, 2, 2, 2, "Value A", "368", 2, 40, a++, -1, 0, 1, 0, 0, 0, 0, 0, 0 });

        // Code: Value from Embedded FB from C
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 2, 255, 0, 0, 1, 2, 2, 2, "Value C", "369", 2, 40, a++, -1, 0, 1, 0, 0, 0, 0, 0, 0 });

        // Code: Value from Embedded FB from E
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 3, 255, 0, 0, 1, 2, 2, 2, "Value E", "370", 2, 40, a++, -1, 0, 1, 0, 0, 0, 0, 0, 0 });

        // Code: Value from Embedded FB from F
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 9243, 4, 255, 0, 0, 1, 2, 2, 2, "Value F", "371", 2, 40, a++, -1, 0, 1, 0, 0, 0, 0, 0, 0 });

        // Code: Pump function
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

        // Code: Pump location
        AddItem(new object[] { null, (int)Wst.Group.AdvancedSetting, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

      }

      // Code: Pump function
      AddItem(new object[] { null, (int)Wst.Group.Einstellungen, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

      // Code: Pump location
      AddItem(new object[] { null, (int)Wst.Group.Einstellungen, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 54, a++, -1, 0, 1, 0, 0, 0, "", 0, 0 });

      return a;
    }




    #endregion data fill

    #endregion Other
  }
}
