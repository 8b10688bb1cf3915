/*
 * Communication results use 0 for success and negative codes for failures, with port, timeout,
 * dongle and connection failures from -1000 down; interfaces count up from None at 0.
 */
namespace ServiceTool.SerialInterface
{
    public enum CommunicationResult
    {
        SUCCESS = 0,

        ERR_2 = -2,

        ERR_WARNING_ERR_ACK = -11,

        ERR_UNKNOWN = -200,
        ERR_COMMON = -255,

        ERR_PORT_CLOSED = -1000,
        ERR_READ_TIMEOUT = -1001,
        ERR_NO_DONGLE = -1002,
        ERR_NO_CONNECTION_AVAILABLE = -1003

    }
    public enum CommunicationInterface
    {
        None = 0,
        IrLow = 1,
        IrFast = 2,
        Plr = 3,
        Lon = 4,
        CAN = 5
    }
}
