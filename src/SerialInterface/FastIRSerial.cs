using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ServiceTool.SerialInterface
{
	public class FastIRSerial : ISerialCommunication
	{
		public FastIRSerial(SerialPort port)
			: base(port)
		{
			rs232Port = port;

			// A longer read timeout than the base default of 200 ms, and it is pushed to the port
			// as well.
			ReadTimeout = 800;
			WriteTimeout = 100;

			rs232Port.ReadTimeout = ReadTimeout;
			rs232Port.WriteTimeout = WriteTimeout;
		}

		public override int Switch()
		{
			int result = 0;

			try
			{
				byte[] data = { 0xe1, 0x0f, 0x05, 0x00, 0x06, 0x00, 0x00, 0xef };

				result = Transmit(data, 0, data.Length);

				if (result < 0)
					return result;

				// The adapter needs time to change mode before the next frame is sent.
				Thread.Sleep(300);

				// Unlike the other commands, this frame is sent unmasked.
				data = new byte[]{0xE0, 0x0A, 0x0A, 0x01, 0x00, 0x02, 0x00,0x04,
					0x01, 0x00, 0x00, 0xEF};


				result = Transmit(data, 0, data.Length);

				if (result < 0)
					return result;

				ClearBuffer();

				Thread.Sleep(300);
			}
			catch (IOException) { }


			return result;
		}

		public int Connect(ref byte[] receivedData, ref int ergebnis)
		{
			int result = 0;

			try
			{
				byte[] data = new byte[] { 0xF0, 0xEF };

				// Connecting can take several seconds, so the timeout is raised only for this
				// exchange. The finally block then restores 800 ms.
				ChangeReadTimeout(4500);
				ChangeWriteTimeout(100);

				result = Transmit(data, 0, data.Length);
				if (result < 0)
					return result;

				result = Receive(ref receivedData);
				if (result < 0)
					return result;

				if (receivedData[0] == MessageFlagFast)
					ergebnis = receivedData[1];

				ClearBuffer();
			}
			catch (IOException) { }
			finally
			{
				ChangeReadTimeout(800);
				ChangeWriteTimeout(800);
			}

			// A valid connect reply is exactly 4 bytes. Anything else, including a swallowed
			// IOException, reports NoHardware.
			if (result != 4)
				return -(int)ISerialCommunication.Error.NoHardware;

			return result;
		}

		/// <summary>
		/// Switches the tester off.
		/// </summary>
		/// <returns></returns>
		public int Terminate()
		{
			int result = 0;

			try
			{
				byte[] data = new byte[] { 0xf3, 0xef };

				result = Transmit(data, 0, data.Length);

				ClearBuffer();
			}
			catch (IOException) { }

			return result;
		}

		/// <summary>
		/// Reads a value from the hardware.
		/// </summary>
		/// <param name="transmitData">request data</param>
		/// <param name="receivedData">out, received data</param>
		/// <param name="ergebnis">out, value of the response message</param>
		/// <returns>number of received bytes, error code otherwise</returns>
		public int ReadValue(byte[] transmitData, ref byte[] receivedData, ref uint ergebnis)
		{
			int result = 0;

			try
			{
				byte[] maskedTransmitData = MaskTransmitData(transmitData);

				result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return result;

				result = Receive(ref receivedData);

				if (result < 0)
				{
					// After the first failure, up to four more request and receive attempts are
					// made.
					for (int tryMaskedTransmitData = 0; result < 0 && tryMaskedTransmitData <= 3; tryMaskedTransmitData++)
					{
						result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);
						if (result < 0)
							return result;

						result = Receive(ref receivedData);
					}

					if (result < 0)
						return result;
				}

				if (receivedData[0] == MessageFlagFast)
				{
					// A zero in byte 2 marks a device-side error, and byte 6 then carries the
					// error code. The method returns -1.
					if (receivedData[2] == 0x00)					
					{
						result = -1;
						ergebnis = receivedData[6];
					}
					else
					{
						// Reply length minus 8 bytes of framing gives the payload size, big-endian
						// from byte 6. For example, 10 bytes with 0x12, 0x34 gives 0x1234.
						switch (result - 8)
						{
							case 1:
								ergebnis = receivedData[6];
								break;
							case 2:
								ergebnis = receivedData[6];
								ergebnis <<= 8; /* 8 Bit nach links */
								ergebnis &= (0xFF00); /* nur Bits 8 bis 15 */
								ergebnis += receivedData[7];
								break;
							case 3:
								ergebnis = receivedData[6];
								ergebnis <<= 8;
								ergebnis &= (0xFF00);
								ergebnis += receivedData[7];
								ergebnis <<= 8;
								ergebnis &= (0xFFFF00);
								ergebnis += receivedData[8];
								break;
							case 4:
								ergebnis = receivedData[6];
								ergebnis <<= 8; /* 8 Bit nach links */
								ergebnis &= (0xFF00); /* nur Bits 8 bis 15 */
								ergebnis += receivedData[7];
								ergebnis <<= 8; /* 8 Bit nach links */
								ergebnis &= (0xFFFF00); /* nur Bits 8 bis 23 */
								ergebnis += receivedData[8];
								ergebnis <<= 8; /* 8 Bit nach links */
								ergebnis &= (0xFFFFFF00); /* nur Bits 8 bis 31 */
								ergebnis += receivedData[9];
								break;
							default:
								ergebnis = 0;
								break;
						}//End of switch
					}
				}
				else if (receivedData[0] == MessageFlagSoftwareVersion)
				{
					ergebnis = receivedData[1];
					ergebnis <<= 8;
					ergebnis &= (0xFF00);                                  // Ergibnis in HiByte
					ergebnis += receivedData[2];
				}
				else if (receivedData[0] == 0xFD)
				{
					ergebnis = receivedData[2];
					ergebnis <<= 8;
					ergebnis &= (0xFF00);                                  // Ergibnis in HiByte
					ergebnis += receivedData[3];
				}

				ClearBuffer();
			}
			catch (IOException) { }
			catch (Exception) { }

			return result;
		}//End of public int ReadValue()

		/// <summary>
		/// Reads a signed four byte value from the hardware and scales it.
		/// </summary>
		/// <param name="transmitData">request data</param>
		/// <param name="receivedData">out, received data</param>
		/// <param name="data">out, scaled value</param>
		/// <param name="resolution">scaling factor</param>
		/// <returns>number of received bytes, error code otherwise</returns>
		public float ReadValue2(byte[] transmitData, ref byte[] receivedData, ref float data, float resolution)
		{
			int result = 0;
			Int32 ergebnis = 0;

			try
			{
				byte[] maskedTransmitData = MaskTransmitData(transmitData);

				result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return result;

				result = Receive(ref receivedData);

				if (result < 0)
					return result;

				if (receivedData[0] == MessageFlagFast)
				{
					if (receivedData[2] == 0x00)
					{
						result = -1;
						ergebnis = receivedData[6];
					}
					else
					{
						switch (result - 8)
						{
							case 4:
								ergebnis = receivedData[6];
								ergebnis <<= 8; /* 8 Bit nach links */
								ergebnis &= (0xFF00); /* nur Bits 8 bis 15 */
								ergebnis += receivedData[7];
								ergebnis <<= 8; /* 8 Bit nach links */
								ergebnis &= (0xFFFF00); /* nur Bits 8 bis 23 */
								ergebnis += receivedData[8];
								ergebnis <<= 8; /* 8 Bit nach links */
								// The sign is restored from byte 6 bit 7, so 0xFF,0xFF,0xFF,0xFE
								// gives -2, which is then multiplied by resolution.
								ergebnis &= (0x7FFFFF00); /* nur Bits 8 bis 30 */
								ergebnis += receivedData[9];
								if ((receivedData[6] & 0x80) != 0)
								{
									ergebnis |= unchecked((int)0xFF000000);
								}

                                unchecked
                                {

                                    data = ergebnis * resolution;
                                }
								break;
							default:
								ergebnis = 0;
								break;
						}//End of switch
					}
				}

				ClearBuffer();
			}
			catch (IOException) { }
			catch { }

			// This returns the received byte count or an error, not the scaled value, which goes
			// out through data.
			return result;
		}//End of public float ReadValue2()

		/// <summary>
		/// Writes data the hardware and reads the confirmation message
		/// </summary>
		/// <param name="transmitData">data to write</param>
		/// <param name="receivedData">out, received data</param>
		/// <param name="ergebnis">out, value of the data byte of the response message</param>
		/// <returns></returns>
		public int WriteValue(byte[] transmitData, ref byte[] receivedData, ref uint ergebnis)
		{
			int result = 0;

			ClearBuffer();
			try
			{
				byte[] maskedTransmitData = MaskTransmitData(transmitData);

				result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return result;

				result = Receive(ref receivedData);

				if (result < 0)
					return result;

				if (receivedData[0] == MessageFlagFast)
				{
					if (receivedData[2] == 0x00)                    // Nullbyte sgnalisiert Fehler
					{
						result = -1;
						ergebnis = receivedData[6];
					}
					else
					{
						// For a successful write, byte 2 of the reply is returned as the value.
						ergebnis = receivedData[2];
					}
				}
			}
			catch (IOException) { }
			catch { }

			ClearBuffer();

			return result;
		}//End of public int WriteValue()

		public int ReadPumpenString(byte value, ref byte[] receivedData, ref uint ergebnis, ref string Pumpenname)
		{
			int result = 0;
			try
			{
				ChangeReadTimeout(2000);
				ChangeWriteTimeout(800);

				// The request frame is built here from value and then masked like the other
				// requests.
				byte[] transmitData = new byte[7] { 0xE0, value, 0x02, 0x21, 0x8B, 0x00, 0xEF };

				byte[] maskedTransmitData = MaskTransmitData(transmitData);

				result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return result;

				Thread.Sleep(400);

				result = Receive(ref receivedData);

				if (result < 0)
					return result;

				if (receivedData[0] == MessageFlagFast)
				{
					if (receivedData[2] == 0x00)
					{
						result = -1;
						ergebnis = receivedData[6];
					}
					else
					{
						// Of the reply length, 9 bytes are framing and the rest is name text from
						// byte 6 onward.
						if (result < 9)
							return -1;

						// This overload decodes UTF-16, while the byte-array overload decodes
						// ASCII.
						Pumpenname = Encoding.Unicode.GetString(receivedData, 6, result - 9);
					}
				}

				ClearBuffer();

			}
			catch (IOException) { }
			finally
			{
				// Timeouts are restored to 600/100 rather than the constructor's 800/100.
				ChangeReadTimeout(600);
				ChangeWriteTimeout(100);
			}

			return result;
		}


		public int ReadPumpenString(byte[] transmitData, ref byte[] receivedData, ref uint ergebnis, ref string Pumpenname)
		{
			int result = 0;
			try
			{
				ChangeReadTimeout(2000);
				ChangeWriteTimeout(800);

				ClearBuffer();

				byte[] maskedTransmitData = MaskTransmitData(transmitData);

				result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return result;

				Thread.Sleep(400);

				result = Receive(ref receivedData);

				if (result < 0)
					return result;

				if (receivedData[0] == MessageFlagFast)
				{
					if (receivedData[2] == 0x00)
					{
						result = -1;
						ergebnis = receivedData[6];
					}
					else
					{
						if (result < 9)
							result = -1;
						else
							Pumpenname = Encoding.ASCII.GetString(receivedData, 6, result - 9);
					}
				}

				ClearBuffer();
			}
			catch (IOException) { }
			finally
			{
				ChangeReadTimeout(600);
				ChangeWriteTimeout(100);
			}

			return result;
		}//End of public int ReadPumpenString()


		/// <summary>
		/// The encoding argument is ignored and the text is always read as ASCII. Any failure
		/// returns an empty string.
		/// </summary>
		public override string ReadEncodedString(Encoding encoding, byte[] transmitData)
		{
			int result = 0;

			ClearBuffer();
			try
			{
				byte[] maskedTransmitData = MaskTransmitData(transmitData);
				byte[] receivedData = new byte[64];

				result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return string.Empty;

				Thread.Sleep(400);

				result = Receive(ref receivedData);

				if (result < 0)
					return string.Empty;

				if (receivedData[0] == MessageFlagFast)
				{
					if (receivedData[2] == 0x00)
					{
						result = -1;
					}
					else
					{
						if (result < 8)
							return string.Empty;

						return Encoding.ASCII.GetString(receivedData, 6, result - 8);
					}
				}

				ClearBuffer();
			}
			catch (IOException) { }

			return string.Empty;
		}//End of public string ReadEncodedString()

		public override int ReadValue(byte[] transmitData)
		{
			ClearBuffer();
			try
			{
				byte[] maskedTransmitData = MaskTransmitData(transmitData);
				byte[] receivedData = new byte[64];

				int result = Transmit(maskedTransmitData, 0, maskedTransmitData.Length);

				if (result < 0)
					return -1;

				Thread.Sleep(400);

				result = Receive(ref receivedData);

				if (result < 0)
					return -1;

				// Only the single byte 6 is returned, and every failure becomes -1.
				if (receivedData[0] == MessageFlagFast && receivedData[2] != 0x00)
				{
					return receivedData[6];
				}

				ClearBuffer();
			}
			catch (IOException) { }

			return -1;
		}



		#region Private Methods

		/// <summary>
		/// Each payload byte between the first and last is split into two bytes, low nibble first,
		/// which keeps the flag and terminator values out of the payload. For example, E0 21 EF
		/// becomes E0 01 02 EF, so a length of n becomes 2n-2.
		/// </summary>
		private byte[] MaskTransmitData(byte[] transmitData)
		{
			//calculate the array length for the masking
			//two part value, double length of the original, the third item from end
			//must be the same as in the original, so one is removed from the length
			byte[] maskedTransmitData = new byte[2 * transmitData.Length - 2];

			maskedTransmitData[0] = transmitData[0];

			for (int count = 0; count < transmitData.Length - 2; count++)
			{
				maskedTransmitData[2 * count + 1] = (byte)(transmitData[count + 1] & 0x0F);
				maskedTransmitData[2 * count + 2] = (byte)((transmitData[count + 1] >> 4) & 0x0F);
			}

			maskedTransmitData[maskedTransmitData.Length - 1] = transmitData[transmitData.Length - 1];

			return maskedTransmitData;
		}

		#endregion //End of Private Methods
	}//End of class FastIRSerial
}//End of namespace ServiceTool.SerialInterface
