/*
 * Runs a request/reply byte protocol over a serial port with slow timing. Methods either build a
 * frame or take one from the caller, send it with the inherited Transmit, usually read one reply
 * with Receive, check the reply's first byte against a flag, and decode fields at fixed offsets.
 * The port's read and write timeouts are shared state: the constructor sets them to 405 ms and 100
 * ms, and Connect and both ReadPumpenString overloads raise them temporarily, restoring them in a
 * finally block. Several readers split the caller's middle bytes into low/high nibble pairs before
 * sending. A negative int result means failure, and decoded values come back through ref
 * parameters.
 */
using ServiceTool.Core;

namespace ServiceTool.SerialInterface
{
    public class SlowIRSerial : ISerialCommunication
    {
        /// <summary>
        /// Sent as the second byte of the connect request, and expected as the first byte of the
        /// connect reply instead of MessageFlagSlow.
        /// </summary>
        const int ConnectFlagSlow = 0xF1;
        /// <summary>
        /// Leads most outgoing frames here, and most replies are only decoded when their first byte
        /// equals this value.
        /// </summary>
        const int MessageFlagSlow = 0xE1;

        public SlowIRSerial(SerialPort port)
            : base(port)
        {
            // These timeouts are in milliseconds and also serve as the delay between steps in
            // Switch. The finally blocks below restore the literals 405 and 100, so a change here
            // must be matched there.
            ReadTimeout = 405;
            WriteTimeout = 100;
            ConnectTimeout = 3500;
            // The property values are only stored until pushed to the port through these calls.
            this.ChangeReadTimeout(ReadTimeout);
            this.ChangeWriteTimeout(WriteTimeout);
        }

        /// <summary>
        /// Umschaltung Haupt-/Pilotstrang
        /// </summary>
        public override int Switch()
        {
            // Stays 0 if the first Transmit throws, because both catch blocks swallow the
            // exception and this value is returned.
            int readResult = 0;
            try
            {
                // Unlike the other requests, this fixed frame starts with 0xE0 rather than
                // MessageFlagSlow.
                byte[] transmitData = {0xE0, 0x0A, 0x0A, 0x01, 0x00, 0x02, 0x00, 0x04, 0x01, 0x00, 0x00, 0xEF};
                // Only this first transmission is checked, and a negative result returns at once.
                // The repeat below is not checked, and its result is not returned.
                readResult = Transmit(transmitData, 0, transmitData.Length);
                if (readResult < 0)
                    return readResult;
                // The waits use ReadTimeout (405 ms after construction), so each send gets about
                // that long before the next step. The whole call takes at least twice that.
                System.Threading.Thread.Sleep(ReadTimeout);

                Transmit(transmitData, 0, transmitData.Length);
                System.Threading.Thread.Sleep(ReadTimeout);
                // No reply is read. Whatever arrived during the two waits is discarded here.
                ClearBuffer();
            }
            catch (System.IO.IOException)
            {
            }
            catch
            {
            }
            return readResult;
        }

        /// <summary>
        /// Z2 mode in hardware
        /// </summary>
        public int SetServiceMode()
        {
            // With 20 bytes, replies longer than this cannot be stored; index 2 is the only field
            // read.
            var receivedData = new byte[20];
            int readResult = 0;
            // Differs from the ServiceModeOff frame only at index 7, which is 0x01 here and 0x00
            // there.
            byte[] transmitData = {MessageFlagSlow, 0x00, 0x03, 0x0A, 0x0F, 0x01, 0x00, 0x01, 0x00, 0xEF};
            readResult = Transmit(transmitData,0,transmitData.Length);
            if (readResult < 0)
                return readResult;

            // There is no try block, so exceptions from Transmit, Receive or ClearBuffer reach the
            // caller.
            readResult = Receive(ref receivedData);
            if (readResult < 0)
                return readResult;

            // If the reply does not start with MessageFlagSlow, the non-negative count from
            // Receive is returned unchanged rather than 0 or 1. Callers should treat only 1 as
            // confirmed.
            if (receivedData[0] == MessageFlagSlow)
            {
                // A reply byte 2 of 250 maps to 1; any other value maps to 0.
                if (receivedData[2] == 250)
                {
                    readResult = 1;
                }
                else readResult = 0;
            }
            ClearBuffer();
            return readResult;
        }

