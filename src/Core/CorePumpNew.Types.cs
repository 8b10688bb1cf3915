/*
 * Declares pump-related enums and an interface with two string getters; the setpoint enum numbers
 * Off as 0, the four signal ranges 1 to 4, and Error as 225.
 */
using ServiceTool.Core;
using ServiceTool.Generic;
using ServiceTool.SerialInterface;
using System;
using System.Runtime.CompilerServices;

namespace ServiceTool.Core
{
    public enum DryRunnerFamily
    {
        None = -1,
        /// <summary>
        /// Follows None = -1, so CompactDrive is 0 and ComfortRange is 1.
        /// </summary>
        CompactDrive,
        ComfortRange
    }

    internal interface ICommunication
    {
        String GetEquipmentNumber();

        String GetName();
    }

    public enum SetpointSignalTypeNew
    {
        Off = 0,
        _0_10V = 1,
        _2_10V = 2,
        _0_20mA = 3,
        _4_20mA = 4,
        Error = 225
    }

}
