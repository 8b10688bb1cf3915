/*
 * Declares an empty public SerialCAN class with no members.
 */
namespace ServiceTool.SerialInterface
{
    public class SerialCAN
    {
    }
}
