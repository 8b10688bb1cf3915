/*
 * Carries one numeric read result together with its error text and communication status.
 */
using ServiceTool.SerialInterface;

namespace ServiceTool.Core
{
    public class DataResult
    {
        public string errString;
        public CommunicationResult errValue;
        public double result;
    }
}