        /// <summary>
        /// Z2 mode off in hardware context 
        /// </summary>
        public int ServiceModeOff()
        {
            // Sends without reading a reply or clearing the buffer, so any answer stays in the
            // input buffer for the next Receive.
            byte[] transmitData = { MessageFlagSlow, 0x00, 0x03, 0x0A, 0x0F, 0x01, 0x00, 0x00, 0x00, 0xEF };
            return Transmit(transmitData, 0, transmitData.Length);
        }

        /// <summary>
        /// Sends the connect request and, on a reply starting with ConnectFlagSlow, copies reply
        /// byte 1 into ergebnis; otherwise ergebnis keeps its incoming value. Returns Receive's
        /// count on success and -1 on any exception.
        /// </summary>
        public int Connect(ref byte[] receivedData, ref int ergebnis)
        {
            int readResult = 0;
            try
            {
                // The read timeout is raised only for this exchange. The finally block puts it
                // back to 405 even on the early returns below, which skip ClearBuffer.
                ChangeReadTimeout(3500);
                byte[] transmitData = {MessageFlagSlow, ConnectFlagSlow, 0xEF};
                readResult = Transmit(transmitData, 0, transmitData.Length);
                if (readResult < 0)
                    return readResult;
                readResult = Receive(ref receivedData);
                if (readResult < 0)
                    return readResult;
                // Only the first byte is checked here. Byte 1 is read without checking how many
                // bytes Receive returned.
                if (receivedData[0] == ConnectFlagSlow)
                {
                    ergebnis = receivedData[1];
                }
                ClearBuffer();
            }
            catch (System.IO.IOException)
            {
                readResult = -1;
            }
            catch
            {
                readResult = -1;
            }
            finally
            {
                ChangeReadTimeout(405);
            }

            return readResult;
        }

        /// <summary>
        /// Sends a three-byte request with 0xf2 in the middle and reads no reply. Returns the
        /// Transmit result, or 0 if an exception was swallowed before it was assigned.
        /// </summary>
        public int Terminate()
        {
            int readResult = 0;
            try
            {
                var transmitData = new byte[] {MessageFlagSlow, 0xf2, 0xEF};
                readResult = Transmit(transmitData, 0, transmitData.Length);
                if (readResult < 0)
                    return readResult;
                ClearBuffer();

            }
            catch(System.IO.IOException)
            {
            }
            catch
            {
            }
           

            return readResult;
        }

