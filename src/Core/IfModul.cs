/*
 * Describes which CAN parameters each bus interface module supports. Each module subclass fills
 * the shared list in its constructor with entries giving parameter number, subindex, value range,
 * default, resolution and display name. CommandIsAvailable scans that list and reports only
 * whether some entry has the requested parameter and subindex, so repeated pairs and differing
 * defaults or names never change its answer. Every entry shown has Write access. CorePumpNew
 * accepts instances of these five subclasses as its interface module.
 */
using System;
using System.Collections.Generic;

namespace ServiceTool.Core
{
    #region Enums and Data Classes

    /// <summary>
    /// Access kind recorded per entry; the shown tables use only Write.
    /// </summary>
    public enum Access
    {
        Sub,
        Read,
        Write
    }
        
    /// <summary>
    /// One row of a module table. The setters are internal, so entries are set through object
    /// initializers inside this assembly and are read-only to other assemblies.
    /// </summary>
    public class ModuleData
    {
        public Access Access { get; internal set; }

        public ushort CanParameter { get; internal set; }
        /// <summary>
        /// Signed 16-bit subindex; the shown tables use 0 to 4, and lookups compare it exactly.
        /// </summary>
        public Int16 CanSubIndex { get; internal set; }
        /// <summary>
        /// Upper bound of the allowed value, mostly 255; Analog narrows it to 1, 2 or 4 for some
        /// parameters.
        /// </summary>
        public ushort MaxValue { get; internal set; }
        public ushort MinValue { get; internal set; }
        /// <summary>
        /// Default value; most entries use 0, and Analog's 9970 entries use 2 or 4.
        /// </summary>
        public ushort DefaultValue { get; internal set; }
        /// <summary>
        /// Resolution is 1 in every shown entry.
        /// </summary>
        public double Resolution { get; internal set; }
        public string Name { get; internal set; }
    }

    #endregion


    /// <summary>
    /// Base for the module types. Its own constructor leaves the list null, so calling
    /// CommandIsAvailable on a plain IFModule throws NullReferenceException when the foreach reads
    /// the list.
    /// </summary>
    public class IFModule
    {
        /// <summary>
        /// Internal so that subclass constructors can assign it and other types in the assembly can
        /// reach it.
        /// </summary>
        internal List<ModuleData> moduleDataList;

