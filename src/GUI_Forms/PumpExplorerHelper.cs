/*
 * Declares an internal class with no fields, properties or methods.
 */
using ServiceTool.Core;
using ServiceTool.SerialInterface;

namespace ServiceTool.GUI_Forms
{
    internal class PumpExplorerHelper
    {
    }
}
