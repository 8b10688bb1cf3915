/*
 * Provides a static GetInterface that always returns null, creating no interface.
 */
using System.IO.Ports;

namespace ServiceTool.SerialInterface
{
	public class SerialInterfaceFactory
	{
		public static ISerialCommunication GetInterface()
		{
			return null;
		}
	}
}