        /// <summary>
        /// Sends a nibble-expanded request, reads one reply and assembles a big-endian unsigned
        /// value into result. The value's length is taken from reply byte 3, and for lengths 8 and
        /// 12 so is the choice of which 4-byte group to use. Returns Receive's count, or -1 on an
        /// error reply or exception.
        /// </summary>
        public int ReadValue(byte[] transmitData, ref byte[] receivedData, ref uint result, PumpEnums.ControlMode controlMode)
        {
            bool isTdifferenzPr = false;
            int readResult = 0;
            try
            {
                // The caller's array is changed in place. Selectors 0x20 and 0x8C are rewritten to
                // 0x3D and 0x84 before sending, and the flag records that the first 4-byte group
                // of an 8-byte reply is wanted.
                if (transmitData[2] == 0x20)
                {
                    isTdifferenzPr = true;
                    transmitData[2] = 0x3D;
                }

                if (transmitData[2] == 0x8C)
                {
                    isTdifferenzPr = true;
                    transmitData[2] = 0x84;
                }

                // Checked after the rewrites above, so a 0x20 rewritten to 0x3D is not caught
                // here. Only a selector of 0xFE arriving from the caller becomes 0x20.
                if (transmitData[2] == 0xFE)
                    transmitData[2] = 0x20;


                // The first and last bytes are copied as they are, and each byte between them
                // becomes two bytes, low nibble first. Example: {F, 0x3A, 0x20, E} (length 4)
                // gives six bytes {F, 0x0A, 0x03, 0x00, 0x02, E}. With a one-byte frame the size
                // is 0, so the next line throws and the catch returns -1.
                var tempSend = new byte[transmitData.Length * 2 - 2];
                tempSend[0] = transmitData[0];
                for (int i = 0; i < transmitData.Length - 2; i++)
                {
                    tempSend[2 * i + 1] = (byte) (transmitData[i + 1] & 0x0F);
                    tempSend[2 * i + 2] = (byte) ((transmitData[i + 1] & 0xF0) >> 4);
                }

                tempSend[tempSend.Length - 1] = transmitData[transmitData.Length - 1];
                readResult = Transmit(tempSend, 0, tempSend.Length);
                if (readResult < 0)
                    return readResult;
                readResult = Receive(ref receivedData);
                if (readResult < 0)
                    return readResult;

                // With any other first byte, result is left untouched and the Receive count is
                // returned.
                if (receivedData[0] == MessageFlagSlow)
                {
                    // Reply byte 2 equal to 1 marks an error reply. Its byte 4 is passed back in
                    // result, and -1 is returned.
                    if (receivedData[2] == 1)
                    {
                        readResult = -1;
                        result = receivedData[4];
                    }
                    else
                    {
                        switch (receivedData[3])
                        {
                            // Reply byte 3 gives the length of the value field, which starts at
                            // reply byte 4.
                            case 1:
                                result = receivedData[4];
                                break;
                            // Two bytes, high byte first. Example: bytes 0x12, 0x34 give 0x12 << 8
                            // = 0x1200, plus 0x34 = 0x1234 (4660).
                            case 2:
                                result = receivedData[4];
                                result = (result << 8);
                                result &= 0x0000ff00;
                                result += receivedData[5];
                                break;
                            // Each further byte shifts the sum left 8 bits and adds the next byte.
                            // Example: 0x01, 0x02, 0x03 give 0x010203 (66051).
                            case 3:
                                result = receivedData[4];
                                result = (result << 8);
                                result &= 0x0000ff00;
                                result += receivedData[5];
                                result = (result << 8);
                                result &= 0x00ffff00;
                                result += receivedData[6];
                                break;
                            // The full four bytes fill the uint. Example: 0xFF, 0x00, 0x00, 0x01
                            // give 0xFF000001 with no sign handling.
                            case 4:
                                result = receivedData[4];
                                result = (result << 8);
                                result &= 0x0000ff00;
                                result += receivedData[5];
                                result = (result << 8);
                                result &= 0x00ffff00;
                                result += receivedData[6];
                                result = (result << 8);
                                result &= 0xffffff00;
                                result += receivedData[7];
                                break;
                            // An 8-byte reply carries two 4-byte groups. Bytes 4–7 are used when
                            // the selector was rewritten above, and bytes 8–11 otherwise.
                            case 8:
                                if (isTdifferenzPr)
                                {
                                    result = receivedData[4];
                                    result = (result << 8);
                                    result &= 0x0000ff00;
                                    result += receivedData[5];
                                    result = (result << 8);
                                    result &= 0x00ffff00;
                                    result += receivedData[6];
                                    result = (result << 8);
                                    result &= 0xffffff00;
                                    result += receivedData[7];
                                }
                                else
                                {
                                    result = receivedData[8];
                                    result = (result << 8);
                                    result &= 0x0000ff00;
                                    result += receivedData[9];
                                    result = (result << 8);
                                    result &= 0x00ffff00;
                                    result += receivedData[10];
                                    result = (result << 8);
                                    result &= 0xffffff00;
                                    result += receivedData[11];
                                }
                                break;
                            // A 12-byte reply carries three 4-byte groups, chosen by control mode:
                            // bytes 4–7 for the two constant/temperature modes, 8–11 for
                            // DpVariabel and 12–15 for Steller.
                            case 12:
                                switch (controlMode)
                                {
                                    case PumpEnums.ControlMode.DpKonstant:
                                    case PumpEnums.ControlMode.DpTemperatur:
                                        result = receivedData[4];
                                        result = (result << 8);
                                        result &= 0x0000ff00;
                                        result += receivedData[5];
                                        result = (result << 8);
                                        result &= 0x00ffff00;
                                        result += receivedData[6];
                                        result = (result << 8);
                                        result &= 0xffffff00;
                                        result += receivedData[7];
                                        break;
                                    case PumpEnums.ControlMode.DpVariabel:
                                        result = receivedData[8];
                                        result = (result << 8);
                                        result &= 0x0000ff00;
                                        result += receivedData[9];
                                        result = (result << 8);
                                        result &= 0x00ffff00;
                                        result += receivedData[10];
                                        result = (result << 8);
                                        result &= 0xffffff00;
                                        result += receivedData[11];
                                        break;
                                    case PumpEnums.ControlMode.Steller:
                                        result = receivedData[12];
                                        result = (result << 8);
                                        result &= 0x0000ff00;
                                        result += receivedData[13];
                                        result = (result << 8);
                                        result &= 0x00ffff00;
                                        result += receivedData[14];
                                        result = (result << 8);
                                        result &= 0xffffff00;
                                        result += receivedData[15];
                                        break;
                                    // Any other control mode leaves result as the caller passed it
                                    // in.
                                    default:
                                        break;
                                }
                                break;
                            // Unknown lengths set result to 0 and still return the Receive count,
                            // so callers cannot tell them from a genuine zero by the return value.
                            default:
                                result = 0;
                                break;
                        }
                    }
                }
                ClearBuffer();

            }
            catch(System.IO.IOException){ readResult = -1; }
            catch{ readResult = -1; }

            return readResult;
        }

