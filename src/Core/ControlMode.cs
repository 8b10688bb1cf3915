/*
 * Six command identifiers, numbered implicitly from 0 in declared order.
 */
namespace ServiceTool.Core
{
    public enum CommandEnum
    {
        ID_STRING, BRAND_CODE, PUMP_TYPE_CODE, SW_VERSION, LOCATION, FUNCTION,
    };
}
