/*
 * Builds the byte telegrams that read or write pump values over the infrared link. A singleton,
 * created on first use, fills two lookup tables, one per link speed, that map a command enum to
 * its payload bytes. Read and write requests choose the start byte and table by communication
 * mode, then frame the payload with the pump address, an operation code and the end byte. A mode
 * other than the two IR ones yields null, and a command missing from the chosen table makes the
 * dictionary indexer throw KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using ServiceTool.SerialInterface;
using FTD2XX_NET;

namespace ServiceTool.Core
{
    /// <summary>
    /// Singleton that builds IR read and write telegrams. Each telegram is a mode start byte, the
    /// pump address, a mode read code or IR_WRITE, the command payload from that mode's table, and
    /// IR_MESSAGE_END.
    /// </summary>
    public class CommandFactory
    {
        /// <summary>
        /// Payloads for the slow link, keyed by command; holds only ID_STRING and SW_VERSION.
        /// </summary>
        private Dictionary<CommandEnum, byte[]> irSlowCommands = new Dictionary<CommandEnum, byte[]>();
        /// <summary>
        /// Payloads for the fast link; SW_VERSION is absent here, so asking for it in fast mode
        /// throws.
        /// </summary>
        private Dictionary<CommandEnum, byte[]> irFastCommands = new Dictionary<CommandEnum, byte[]>();
        private static CommandFactory instance = null;

        #region irCommandTable
        
        // For IR fastcom the first byte is always 0xE0
        private byte IR_SLOW_FIRST = 0xE1;
        private byte IR_FAST_FIRST = 0xE0;       
        private byte IR_MESSAGE_END = 0xEF;

        // Scheme <KommandoNr.> <kleiner Service/Master> <große Menge Daten>
        private byte IR_FAST_READ = 0x01;
        private byte IR_SLOW_READ = 0x04;

        private byte IR_WRITE = 0x03;


           
        #endregion

        private CommandFactory()
        {
            InitializeIrSlowCommands();
            InitializeIrFastCommands();
        }

        /// <summary>
        /// Creates the factory on first access and returns that same object on every later call, so
        /// both tables are filled once.
        /// </summary>
        public static CommandFactory Instance
        {
            get
            {
                if (instance == null)
                    instance = new CommandFactory();

                return instance;
            }
        }

        private void InitializeIrFastCommands()
        {
            // Example: GetReadCommand(ID_STRING, 0x05, IrFast) gives E0 05 01 10 08 00 EF, that is
            // start, address, read code, these three bytes, end.
            irFastCommands.Add(CommandEnum.ID_STRING,             new byte[] { 0x10, 0x08, 0x00 });
            irFastCommands.Add(CommandEnum.BRAND_CODE,            new byte[] { 0x21, 0x80, 0x00 });
            irFastCommands.Add(CommandEnum.PUMP_TYPE_CODE,        new byte[] { 0x21, 0x82, 0x01 });
            irFastCommands.Add(CommandEnum.FUNCTION,              new byte[] { 0x21, 0x8c, 0x00 });
            irFastCommands.Add(CommandEnum.LOCATION,              new byte[] { 0x21, 0x8D, 0x00 });

        }

        private void InitializeIrSlowCommands()
        {
            // Example: GetReadCommand(ID_STRING, 0x05, IrLow) gives E1 05 04 02 06 EF, one byte
            // shorter than the fast form because this payload has two bytes.
            irSlowCommands.Add(CommandEnum.ID_STRING, new byte[] { 0x02, 0x06 });
            irSlowCommands.Add(CommandEnum.SW_VERSION, new byte[] { 0x03, 0x06 });
        }

        /// <summary>
        /// Dispatches on mode only; the address byte is copied unchanged into the second position
        /// of the telegram.
        /// </summary>
        public byte[] GetReadCommand(CommandEnum commandName, byte pumpAdress, CommunicationInterface mode)
        {
            byte[] returnValue = null;

            if (mode.Equals(CommunicationInterface.IrFast))
            {                
                return GetIRFastReadCommand(commandName, pumpAdress);          
            }
            else if (mode.Equals(CommunicationInterface.IrLow))
            {
                return GetIRSlowReadCommand(commandName, pumpAdress);
            }

            return returnValue;
        }

        /// <summary>
        /// Same dispatch as reads, but both modes share one builder and put IR_WRITE where a read
        /// puts its mode-specific read code; no value to write is added to the telegram.
        /// </summary>
        public byte[] GetWriteCommand(CommandEnum commandName, byte pumpAdress, CommunicationInterface mode)
        {
            byte[] returnValue = null;

            if (mode.Equals(CommunicationInterface.IrFast))
            {
                return GetIRWriteCommand(IR_FAST_FIRST, irFastCommands, commandName, pumpAdress);
            }
            else if (mode.Equals(CommunicationInterface.IrLow))
            {
                return GetIRWriteCommand(IR_SLOW_FIRST, irSlowCommands, commandName, pumpAdress);
            }
            return returnValue;
        }

        /// <summary>
        /// Telegram length is always the payload length plus four: start, address, IR_WRITE,
        /// payload, end.
        /// </summary>
        private byte[] GetIRWriteCommand(byte first, Dictionary<CommandEnum, byte[]> table, CommandEnum commandName, byte pumpAdress)
        {
            List<byte> converted = new List<byte> { first, pumpAdress, IR_WRITE };
            converted.AddRange(table[commandName]);
            converted.Add(IR_MESSAGE_END);
            return converted.ToArray();
        }


        #region Private Stuff

        private byte[] GetIRSlowReadCommand(CommandEnum commandName, byte pumpAdress)
        {
            List<byte> converted = new List<byte> { IR_SLOW_FIRST, pumpAdress, IR_SLOW_READ };
            converted.AddRange(irSlowCommands[commandName]);
            converted.Add(IR_MESSAGE_END);
            return converted.ToArray();
        }


        /// <summary>
        /// Kept separate from the slow builder because the two modes differ in start byte, read
        /// code and table.
        /// </summary>
        private byte[] GetIRFastReadCommand(CommandEnum commandName, byte pumpAdress)
        {
            List<byte> converted = new List<byte> { IR_FAST_FIRST, pumpAdress, IR_FAST_READ };
            converted.AddRange(irFastCommands[commandName]);
            converted.Add(IR_MESSAGE_END);
            return converted.ToArray();
        }

        #endregion
    }
}