        /// <summary>
        /// Außerhalb von reqest gebunden
        /// </summary>
        public int ReadDatenfeldValue(byte[] transmitData, ref byte[] receivedData, ref uint ergebnis,ref float a, ref float b, ref float c, ref float q)
        {
            var qFactor = 0.1f;
            // Selector values 110 and 111 give q in whole units; every other selector scales q by
            // 0.1.
            if ((transmitData[2] == 110) || (transmitData[2] == 111)) qFactor = 1.0f;
            int readResult = 0;
            try
            {
                                                                                 
                //transmit
                                                                                                                    
                var tempSend = new byte[transmitData.Length * 2 - 2];
                tempSend[0] = transmitData[0];
                for (int i = 0; i < transmitData.Length - 2; i++)
                {
                    tempSend[2 * i + 1] = (byte)(transmitData[i + 1] & 0x0F);
                    tempSend[2 * i + 2] = (byte)((transmitData[i + 1] & 0xF0) >> 4);
                }



                tempSend[tempSend.Length - 1] = transmitData[transmitData.Length - 1];
                readResult = Transmit(tempSend, 0, tempSend.Length);
                if (readResult < 0)
                    return readResult;
                readResult = Receive(ref receivedData);
                if (readResult < 0)
                    return readResult;

                // If the first byte does not match, none of the ref outputs is written.
                if (receivedData[0] == MessageFlagSlow)
                {
                    if (receivedData[2] == 1)
                    {
                        readResult = -1;
                        ergebnis = receivedData[4];
                    }
                    else
                    {
                        // Any other length sets ergebnis to 0 and leaves a, b, c and q unchanged.
                        if (receivedData[3] == 0x0B)
                        {
                            // The three bytes are combined high byte first, then bit 7 of the
                            // first byte is sign-extended into the top byte. Example: 0xFF, 0xFF,
                            // 0xFE gives 0x00FFFFFE, which the OR turns into 0xFFFFFFFE = -2, so a
                            // = -0.00002.
                            int tempA = receivedData[4];
                            tempA <<= 8;
                            tempA &= 0x0000ff00;
                            tempA += receivedData[5];
                            tempA <<= 8;
                            tempA &= 0x00ffff00;
                            tempA += receivedData[6];
                            if ((receivedData[4] & 0x80) != 0)
                                tempA |= unchecked((int)0xff000000);
                            a = tempA * 0.00001f;

                            int tempB = receivedData[7];
                            tempB <<= 8;
                            tempB &= 0x0000ff00;
                            tempB += receivedData[8];
                            tempB <<= 8;
                            tempB &= 0x00ffff00;
                            tempB += receivedData[9];
                            if ((receivedData[7] & 0x80) != 0)
                                tempB |= unchecked((int)0xff000000);
                            b = tempB * 0.00001f;

                            // c uses the same 24-bit signed layout at bytes 10–12, but is scaled
                            // by 0.001 rather than 0.00001.
                            int tempC = receivedData[10];
                            tempC <<= 8;
                            tempC &= 0x0000ff00;
                            tempC += receivedData[11];
                            tempC <<= 8;
                            tempC &= 0x00ffff00;
                            tempC += receivedData[12];
                            if ((receivedData[10] & 0x80) != 0)
                                tempC |= unchecked((int)0xff000000);
                            c = tempC * 0.001f;

                            // q is unsigned: there is no sign extension. Example: 0x01, 0x2C gives
                            // 300, so q is 30 with the 0.1 factor or 300 with the 1.0 factor.
                            int tempQ = receivedData[13];
                            tempQ <<= 8;
                            tempQ &= 0x0000ff00;
                            tempQ += receivedData[14];
                            q = tempQ * qFactor;
    
                            // On success ergebnis gets the byte count from Receive, which is
                            // non-negative because negative counts returned earlier.
                            ergebnis = (uint)readResult;
                        }
                        else
                            ergebnis = 0;
                    }

                    }
                ClearBuffer();

            }
            catch(System.IO.IOException){ readResult = -1; }
            catch{ readResult = -1; }

            return readResult;
        }

       

