/*
 * Declares an empty public CoreEnums class, with no enums or members.
 */
namespace ServiceTool.Core
{
    public class CoreEnums
    {
    }

}
