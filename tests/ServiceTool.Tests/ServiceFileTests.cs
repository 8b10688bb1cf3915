using System.IO;
using ServiceTool.Core;
using Xunit;

public class ServiceFileTests
{
    [Fact]
    public void WsfFileReadsBackFieldForField()
    {
        var data = new WSF();
        short n = 1;
        // Every field gets its own value, so a swapped or shifted field shows.
        foreach (var f in typeof(WSF).GetFields())
        {
            f.SetValue(data, f.FieldType == typeof(short) ? (object)(short)(n * 300) : (object)(byte)n);
            n++;
        }
        ServiceTool.Properties.Settings.Default.SaveFilePath = Path.GetTempPath();
        string file = Path.Combine(Path.GetTempPath(), "roundtrip.wsf");
        ServiceFileManager.SaveFile(file, null, data);

        Assert.Equal(55, new FileInfo(file).Length);
        var back = ServiceFileManager.ReadFile(file, null);
        foreach (var f in typeof(WSF).GetFields())
        {
            Assert.Equal(f.GetValue(data), f.GetValue(back));
        }
    }
}
