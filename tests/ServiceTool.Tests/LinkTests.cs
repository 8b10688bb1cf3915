using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Forms;
using Xunit;

public class LinkTests
{
    [Fact]
    public void FastAndSlowLinksScanReadWriteAndRefuseUnknownParameters()
    {
        using (var stick = new Stick())
        {
            var port = new SerialPort { PortName = stick.Port };
            var fast = new FastIRSerial(port);
            var slow = new SlowIRSerial(port);
            Globals.DongleInserted = true;
            port.Open();

            byte[] rx = new byte[36];
            int count = 0;
            fast.Connect(ref rx, ref count);
            Assert.Equal(2, count);
            slow.Connect(ref rx, ref count);
            Assert.Equal(1, count);

            uint value = 0;
            Assert.True(fast.ReadValue(new byte[] { 0xE0, 1, 1, 0x21, 0x82, 1, 0xEF }, ref rx, ref value) > 0);
            Assert.Equal(0x2105u, value);
            fast.WriteValue(new byte[] { 0xE0, 0, 3, 0x20, 0x48, 0, 0x02, 0x9A, 0xEF }, ref rx, ref value);
            fast.ReadValue(new byte[] { 0xE0, 0, 1, 0x20, 0x48, 0, 0xEF }, ref rx, ref value);
            Assert.Equal(666u, value);

            fast.ReadValue(new byte[] { 0xE0, 0, 1, 0x7F, 0x7F, 0, 0xEF }, ref rx, ref value);
            Assert.Equal(0, rx[2]);
            Assert.Equal(-1, slow.ReadValue(new byte[] { 0xE1, 0x40, 0x7E, 0xEF }));
            port.Close();
        }
    }

    [Fact]
    public void MainWindowFindsTheStickAtStartAndOnRemovalAndArrival()
    {
        Machine.Seed();
        Globals.DongleInserted = false;
        var stick = new Stick();
        using (var form = new ServiceToolForm())
        {
            form.Show();
            Assert.True(Machine.Until(() => Globals.DongleInserted));
            stick.Dispose();
            Assert.True(Machine.Until(() => !Globals.DongleInserted));
            using (new Stick())
            {
                Assert.True(Machine.Until(() => Globals.DongleInserted));
            }
            form.Close();
        }
    }
}
