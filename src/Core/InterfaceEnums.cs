/*
 * Defines numeric CAN control-mode codes; 0, 5, 6 and 11 are the codes CorePump.SetControlMode
 * maps on IrLow.
 */
using System;

namespace ServiceTool.Core
{
    class InterfaceEnums
    {
        public enum CanControlMode
        {
            Void = -1,
            OpenLoop = 0,
            PConst = 4,
            DpConst = 5,
            DpVar = 6,
            DpTemp = 11,

            ClosedLoop = 12,
        }
    }
}
