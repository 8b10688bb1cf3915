using System.Linq;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using Xunit;

public class DataSetsTests
{
    // The list rows of a tree folder, loaded as PumpExplorer.GetNodeData loads them.
    private static Parameter[] Rows(CommunicationInterface link, int family, int page, int folder)
    {
        var ds = new DataSets { CommInterface = link, corePump = new CorePump(), CANPumptype = PumpEnums.CANPumptype.SinglePumpe };
        Assert.True(ds.LoadDataTable(family, false, page, false, null, null) > 0);
        return ds.GetTableParameter(folder, 0, 0);
    }

    [Fact]
    public void ShowDataPageListsTheFamilysRowsForEachLink()
    {
        var fast = Rows(CommunicationInterface.IrFast, 1, 1, (int)Wst.ConstsWin.eIdTree.SD_OPERATION);
        var slow = Rows(CommunicationInterface.IrLow, 1, 1, (int)Wst.ConstsWin.eIdTree.SD_OPERATION);
        Assert.Equal(0x2048, fast[0].CanParameter);
        Assert.Equal(0x10, slow[0].CanParameter);
        Assert.All(fast.Concat(slow), p => Assert.NotNull(p));
    }

    [Fact]
    public void AnotherFastFamilyGetsItsOwnTable()
    {
        var ile = Rows(CommunicationInterface.IrFast, 0x20, 1, (int)Wst.ConstsWin.eIdTree.SD_ST_ADDITIONAL);
        var stratos = Rows(CommunicationInterface.IrFast, 1, 1, (int)Wst.ConstsWin.eIdTree.SD_ST_ADDITIONAL);
        Assert.NotEqual(stratos.Length, ile.Length);
    }

    [Fact]
    public void UnknownFamilyLoadsNothing()
    {
        var ds = new DataSets { CommInterface = CommunicationInterface.IrFast, corePump = new CorePump() };
        Assert.Equal(0, ds.LoadDataTable(0x7F, false, 1, false, null, null));
    }
}
