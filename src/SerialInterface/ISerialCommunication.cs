using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ServiceTool.SerialInterface
{
	/// <summary>
	/// Base class for the communication with a device connected to a serial port.
	/// </summary>
	public abstract partial class ISerialCommunication
	{
		public int ReadTimeout = 200;

		public int WriteTimeout = 100;

		public int ConnectTimeout = 1000;

		/// <summary>
		/// Com connection with PC.
		/// </summary>
		public SerialPort rs232Port;
		/// <summary>
		/// Communication baud rate to communicate with the tester.
		/// </summary>
		private const int BaudRate = 19200;
		/// <summary>
		/// Communication data bit to communicate with the tester.
		/// </summary>
		private const int DataBits = 8;


		/// <summary>
		/// Switches Infrared interface to TTL.
		/// </summary>
		/// <returns>0 if everything ok, error code otherwise</returns>
		public abstract int Switch();

		/// <summary>
		/// Reads a string from the device.
		/// </summary>
		/// <returns>The received string</returns>
		public abstract string ReadEncodedString(Encoding encoding, byte[] transmitData);

		/// <summary>
		/// Reads a value from the device.
		/// </summary>
		/// <returns>The received value, -1 on error</returns>
		public abstract int ReadValue(byte[] transmitData);

		public const int IdleTaskTime = 100;
		public const int ConnectFlagFast = 0xF0;
		public const int MessageFlagFast = 0xE0; //Serial Kommunikation FastIR
		public const int MessageFlagSoftwareVersion = 0xC1; // SoftwareVersion

		/// <summary>
		/// Link failures: the negative codes are returned as they are, the positive ones negated,
		/// so each ends as its CommunicationResult code.
		/// </summary>
		public enum Error
		{
			NotInitialized = CommunicationResult.ERR_PORT_CLOSED,
			NoDongle = CommunicationResult.ERR_NO_DONGLE,
			ErrorClassException = -CommunicationResult.ERR_READ_TIMEOUT,
			NoHardware = -CommunicationResult.ERR_NO_CONNECTION_AVAILABLE
		}

		/// <summary>
		/// Prepares a communication channel.
		/// </summary>
		/// <param name="port">Port for communicate with hardware</param>
		public ISerialCommunication(SerialPort port)
		{
			rs232Port = port;
			// Port settings are applied here, so a subclass only needs to override timeouts.
			InitializeCommChannel();
		}//End of constructor


		#region Public Methods

		/// <summary>
		/// Initializes the settings of the communication channel.
		/// </summary>
		public void InitializeCommChannel()
		{
			rs232Port.BaudRate = BaudRate;
			rs232Port.DataBits = DataBits;
			rs232Port.Parity = Parity.None;
			rs232Port.StopBits = StopBits.One;
			rs232Port.ReadTimeout = ReadTimeout;
			rs232Port.WriteTimeout = WriteTimeout;
			rs232Port.DtrEnable = false;
			rs232Port.RtsEnable = false;
		}//End of Method InitializeCommChannel


		/// <summary>
		/// Reads the software version of the device.
		/// </summary>
		/// <param name="returnVal">Reference to the software version</param>
		/// <returns>Number of received bytes, error code otherwise</returns>
		public int GetSwVersion(ref uint returnVal, ref byte[] receivedData)
		{
			int result = 0;
			byte[] readData;

			try
			{
				if (rs232Port.IsOpen)
				{
					readData = new byte[] { MessageFlagSoftwareVersion, 0xEF };

					Transmit(readData, 0, readData.Length);
				}
				else
				{
					return -1000;
				}

				result = Receive(ref receivedData);

				if (result < 0)
				{
					return result;
				}

				// The version is big-endian in bytes 1 and 2, so 0x01, 0x23 gives 0x0123.
				if (receivedData[0] == MessageFlagSoftwareVersion)
				{
					returnVal = receivedData[1];
					returnVal = returnVal << 8;
					returnVal = returnVal & 0xFF00;
					returnVal = returnVal + receivedData[2];

					// Also publishes the version globally for use elsewhere.
					Core.Globals.StickSoftwareVersion = (int)returnVal;
					
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Sends 0xC2 and waits 800 ms so the device can restart before the next command.
		/// </summary>
		public int Reset_Renesas()
		{
			int result = 0;
			byte[] readData;

			try
			{
				if (rs232Port.IsOpen)
				{
					readData = new byte[] { 0xC2, 0xEF };
					Transmit(readData, 0, readData.Length);
					Thread.Sleep(800);
				}
				else
				{
					return -1000;
				}

				
			}
			catch
			{
			}

			return result;
		}



		/// <summary>
		/// Clears both internal read and write buffer.
		/// </summary>
		public void ClearBuffer()
		{
			if (rs232Port.IsOpen)
			{
				rs232Port.DiscardInBuffer();
				rs232Port.DiscardOutBuffer();
			}
		}




		/// <summary>
		/// Checks current open/close comm port status.
		/// </summary>
		/// <returns>true if the port is open.</returns>
		public bool CheckCommunicationChannelOpen()
		{
			return rs232Port.IsOpen;
		}

		/// <summary>
		/// Opens a communication channel.
		/// </summary>
		public void OpenCommunicationChannel()
		{
			if (rs232Port.IsOpen == false)
			{
				rs232Port.Open();
			}
		}//End of Method OpenCommunicationChannel

		/// <summary>
		/// Closes a communication channel.
		/// </summary>
		public void CloseCommunicationChannel()
		{
			rs232Port.Close();
		}//End of Method CloseCommunicationChannel


		/// <summary>
		/// Writes data to the communication channel.
		/// </summary>
		/// <param name="_buffer">Data to write</param>
		/// <param name="_offset">Offset in the buffer</param>
		/// <param name="_count">Number of bytes to write</param>
		/// <returns>0 if written, error code otherwise</returns>
		public int Transmit(byte[] _buffer, int _offset, int _count)
		{
			// Nothing is written without the dongle, and the error code comes back instead of an
			// exception.
			if (Core.Globals.DongleInserted == false)
			{
				return (int)ISerialCommunication.Error.NoDongle;
			}
			if (rs232Port == null)
			{
				return (int)ISerialCommunication.Error.NotInitialized;
			}

			// Opens the port on demand and drops stale bytes so that Receive only sees the reply
			// to this request.
			OpenCommunicationChannel();
			rs232Port.DiscardInBuffer();
			rs232Port.DiscardOutBuffer();

			rs232Port.Write(_buffer, _offset, _count);

			return 0;

		}//End of Method Transmit

		private int ReadData(ref byte[] buffer, int offset, int count)
		{
			int received = rs232Port.Read(buffer, offset, count);
			// Clears the output buffer after each read; input still arriving is kept for the
			// next poll so the frame can complete.
			rs232Port.DiscardOutBuffer();

			return received;

		}

		/// <summary>
		/// Polls every IdleTaskTime ms, accumulating bytes until a start byte is followed by 0xEF,
		/// then copies the frame into receivedData. Returns the byte count read so far, or a
		/// negative error once ReadTimeout has elapsed without a complete frame.
		/// </summary>
		public int Receive(ref byte[] receivedData)
		{
			int count = 0;
			int timeCount = 0;

			byte[] receiveTemp = new byte[receivedData.Length];
			// Receive accepts a frame only if it begins with one of these start bytes and ends
			// with 0xEF.
			byte[] dataStart = new byte[] { MessageFlagFast, 0xE1, 0xF1, MessageFlagSoftwareVersion };
			byte dataEnd = 0xEF;

			DateTime time = DateTime.Now;

			while (true)
			{
				Thread.Sleep(IdleTaskTime);

				// Input larger than receivedData is left unread, and a chunk larger than the space
				// left is read only as far as it fits, because reading more would overrun the buffer.
				if ((rs232Port.BytesToRead > 0) && (rs232Port.BytesToRead <= receivedData.Length))
				{
					if (rs232Port.BytesToRead > 0)
					{
						count += ReadData(ref receiveTemp, count, Math.Min(rs232Port.BytesToRead, receiveTemp.Length - count));

						int startPos = -1;
						// Start bytes are tried in list order, so an earlier flag anywhere in the
						// buffer wins over a later one.
						for (int i = 0; i < dataStart.Length; i++)
						{
							if (Array.IndexOf(receiveTemp, dataStart[i]) != -1)
							{
								startPos = Array.IndexOf(receiveTemp, dataStart[i]);
								break;
							}
						}
						if ((startPos != -1) && (Array.IndexOf(receiveTemp, dataEnd, startPos) != -1))
						{
							// The last 0xEF is taken as the end, and the terminator itself is not
							// copied. A frame with 0xEF at index 9 and start at 0 copies 9 bytes.
							int endPos = Array.LastIndexOf(receiveTemp, dataEnd);

							if (endPos > startPos)
							{
								int n = endPos - startPos;
								for (int i = 0; i < n; i++)
									receivedData[i] = receiveTemp[i + startPos];

								break;
							}
						}
					}
				}

				TimeSpan diffTime = DateTime.Now.Subtract(time);
				if (diffTime.TotalMilliseconds > ReadTimeout)
				{
					timeCount++;
					time = DateTime.Now;
					// With timeCount starting at 0, the first expiry of ReadTimeout ends the loop.
					if (timeCount >= 1)
					{
						count = -(int)ISerialCommunication.Error.ErrorClassException;
						break;
					}
				}
			}//End of while
			return count;
		}

		/// <summary>
		/// Change the Getdata request response timeout value
		/// </summary>
		/// <param name="readTimeout"></param>
		/// <returns>None</returns>
		public void ChangeReadTimeout(int readTimeout)
		{
			ReadTimeout = readTimeout;
			// the property assigns the value to the internal serial port object
			rs232Port.ReadTimeout = readTimeout;
		}

		/// <summary>
		/// Change the setdata request response timeout value
		/// </summary>
		/// <param name="writeTimeout"></param>
		/// <returns>None</returns>
		public void ChangeWriteTimeout(int writeTimeout)
		{
			WriteTimeout = writeTimeout;
			// the property assigns the value to the internal serial port object
			rs232Port.WriteTimeout = writeTimeout;
		}
		#endregion//End of Public Methods
	}//End of class ISerialCommunication
}//End of namespace ServiceTool.SerialInterface