        /// <summary>
        /// Außerhalb von reqest gebunden
        /// </summary>
        public int ReadHistogramValue(byte[] transmitData, ref byte[] receivedData, ref uint ergebnis, ref int a, ref int b, ref int c,ref int d, ref int e, ref double q)
        {
            var qFactor = 0.1f;
            int readResult = 0;
            try
            {
                //transmit

                var tempSend = new byte[transmitData.Length * 2 - 2];
                tempSend[0] = transmitData[0];
                for (int i = 0; i < transmitData.Length - 2; i++)
                {
                    tempSend[2 * i + 1] = (byte)(transmitData[i + 1] & 0x0F);
                    tempSend[2 * i + 2] = (byte)((transmitData[i + 1] & 0xF0) >> 4);
                }



                tempSend[tempSend.Length - 1] = transmitData[transmitData.Length - 1];
                readResult = Transmit(tempSend, 0, tempSend.Length);
                if (readResult < 0)
                    return readResult;
                readResult = Receive(ref receivedData);
                if (readResult < 0)
                    return readResult;

                if (receivedData[0] == MessageFlagSlow)
                {
                    if (receivedData[2] == 1)
                    {
                        readResult = -1;
                        ergebnis = receivedData[4];
                    }
                    else
                    {
                        // Any other length sets ergebnis to 0 and leaves the outputs as they were.
                        // On success ergebnis is not written.
                        if (receivedData[3] == 7)
                        {
                            // Each of a through e is one unsigned byte, 0–255, taken from reply
                            // bytes 4 to 8 in order.
                            int tempA = receivedData[4];
                            a = tempA;

                            int tempB = receivedData[5];
                            b = tempB;

                            int tempC = receivedData[6];
                            c = tempC;

                            int tempD = receivedData[7];
                            d = tempD;

                            int tempE = receivedData[8];
                            e = tempE;

                            // Bytes 9 and 10 form a big-endian value. Example: 0x01, 0x2C gives
                            // 300, and q is about 30. The float product is widened to double, so q
                            // carries the float rounding of 0.1.
                            int tempQ = receivedData[9];
                            tempQ <<= 8;
                            tempQ &= 0x0000ff00;
                            tempQ += receivedData[10];

                            q = tempQ * qFactor;
                        }
                        else
                            ergebnis = 0;
                    }

                }
                ClearBuffer();

            }
            catch(System.IO.IOException){ readResult = -1; }
            catch{ readResult = -1; }

            return readResult;
        }