        /// <summary>
        /// Linear scan that stops at the first match. Example: on a Plr, (8272, 0) returns true at
        /// the third entry, while (8272, 1) checks all five entries and returns false.
        /// </summary>
        public bool CommandIsAvailable(ushort CanParameter, Int16 CanSubIndex)
        {
            foreach (ModuleData data in moduleDataList)
            {
                // Both the parameter and the subindex must match; a right parameter with another
                // subindex does not count.
                if (data.CanParameter == CanParameter && data.CanSubIndex == CanSubIndex)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Module with five entries. Parameter 8272 (0x2050) appears twice under different names, and
    /// 9240 (0x2418) uses subindex 0.
    /// </summary>
    public class Plr : IFModule
    {
        public Plr()
        {
            // All five entries have subindex 0, so a lookup with any other subindex returns false
            // for this module.
            this.moduleDataList = new List<ModuleData>
										{ 
										  new ModuleData{ Access = Access.Write, CanParameter = 8278, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution = 1,Name="LON/PLR geregelt"},
										  new ModuleData{ Access = Access.Write, CanParameter = 8276, CanSubIndex = 0 ,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution = 1,Name="External sensor"},
										  new ModuleData{ Access = Access.Write, CanParameter = 8272, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution = 1,Name="Setpoint out of range"},
										  new ModuleData{ Access = Access.Write, CanParameter = 8272, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution = 1,Name="Setpoint difference"},
										  new ModuleData{Access = Access.Write, CanParameter = 9240, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution = 1,Name="IF Modul adress"},

                                         };
        }
    }

    /// <summary>
    /// Module with nineteen entries, the widest range of parameters among the five types.
    /// </summary>
    public class Can  : IFModule
    {
        public Can()
        {
            // Here 9240 uses subindex 0, unlike BacNet and ModBus, so (9240, 0) is found on this
            // module and not on those two. Parameter 9243 is listed with subindexes 1 to 4, and
            // 8588 and 8589 with subindex 0.
            this.moduleDataList = new List<ModuleData>
											{
												new ModuleData{ Access= Access.Write, CanParameter = 9240, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="IF-Modul Adresse"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9240, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="IF-Modul Adresse"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9216, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0 ,Resolution=1, Name="CAN-Adresse"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8276, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Busstatus"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8272, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Sollwert außerhalb Grenzen" },
                                             new ModuleData{ Access= Access.Write, CanParameter = 8272, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Soll-Istabweichung"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8278, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Busklemmen"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8278, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Bus-Sollwertvorgabe"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8278, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Bus-Regelungsartvorgabe"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9219, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Bus-Autobetrieb"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8276, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Module Auto Safety"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8276, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Bus-Regelung"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8276, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Externes Sensor"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9243, CanSubIndex= 1,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value A"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9243, CanSubIndex= 2,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value C"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9243, CanSubIndex= 3,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value E"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 9243, CanSubIndex= 4,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value F"},
                                             new ModuleData{ Access= Access.Write, CanParameter = 8588, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Pump function"},		
                                             new ModuleData{ Access= Access.Write, CanParameter = 8589, CanSubIndex= 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Pump location"},		
                                             
                                          };
        }
    }

    /// <summary>
    /// Module with twenty-three entries. Many parameter numbers appear several times, for example
    /// 8757 four times, and 8272 and 8278 four times each, so the set of distinct pairs is much
    /// smaller than the list.
    /// </summary>
    public class Analog : IFModule
    {
        public Analog()
        {
            // The narrow ranges here are 8757 with maximum 1, 8756 with maximum 2, and 8754 and
            // 9010 with maximum 4. Parameter 8304 appears only in the second block.
            this.moduleDataList = new List<ModuleData>
										{
                                          new ModuleData{ Access = Access.Write, CanParameter = 8266, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Extern Aus"},
										  new ModuleData{ Access = Access.Write, CanParameter = 8266, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Extern Min"},
										  new ModuleData{ Access = Access.Write, CanParameter = 8272, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Sollwert außerhalb Grenzen" },
										  new ModuleData{ Access = Access.Write, CanParameter = 8272, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Soll-Istabweichung"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8757, CanSubIndex = 0,MaxValue = 1,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="0-10V"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8757, CanSubIndex = 0,MaxValue = 1,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="0-10V"},
										  new ModuleData{ Access = Access.Write, CanParameter = 8278, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Pumpenklemmen" },
										  new ModuleData{ Access = Access.Write, CanParameter = 8278, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Externe Sollwertvorgabe" },
                                          new ModuleData{ Access = Access.Write, CanParameter = 8757, CanSubIndex = 0,MaxValue = 1,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="0-10V"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8756, CanSubIndex = 0,MaxValue = 2,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="0-10V Modus"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8754, CanSubIndex = 0,MaxValue = 4,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="SBM Modus"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 9010, CanSubIndex = 0,MaxValue = 4,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="SBM"},
                                          
                                          //0x26F2
                                          new ModuleData{ Access = Access.Write, CanParameter = 9970, CanSubIndex = 0, MaxValue = 255, MinValue = 0, DefaultValue = 2, Resolution = 1, Name = "SBM-Kontakt" },
                                          new ModuleData{ Access = Access.Write, CanParameter = 9970, CanSubIndex = 0, MaxValue = 255, MinValue = 0, DefaultValue = 2, Resolution = 1, Name = "SBM-Kontakt" },
                                          new ModuleData{ Access = Access.Write, CanParameter = 9970, CanSubIndex = 0,MaxValue = 255, MinValue = 0, DefaultValue = 4, Resolution=1 ,Name="SBM-Kontakt"},
                                          

                                          new ModuleData{ Access = Access.Write, CanParameter = 8266, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Extern Aus"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8266, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Extern Min"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8272, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Sollwert außerhalb Grenzen" },
                                          new ModuleData{ Access = Access.Write, CanParameter = 8272, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Soll-Istabweichung"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8757, CanSubIndex = 0,MaxValue = 1,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="0-10V"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8304, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="SBM"},
                                          new ModuleData{ Access = Access.Write, CanParameter = 8278, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Pumpenklemmen" },
                                          new ModuleData{ Access = Access.Write, CanParameter = 8278, CanSubIndex = 0,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Externe Sollwertvorgabe" }
										};

            
        }
    }

    /// <summary>
    /// Module with seven entries. Parameter 9240 uses subindex 1, so (9240, 0) returns false here;
    /// parameter 9243 covers subindexes 1 to 4.
    /// </summary>
    public class BacNet : IFModule
    {
        public BacNet()
        {
            // Lookups ignore the names, so the subindex-to-name pairing affects only display and
            // not the result of CommandIsAvailable.
            this.moduleDataList = new List<ModuleData>
											{ 
										     new ModuleData{ Access = Access.Write, CanParameter = 9240, CanSubIndex = 1,MaxValue = 255,MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="IF Modul adress"},
										     new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 1,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Value A"},
                                             new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 2,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Value C"},
                                             new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 3, MaxValue = 255, MinValue = 0, DefaultValue = 0, Resolution = 1, Name = "Value D" },
                                             new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 4,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Value E"},
										     new ModuleData{ Access = Access.Write, CanParameter = 8588, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Pump function"},		
										     new ModuleData{ Access = Access.Write, CanParameter = 8589, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Pump location"},		
                                            };
        }
    }

    /// <summary>
    /// Holds the same seven parameter and subindex pairs as BacNet, so CommandIsAvailable gives the
    /// same answer for both module types.
    /// </summary>
    public class ModBus : IFModule
    {
        public ModBus()
        {
            this.moduleDataList = new List<ModuleData>
											{               
                                          new ModuleData{ Access = Access.Write, CanParameter = 9240, CanSubIndex = 1,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="IF Modul adress"},
										  new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 1,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value A" },
										  new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 2,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value C" },
										  new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 3,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value D" },
										  new ModuleData{ Access = Access.Write, CanParameter = 9243, CanSubIndex = 4,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Value E" },
										  new ModuleData{ Access = Access.Write, CanParameter = 8588, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1 ,Name="Pump function"},		
										  new ModuleData{ Access = Access.Write, CanParameter = 8589, CanSubIndex = 0,MaxValue = 255, MinValue = 0,DefaultValue = 0,Resolution=1,Name="Pump location"},		
                                            
                                            };
        }
    }
}
