using System;
using System.Windows.Forms;

namespace ServiceTool.Core
{
    public class PumpEnums
    {        
        #region lorrobex.interfaces.pumps.enumerations
        /// <summary>
        /// this enum contains all pump families
        /// </summary>
         public enum PumpenFamilie
        {
            /// <summary>
            /// default(PumpenFamilie) is None; Invalid is a separate value.
            /// </summary>
            Invalid = -255,
            None = 0,
            Stratos = 1,
            Ile = 32,
            Mvie = 33,
            XCare = 66,
            ScPanel = 197,
            Tope = 512
        };

        /// <summary>
        /// ControlMode Data
        /// </summary>
        public enum ControlMode
        {
            None = 0X00,
            DpKonstant = 0x01,
            DpVariabel = 0X02,
            DpTemperatur = 0X03,
            /// <summary>
            /// DpTemperatur and Speed1 are both 0x03, so they compare equal, and ToString on that
            /// value may return either name.
            /// </summary>
            Speed1 = 0x03,
            Speed2 = 0x04,
            Steller = 0x05,
            Pid = 0x06
        };
        /// <summary>
        /// CAN Control Mode                 
        /// </summary>
        public enum CANControlMode
        {
            /// <summary>
            /// The same names carry other numbers than in ControlMode (DpKonstant is 0x05 here,
            /// 0x01 there). Converting between the two needs a mapping, not a cast.
            /// </summary>
            None = -0X01,
            Steller = 0x00,
            DruckKonstant = 0X04,
            DpKonstant = 0x05,
            DpVariabel = 0X06,
            DpTemperatur = 0X0B,
            Pid = 0X0c,            
        }
        /// <summary>
        /// Double Pump Betrieb
        /// </summary>
        public enum DoublePumpBetrieb
        {
            None = -1,
            Reserve = 0,
            Addition = 1
        }
        /// <summary>
        /// Pump Type Enum
        /// </summary>
        public enum Pumptype
        {
            /// <summary>
            /// None is -1, so default(Pumptype) and an unset field read as Singlepump, not None.
            /// The same holds for the other enums whose None is -1.
            /// </summary>
            None = -1,
            Singlepump = 0,
            Doublepump = 1,
            System = 2
        }

        /// <summary>
        /// CAN Pumptypes
        /// </summary>
        public enum CANPumptype
        {
            /// <summary>
            /// The numbers differ from Pumptype (Doublepump is 2 here, 1 there), so a cast between
            /// them changes the meaning.
            /// </summary>
            None = -1,
            Slave = 0,
            SinglePumpe = 1,
            Doublepump = 2,
            Multipump2 = 3,
            Multipump3 = 4,
            Multipump4 = 5,
            Multipump5 = 6,            
        }

        /// <summary>
        /// TL family enum
        /// </summary>
        public enum TlFamily
        {
            None = -1,
            Wcd = 0,
            Wcr = 1            
        }

        /// <summary>
        /// Setpoint Signal Type Enum
        /// </summary>
        public enum SetpointSignalType
        {
            Off = 0,
            _0_10V = 1,
            _2_10V = 2,
            _0_20mA = 3,
            _4_20mA = 4,
            /// <summary>
            /// Error sits at 0xE1, apart from the 0-4 range of the signal types.
            /// </summary>
            Error = 0xE1
        }


        /// <summary>
        /// Motorsize Enum
        /// </summary>
        public enum MotorSize
        {
            /// <summary>
            /// There is no None member, so default(MotorSize) is Mg23.
            /// </summary>
            Mg23 = 0,
            Mg33 = 1,
            Mg43 = 2,
            Mg53 = 3,
            Mg63 = 4,
        }

        /// <summary>
        /// Interface Module Options Enum
        /// </summary>
        public enum InterfaceModule
        {
            None = 0,
            Plr = 1,
            CAN = 2,
            Analog = 3,
            BaCnet = 4,
            Modbus = 5,
            Ir = 6,
            Bms = 7
        }

        /// <summary>
        /// Auto night mode as the pump reports it in CorePump.AutoNight
        /// </summary>
        public enum AutonightMode
        {
            Off = 0,
            On = 1
        }

        /// <summary>
        /// Pump Identifier Enum
        /// </summary>
        public enum PumpIdentifier
        {
            None = 0,
            TopE = 1,
            Stratos = 2,
            Ipe = 3,
            Generic = 4
        }
        #endregion
    }
}