        /// <summary>
        /// Außerhalb von reqest gebunden
        /// </summary>
        public int ReadPumpenString(byte value, ref byte[] receivedData, ref uint ergebnis, ref string Pumpenname)
        {
           int readResult = 0;
           try
           {
                ChangeReadTimeout(800);
                ChangeWriteTimeout(800);

                // Index 1 starts as a placeholder and is overwritten with the caller's selector on
                // the next line. The frame is sent without nibble expansion.
                var transmitData = new byte[]{MessageFlagSlow,0x00,0x04,0x02,0x06,0xEF};
                transmitData[1] = value;

                readResult = Transmit(transmitData, 0, transmitData.Length);
                if (readResult < 0)
                    return readResult;
                // Waits 400 ms after sending so the reply can arrive before Receive, on top of the
                // raised read timeout.
                System.Threading.Thread.Sleep(400);
  
                readResult = Receive(ref receivedData);
                if (readResult < 0)
                    return readResult;

               if (receivedData[0] == MessageFlagSlow)
                {
                    // This reply format signals an error through byte 1 equal to 0, not byte 2
                    // equal to 1 as in the nibble-expanded readers.
                    if (receivedData[1] == 0)
                    {
                        readResult = -1;
                        ergebnis = receivedData[4];
                    }
                    else
                    {
                        // Byte 3 is the text length and the text starts at byte 4. If the length
                        // runs past the buffer, GetString throws and the catch returns -1.
                        Pumpenname = System.Text.Encoding.ASCII.GetString(receivedData,4,receivedData[3]);


                    }

                }
                ClearBuffer();

            }
            catch(System.IO.IOException){ readResult = -1; }
            catch{ readResult = -1; }
            finally
            {
                // Restores the constructor's values on every path, including early returns, which
                // skip ClearBuffer.
                this.ChangeReadTimeout(405);
                this.ChangeWriteTimeout(100);
            }

            return readResult;
        }

        /// <summary>
        /// Sends the caller's frame as it is and returns one reply byte, index 5, through
        /// readValue. It uses the same raised timeouts, 400 ms wait and byte-1 error test as the
        /// overload above.
        /// </summary>
        public int ReadPumpenString(byte[] transmitData, ref uint ergebnis, ref uint readValue)
        {
            int readResult = 0;
            try
            {
                ChangeReadTimeout(800);
                ChangeWriteTimeout(800);
                readResult = Transmit(transmitData, 0, transmitData.Length);
                if (readResult < 0)
                    return readResult;
                // The reply goes into a local 64-byte buffer, so the caller never sees the raw
                // bytes.
                var receiveData = new byte[64]; 
                System.Threading.Thread.Sleep(400);

                readResult = Receive(ref receiveData);
                if (readResult < 0)
                    return readResult;

                if (receiveData[0] == MessageFlagSlow)
                {
                    if (receiveData[1] == 0)
                    {
                        readResult = -1;
                        ergebnis = receiveData[4];
                    }
                    else
                    {
                        readValue = receiveData[5];
                    }

                }
                ClearBuffer();

            }
            catch (System.IO.IOException) { readResult = -1; }
            catch { readResult = -1; }
            finally
            {
                this.ChangeReadTimeout(405);
                this.ChangeWriteTimeout(100);
            }

            return readResult;
        }

