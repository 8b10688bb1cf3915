/*
 * Routes pump reads to one ISerialCommunication registered per CommunicationInterface, through a
 * process-wide singleton. Callers register a provider with SetConnectionProvider first. Each read
 * then builds its request bytes with CommandFactory and passes them to that provider. Reads on an
 * interface with no provider return a fixed fallback value and send nothing.
 */
using System.Collections.Generic;
using System.Text;
using ServiceTool.SerialInterface;

namespace ServiceTool.Core
{
    public class PumpDataMediator
    {
        private static PumpDataMediator instance;
        private Dictionary<CommunicationInterface, ISerialCommunication> connectionProvider;

        private PumpDataMediator()
        {
            connectionProvider = new Dictionary<CommunicationInterface, ISerialCommunication>();
        }

        public static PumpDataMediator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PumpDataMediator();
                }
                return instance;
            }
        }

        /// <summary>
        /// Registering again for the same interface replaces the earlier provider.
        /// </summary>
        public void SetConnectionProvider(CommunicationInterface communicationInterface, ISerialCommunication communication)
        {
            if (!connectionProvider.ContainsKey(communicationInterface))
            {
                connectionProvider.Add(communicationInterface, communication);
            }
            else {
                connectionProvider[communicationInterface] = communication;
            }
        }

        /// <summary>
        /// Returns string.Empty, without sending anything, when no provider is registered for the
        /// interface.
        /// </summary>
        public string ReadPumpData(Encoding encoding, byte pumpAddress, CommunicationInterface communicationInterface, CommandEnum commandName)
        {
            if (!connectionProvider.ContainsKey(communicationInterface))
            {
                return string.Empty;
            }
            byte[] request = CommandFactory.Instance.GetReadCommand(commandName, pumpAddress, communicationInterface);
            return connectionProvider[communicationInterface].ReadEncodedString(encoding, request);
        }

        /// <summary>
        /// Returns -1, without sending anything, when no provider is registered; otherwise it
        /// returns whatever ReadValue gives.
        /// </summary>
        public int ReadPumpData(byte pumpAddress, CommunicationInterface communicationInterface, CommandEnum commandName)
        {
            if (!connectionProvider.ContainsKey(communicationInterface))
            {
                return -1;
            }
            byte[] request = CommandFactory.Instance.GetReadCommand(commandName, pumpAddress, communicationInterface);
            return connectionProvider[communicationInterface].ReadValue(request);
        }
    }
}
