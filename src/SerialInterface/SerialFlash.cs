/*
 * Drives the device's bootloader over the shared port with one-character commands, after
 * InitFlashSetting has reopened the port at 57600 baud, 8 data bits, no parity, one stop bit. Each
 * command method writes a single byte, then polls the port until a reply arrives or its time
 * window closes, and returns the first reply byte, or 0 when nothing came. Most of them empty both
 * port buffers before or after, so a stale or leftover reply does not reach the next command. The
 * three inherited members for the normal link throw NotSupportedException, so only the flash
 * methods are usable.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace ServiceTool.SerialInterface
{
	public class SerialFlash : ISerialCommunication
	{
		public override int Switch()
		{
			throw new NotSupportedException();
		}

		public SerialFlash(SerialPort port)
			: base(port)
		{
			// The base constructor has already stored this port and applied the 19200 baud
			// settings; InitFlashSetting changes them later.
			rs232Port = port;
		}

		public void InitFlashSetting()
		{
			// Open is the port class's own, which catches failures, so a port that fails to reopen
			// is not reported here and the next write throws.
			rs232Port.Close();

			rs232Port.BaudRate = 57600;
			rs232Port.DataBits = 8;
			rs232Port.Parity = Parity.None;
			rs232Port.StopBits = StopBits.One;

			rs232Port.Open();
		}

		/// <summary>
		/// Sends a carriage return and returns the first byte received within 500 ms. A second try
		/// follows, and 0 is returned if neither try gets a reply.
		/// </summary>
		public byte EnterFlashMode()
		{
			byte result = 0;
			byte[] buffer = new byte[36];
			byte[] data;

			data = new byte[] { (byte)'\r' };
			rs232Port.Write(data, 0, 1);

			DateTime time = DateTime.Now;
			TimeSpan diffTime;

			do
			{
				Thread.Sleep(50);
				if (rs232Port.BytesToRead > 0)
				{
					// Up to 36 bytes are read but only the first is returned; ClearBuffer then
					// drops the rest of the reply.
					rs232Port.Read(buffer, 0, Math.Min(rs232Port.BytesToRead, buffer.Length));
					result = buffer[0];
					ClearBuffer();
					return result;
				}
				diffTime = DateTime.Now.Subtract(time);
			} while (diffTime.TotalMilliseconds <= 500);

			data = new byte[] { (byte)'\r' };
			rs232Port.Write(data, 0, 1);
			time = DateTime.Now;

			do
			{
				Thread.Sleep(50);
				if (rs232Port.BytesToRead > 0)
				{
					rs232Port.Read(buffer, 0, Math.Min(rs232Port.BytesToRead, buffer.Length));
					result = buffer[0];
					ClearBuffer();
					return result;
				}
				// The time is reset before the second wait, so it also lasts up to 500 ms.
				diffTime = DateTime.Now.Subtract(time);
			} while (diffTime.TotalMilliseconds <= 500);

			result = 0;

			ClearBuffer();
			return result;
		}

		public byte BlanckCheckUserBlocks()
		{
			ClearBuffer();
			byte result = 0;
			byte[] buffer = new byte[36];
			byte[] data;

			data = new byte[] { (byte)'1' };
			rs232Port.Write(data, 0, 1);

			DateTime time = DateTime.Now;
			TimeSpan diffTime;

			do
			{
				Thread.Sleep(100);
				if (rs232Port.BytesToRead > 0)
				{
					rs232Port.Read(buffer, 0, Math.Min(rs232Port.BytesToRead, buffer.Length));
					result = buffer[0];
					// A reply byte of 0 cannot be told apart from the 0 that means no reply.
					break;
				}
				// The time is checked after each 100 ms sleep, so the last poll can come up to
				// about 600 ms after the write.
				diffTime = DateTime.Now.Subtract(time);
			} while (diffTime.TotalMilliseconds <= 500);

			ClearBuffer();
			return result;
		}

		public byte GetBootloaderSoftwareVersion()
		{
			ClearBuffer();
			byte result = 0;
			byte[] buffer = new byte[36];
			byte[] data;

			data = new byte[] { (byte)'6' };
			rs232Port.Write(data, 0, 1);

			DateTime time = DateTime.Now;
			TimeSpan diffTime;

			do
			{
				Thread.Sleep(100);
				if (rs232Port.BytesToRead > 0)
				{
					rs232Port.Read(buffer, 0, Math.Min(rs232Port.BytesToRead, buffer.Length));
					result = buffer[0];
					break;
				}
				diffTime = DateTime.Now.Subtract(time);
			} while (diffTime.TotalMilliseconds <= 500);

			ClearBuffer();
			return result;
		}

		public byte StartUserProgramm()
		{
			ClearBuffer();
			byte result = 0;
			byte[] buffer = new byte[36];
			byte[] data;

			data = new byte[] { (byte)'5' };
			rs232Port.Write(data, 0, 1);

			DateTime time = DateTime.Now;
			TimeSpan diffTime;

			do
			{
				Thread.Sleep(100);
				if (rs232Port.BytesToRead > 0)
				{
					rs232Port.Read(buffer, 0, Math.Min(rs232Port.BytesToRead, buffer.Length));
					result = buffer[0];
					break;
				}
				diffTime = DateTime.Now.Subtract(time);
			} while (diffTime.TotalMilliseconds <= 500);

			ClearBuffer();
			return result;
		}

		public byte EraseAllUserBlocks()
		{
			ClearBuffer();
			byte result = 0;
			byte[] buffer = new byte[36];
			byte[] data;

			data = new byte[] { (byte)'2' };
			rs232Port.Write(data, 0, 1);

			DateTime time = DateTime.Now;
			TimeSpan diffTime;

			do
			{
				Thread.Sleep(100);
				if (rs232Port.BytesToRead > 0)
				{
					rs232Port.Read(buffer, 0, Math.Min(rs232Port.BytesToRead, buffer.Length));
					result = buffer[0];
					break;
				}
				// Erasing gets a 3000 ms window, and the buffers are not cleared afterwards, so
				// further reply bytes stay until the next ClearBuffer or Transmit.
				diffTime = DateTime.Now.Subtract(time);
			} while (diffTime.TotalMilliseconds <= 3000);

			return result;
		}


		public override string ReadEncodedString(Encoding encoding, byte[] transmitData)
		{
			throw new NotSupportedException();
		}

		public override int ReadValue(byte[] transmitData)
		{
			throw new NotSupportedException();
		}
	}
}