        /// <summary>
        /// Außerhalb von reqest gebunden
        /// </summary>
        public int ReadErrorHistory(byte[] transmitData, ref byte[] receivedData, ref uint ergebnis, ref byte[] data)
        {
            int readResult = 0;
            try
            {
                                                                                 
                //transmit
                                                                                                                    
                var tempSend = new byte[transmitData.Length * 2 - 2];
                tempSend[0] = transmitData[0];
                for (int i = 0; i < transmitData.Length - 2; i++)
                {
                    tempSend[2 * i + 1] = (byte)(transmitData[i + 1] & 0x0F);
                    tempSend[2 * i + 2] = (byte)((transmitData[i + 1] & 0xF0) >> 4);
                }

                tempSend[tempSend.Length - 1] = transmitData[transmitData.Length - 1];
                readResult = Transmit(tempSend, 0, tempSend.Length);
                if (readResult < 0)
                    return readResult;

                readResult = Receive(ref receivedData);
                if (readResult < 0)
                    return readResult;

                if (receivedData[0] == MessageFlagSlow)
                {
                    // Reply byte 1 equal to 0 or 1 is treated as an error, and byte 4 is returned
                    // through ergebnis.
                    if (receivedData[1] == 0 ||receivedData[1] == 1)
                    {
                        readResult = -1;
                        ergebnis = receivedData[4];
                    }
                    else
                    {
                        // Byte 3 is the end index, not a count: reply bytes 4 up to byte 3 minus 1
                        // go to data from index 0. Example: byte 3 = 10 copies bytes 4–9 into
                        // data[0..5]. A byte 3 of 4 or less copies nothing, and a data array that
                        // is too short throws into the catch, returning -1.
                        for (int i = 4; i < receivedData[3]; i++)
                        {
                            data[i-4] = receivedData[i];
                        }
                    }
                }
                ClearBuffer();

            }
            catch(System.IO.IOException){ readResult = -1; }
            catch{ readResult = -1; }

            return readResult;
        }

        /// <summary>
        /// Sends a fixed request frame and reads no reply. There is no try block, so exceptions
        /// from Transmit or ClearBuffer reach the caller.
        /// </summary>
        public int SoftwareReset()
        {
            int readResult = 0;
            var transmitData = new byte[] { MessageFlagSlow, 0x00, 0x00, 0x06, 0x0F, 0x03, 0x00, 0x0E, 0x01, 0x0A, 0x0A, 0x05, 0x05, 0x09, 0x0E, 0xEF };
            readResult = Transmit(transmitData, 0, transmitData.Length);
            if (readResult < 0)
                return readResult;

            ClearBuffer();
            return readResult;
        }

        /// <summary>
        /// Sends the caller's frame unchanged, waits 400 ms, and decodes the reply text with the
        /// given encoding. Any failure or non-matching reply yields string.Empty.
        /// </summary>
        public override string ReadEncodedString(System.Text.Encoding encoding,byte[] transmitData)
        {
            try
            {
                byte[] receivedData = new byte[64];
                if (Transmit(transmitData, 0, transmitData.Length) < 0) return string.Empty;
                System.Threading.Thread.Sleep(400);
                if (Receive(ref receivedData) < 0) return string.Empty; 
                if (receivedData[0] == MessageFlagSlow)
                {
                    // A nonzero byte 2 means success here. Byte 3 is the text length and the text
                    // starts at byte 4, as in ReadPumpenString.
                    if (receivedData[2] != 0)
                    {
                        // Returning here skips ClearBuffer, which runs only when no text was
                        // decoded.
                        return encoding.GetString(receivedData, 4, receivedData[3]);
                    }
                }
                ClearBuffer();
            }
            catch (System.IO.IOException)
            {
            }
            return string.Empty;

        }

        /// <summary>
        /// Sends the caller's frame unchanged and returns reply byte 6 (0–255). The result is -1 on
        /// a failed send or receive, a reply not led by 0xE0, a zero byte 2, or an IOException.
        /// </summary>
        public override int ReadValue(byte[] transmitData)
        {
            try
            {
                byte[] receivedData = new byte[64];
                if (Transmit(transmitData, 0, transmitData.Length) < 0) return -1;
                if (Receive(ref receivedData) < 0) return -1;
                // Replies to this method start with 0xE0, the same leading byte as the Switch
                // frame, not MessageFlagSlow.
                if (receivedData[0] == 0xE0)
                {
                    if (receivedData[2] != 0)
                    {
                        return receivedData[6];
                    }
                }
                ClearBuffer();
            }
            catch (System.IO.IOException)
            {
            }
            return -1;
        }
    }
}
