/*
 * Holds a Parameter together with the time its request started.
 */
using System;

namespace ServiceTool.Core
{
    public class CurrentParameter
    {
        public Parameter BasicParameter { get; set; }
        public DateTime StartRequestTime { get; set; }      
    }
}
