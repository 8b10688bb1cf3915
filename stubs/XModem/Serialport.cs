// Stand-in for the XModem library the service tool uses to send new firmware to the IR stick's
// bootloader (class XModem.XModemTransfer.Serialport). It has only the members the tool calls and
// does a real XModem send: 128-byte blocks with the 8-bit checksum, started by the receiver's NAK
// (nothing in the tool asks for the CRC variant). PacketTimeout is the number of seconds to wait
// for the receiver's answer; a block is sent at most 10 times.
using System;
using System.IO;

namespace XModem.XModemTransfer
{
    public class Serialport : System.IO.Ports.SerialPort
    {
        private const byte SOH = 0x01, EOT = 0x04, ACK = 0x06, NAK = 0x15, CAN = 0x18, SUB = 0x1A;
        private const int BlockSize = 128, MaxTries = 10;

        private bool cancelled;

        public delegate void TransferStatusChangedEventHandler(object sender, EventArgs e);

        public event TransferStatusChangedEventHandler TransferStatusChanged;

        public enum FileTransferStatus
        {
            Idle,
            Sending,
            Success,
            TooManyErrors
        }

        public int PacketTimeout = 10;

        public string SendFilename;

        public FileTransferStatus TransferStatus { get; private set; }

        public int BytesTransfered { get; private set; }

        /// <summary>
        /// Sends SendFilename; true when the receiver acknowledged every block and the end.
        /// </summary>
        public bool SendFile()
        {
            byte[] data = File.ReadAllBytes(SendFilename);
            cancelled = false;
            BytesTransfered = 0;
            SetStatus(FileTransferStatus.Sending);

            // The receiver asks for the first block with NAK.
            int answer;
            do
            {
                answer = ReadAnswer();
            } while (answer != NAK && answer != CAN && answer != -1);
            if (answer != NAK)
            {
                return Fail();
            }

            for (int block = 0; block * BlockSize < data.Length; block++)
            {
                byte[] packet = new byte[BlockSize + 4];
                packet[0] = SOH;
                packet[1] = (byte)(block + 1);
                packet[2] = (byte)(255 - packet[1]);
                byte sum = 0;
                for (int i = 0; i < BlockSize; i++)
                {
                    int pos = block * BlockSize + i;
                    packet[3 + i] = pos < data.Length ? data[pos] : SUB;
                    sum += packet[3 + i];
                }
                packet[BlockSize + 3] = sum;

                if (!SendUntilAck(packet))
                {
                    return Fail();
                }
                BytesTransfered = Math.Min(data.Length, (block + 1) * BlockSize);
                SetStatus(FileTransferStatus.Sending);
            }

            if (!SendUntilAck(new byte[] { EOT }))
            {
                return Fail();
            }
            SetStatus(FileTransferStatus.Success);
            return true;
        }

        public void WriteByte(byte[] data)
        {
            Write(data, 0, data.Length);
        }

        public void CancelTransfer()
        {
            cancelled = true;
        }

        public void ClosePort()
        {
            if (IsOpen)
            {
                Close();
            }
        }

        private bool SendUntilAck(byte[] packet)
        {
            for (int tries = 0; tries < MaxTries && !cancelled; tries++)
            {
                Write(packet, 0, packet.Length);
                int answer = ReadAnswer();
                if (answer == ACK)
                {
                    return true;
                }
                if (answer == CAN)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The next byte from the receiver, or -1 after PacketTimeout seconds or a cancel.
        /// </summary>
        private int ReadAnswer()
        {
            DateTime end = DateTime.Now.AddSeconds(PacketTimeout);
            while (!cancelled && DateTime.Now < end)
            {
                try
                {
                    return ReadByte();
                }
                catch (TimeoutException)
                {
                }
            }
            return -1;
        }

        private bool Fail()
        {
            SetStatus(FileTransferStatus.TooManyErrors);
            return false;
        }

        private void SetStatus(FileTransferStatus status)
        {
            TransferStatus = status;
            if (TransferStatusChanged != null)
            {
                TransferStatusChanged(this, EventArgs.Empty);
            }
        }
    }
}
