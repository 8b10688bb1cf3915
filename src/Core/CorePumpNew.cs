/*
 * Models a pump that owns one active communication link and an optional interface module. Every
 * constructor sets the motor size to Mg23 and the name to "DummyName"; the parameterless one also
 * opens a slow IR link. CreatCommunicationInterface reads only the type of the object it is given
 * to decide which link to build, disposes a link of the other type before replacing it, and keeps
 * an existing link of the requested type. Name and equipment-number queries go straight to the
 * active link. The wet- and dry-runner subclasses add no behaviour of their own beyond private
 * fields.
 */
using System;
using System.Windows.Forms;
using ServiceTool.SerialInterface;

namespace ServiceTool.Core
{
    public class CorePumpNew
    {
        private ICommunication communicationInterface;
        private PumpEnums.MotorSize motor;
        private string name = string.Empty;
        private IFModule ifModule;

        public CorePumpNew()
        {
            this.motor = PumpEnums.MotorSize.Mg23;
            this.communicationInterface = new IRSlowCommunication();
            this.name = "DummyName";
        }


        public CorePumpNew(IRSlowCommunication communicationType)
        {
            this.motor = PumpEnums.MotorSize.Mg23;
            this.communicationInterface = communicationType;
            this.name = "DummyName";
        }

        public CorePumpNew(IRFastCommunication communicationType)
        {
            this.motor = PumpEnums.MotorSize.Mg23;
            this.communicationInterface = communicationType;
            this.name = "DummyName";
        }

        public void AssignIfModule(IFModule module)
        {
            // Only the five concrete module types are accepted; a plain IFModule, any other
            // subclass or null fails every type test and throws.
            if (module is Plr || module is Can || module is Analog || module is BacNet || module is ModBus)
            {
                this.ifModule = module;
            }
            else
            {
                throw new Exception("IF module unknown!");
            }
        }

        /// <summary>
        /// Builds a slow link when there is none, or swaps out a fast one after disposing it; if
        /// the current link is already slow it is left as is.
        /// </summary>
        private void CreateIrSlowCommunicationObject()
        {
            if (communicationInterface == null)
            {
                communicationInterface = new IRSlowCommunication();
            }
            else if (communicationInterface is IRFastCommunication)
            {
                (communicationInterface as IRFastCommunication).Dispose();
               
                communicationInterface = new IRSlowCommunication();
            }   

        }

        /// <summary>
        /// Mirror of the slow case: builds a fast link when there is none, or disposes a slow one
        /// before replacing it.
        /// </summary>
        private void CreateIrFastCommunicationObject()
        {
            if (communicationInterface == null)
            {
                communicationInterface = new IRFastCommunication();
            }
            else if (communicationInterface is IRSlowCommunication)
            {
                (communicationInterface as IRSlowCommunication).Dispose();

                communicationInterface = new IRFastCommunication();
            } 

        }

        /// <summary>
        /// The argument instance is never stored; a new link object is created instead.
        /// </summary>
        public bool CreatCommunicationInterface(Communication communicationType)
        {
            if (communicationType is IRFastCommunication)
            {            
                CreateIrFastCommunicationObject();
            }
            else if (communicationType is IRSlowCommunication)
            {
                CreateIrSlowCommunicationObject();
            }
            else
            {
                // Null or a plain Communication matches neither test, so the current link is left
                // unchanged.
                return false;
            }        

            this.name = "DummyName";

            return true;
        }

        public string GetName()
        {
            // The result depends on the active link's override; both IR link types shown here
            // return an empty string for the name.
            return communicationInterface.GetName();     
        }

        public string GetEquipmentNumber()
        {   
         return communicationInterface.GetEquipmentNumber();
        }
    }

    public class WetRunnerNew : CorePumpNew
    {
        public WetRunnerNew()
        {

        }
    }

    public class DryRunnerNew : CorePumpNew
    {
        /// <summary>
        /// Stored by the private setter below.
        /// </summary>
        private SetpointSignalTypeNew setPointSignal;
        /// <summary>
        /// Starts as None until SetFamilyType assigns a value.
        /// </summary>
        private DryRunnerFamily familyType = DryRunnerFamily.None;

        public DryRunnerNew()
        {

        }

        private void SetFamilyType(DryRunnerFamily type)
        {
            familyType = type;
        }

        private void SetSetPointSignalType(SetpointSignalTypeNew type)
        {
            setPointSignal = type;
        }

    }
}
