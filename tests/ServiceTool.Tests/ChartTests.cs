using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.UI.Forms;
using Xunit;
using ZedGraph;

/// <summary>
/// The set point chart (SetValueExplorer) and the load histogram (HistogramExplorer), opened from a
/// connected pump's explorer as its context menu opens them, against the pumps of
/// stubs/irstick/chart-pumps.json; their Save writes the .xls report after SaveMask.
/// </summary>
public class ChartTests
{
    static readonly string Table = Path.Combine(Stick.Root, "stubs", "irstick", "chart-pumps.json");
    static readonly string SaveFolder = Path.Combine(Machine.Documents, "Lorrobex Service Tool");
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static object Get(object o, string field) => o.GetType().GetField(field, Any).GetValue(o);
    static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);
    static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];
    static IEnumerable<string> Reports() => Directory.Exists(SaveFolder) ? Directory.GetFiles(SaveFolder, "*.xls") : new string[0];

    /// <summary>Scans and double-clicks the pump at the list position, as the user connects.</summary>
    static PumpExplorer Connect(ServiceToolForm form, int position)
    {
        form.ShowConnectControl();
        var connect = Get(form._mConnectExplorer, "connect");
        Call(connect, "OnBtnConnect", null, EventArgs.Empty);
        var list = (ListView)Get(connect, "lvConnect");
        var item = list.Items[position];
        item.Focused = item.Selected = true;
        var r = item.Bounds;
        Call(connect, "LvConnectMouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
        return form._mPumpExplorer;
    }

    /// <summary>Runs each step on the top modal dialog until it returns true, then the next one;
    /// after a minute the dialogs are closed, so a test never waits.</summary>
    static void Drive(params Func<Form, bool>[] steps)
    {
        int next = 0;
        var until = DateTime.Now.AddMinutes(1);
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (DateTime.Now > until) top?.Close();
            else if (top != null && steps[next](top)) next++;
            if (next == steps.Length || DateTime.Now > until) timer.Stop();
        };
        timer.Start();
    }

    /// <summary>Clicks a toolbar button once the timer tick is over (its dialog runs its own loop).</summary>
    static bool Click(Form f, string button)
    {
        f.BeginInvoke((Action)(() => Find<ToolStrip>(f, "toolStrip1").Items[button].PerformClick()));
        return true;
    }

    static bool FillSaveMask(Form f, string button)
    {
        if (!(f is SaveMask)) return false;
        Find<TextBox>(f, "tbName").Text = "Jane Doe";
        Find<TextBox>(f, "tbPlace").Text = "Boiler room";
        Find<TextBox>(f, "tbDescription").Text = "Chart check";
        Find<TextBox>(f, "tbOrderNumber").Text = "4711";
        Find<Button>(f, button).PerformClick();
        return true;
    }

    /// <summary>The report's cells by row and column, and its pictures' anchors.</summary>
    static (Dictionary<(int, int), string> cells, List<HSSFPicture> pictures) Read(string file)
    {
        using (var fs = File.OpenRead(file))
        {
            var sheet = new HSSFWorkbook(fs).GetSheet("IR-Stick-Report");
            var cells = new Dictionary<(int, int), string>();
            for (int r = 0; r <= sheet.LastRowNum; r++)
                foreach (var c in sheet.GetRow(r)?.Cells ?? new List<NPOI.SS.UserModel.ICell>())
                    cells[(r, c.ColumnIndex)] = c.ToString();
            return (cells, ((HSSFPatriarch)sheet.DrawingPatriarch).Children.Cast<HSSFPicture>().ToList());
        }
    }

    static void AssertReport(string file, string pumpName)
    {
        var (cells, pictures) = Read(file);
        Assert.Equal("Jane Doe", cells[(8, 1)]);
        Assert.Equal("Boiler room", cells[(9, 1)]);
        Assert.Equal("Chart check", cells[(10, 1)]);
        Assert.Equal("4711", cells[(7, 1)]);
        Assert.Equal(pumpName, cells[(13, 0)]);
        Assert.Equal(Localization.GetAppLocalString(52), cells[(14, 0)]);
        // The logo beside the address and the chart below the table, upright.
        Assert.Equal(2, pictures.Count);
        Assert.All(pictures, p => Assert.Equal("image/jpeg", p.PictureData.MimeType));
        var chart = pictures.Single(p => ((HSSFClientAnchor)p.Anchor).Row1 == 18);
        Assert.False(chart.IsFlipVertical);
        Assert.True(((HSSFClientAnchor)chart.Anchor).Row2 > 30);
    }

    [Fact]
    public void SetValueChartDrawsThePumpCurveSetWritesTheSetpointSaveWritesTheReport()
    {
        Machine.Seed();
        var before = Reports().ToList();
        CurveList curves = null;
        bool qLimitOn = false;
        using (new Stick(Table))
        using (var form = new ServiceToolForm())
        {
            form.Show();
            var explorer = Connect(form, 0);
            var pump = (CorePump)Get(explorer, "corePump");
            Drive(f =>
            {
                if (!(f is SetValueExplorer)) return false;
                curves = Find<ZedGraphControl>(f, "zgcSollwert").GraphPane.CurveList.Clone();
                qLimitOn = Find<CheckBox>(f, "chbQLimit").Visible && Find<CheckBox>(f, "chbQLimit").Checked;
                Find<NumericUpDown>(f, "nup1").Value = 6.0m;
                Find<Button>(f, "btnSet").PerformClick();
                return Click(f, "btnSaveData1");
            }, f => FillSaveMask(f, "btnOK"), f =>
            {
                if (!(f is SetValueExplorer)) return false;
                Find<Button>(f, "btnCancel").PerformClick();
                return true;
            });
            Call(explorer, "SetValue");

            // The max curve is a·Q² + b·Q + c of the pump's 21D1/1-3 (-0.05, -0.1, 8.2) up to
            // Q max 12; the set point line starts at the pump's 50 % of 8.2 m; the Q limit is 8.0.
            var max = curves.Single(c => c.Label.Text == Localization.GetAppLocalString(501));
            Assert.Equal(8.2, max.Points[0].Y, 3);
            Assert.Equal(7.0, Enumerable.Range(0, max.Points.Count).Select(i => max.Points[i]).Single(p => p.X == 4).Y, 3);
            Assert.Equal(4.1, curves.Single(c => c.Label.Text == Localization.GetAppLocalString(503)).Points[0].Y, 3);
            Assert.True(qLimitOn);
            Assert.All(Enumerable.Range(0, 2), i => Assert.Equal(8.0, curves.Single(c => c.Label.Text == "Q Limit").Points[i].X, 3));

            // The pump now reports the new set point.
            pump.SetValue = 0;
            Assert.True(((DataManager)Get(explorer, "dataManager")).GetPumpSollwertValue());
            Assert.Equal(6.0, pump.SetValue, 2);
            form.Close();
        }
        var report = Reports().Except(before).Single();
        AssertReport(report, "Chart dp-c");
        Assert.StartsWith("5.99", Read(report).cells[(14, 1)]);
    }

    [Fact]
    public void DpTChartShowsTheTemperatureLimitsAndBackLeavesThePumpAlone()
    {
        Machine.Seed();
        var shown = new Dictionary<string, bool>();
        using (new Stick(Table))
        using (var form = new ServiceToolForm())
        {
            form.Show();
            var explorer = Connect(form, 1);
            Drive(f =>
            {
                if (!(f is SetValueExplorer)) return false;
                foreach (var box in new[] { "TminnumericUpDown", "TmaxnumericUpDown", "PminnumericUpDown", "PmaxnumericUpDown", "nupQLimit" })
                    shown[box] = Find<Control>(f, box).Visible;
                shown["nup1"] = Find<Control>(f, "nup1").Enabled;
                Find<NumericUpDown>(f, "PminnumericUpDown").Value = 4;
                Find<Button>(f, "btnCancel").PerformClick();
                return true;
            });
            Call(explorer, "SetValue");

            Assert.True(shown["TminnumericUpDown"] && shown["TmaxnumericUpDown"] && shown["PminnumericUpDown"] && shown["PmaxnumericUpDown"]);
            // The set point follows the temperature; software 2.03 has no Q limit.
            Assert.False(shown["nup1"]);
            Assert.False(shown["nupQLimit"]);
            // p(Tmin) stays what the pump had (0x2203 = 200).
            string text = ""; int code = 0;
            Assert.Equal(200, ((DataManager)Get(explorer, "dataManager")).GetPumpValue(new byte[] { 0xE0, 1, 1, 0x22, 0x03, 0, 0xEF }, 1, "", ref text, 0x2203, ref code, 3));
            form.Close();
        }
    }

    [Fact]
    public void HistogramShowsTheLoadSharesOrTheWatermarkWithoutFlowCancelledSaveWritesNothing()
    {
        Machine.Seed();
        var before = Reports().ToList();
        CurveItem bars = null;
        GraphObjList marks = null;
        int curvesWithoutFlow = -1;
        using (new Stick(Table))
        using (var form = new ServiceToolForm())
        {
            form.Show();
            foreach (var position in new[] { 0, 1 })
            {
                var explorer = Connect(form, position);
                Drive(f =>
                {
                    if (!(f is HistogramExplorer)) return false;
                    var pane = Find<ZedGraphControl>(f, "zgcSollwert");
                    if (position == 0) bars = pane.GraphPane.CurveList.Single();
                    else (curvesWithoutFlow, marks) = (pane.GraphPane.CurveList.Count, pane.MasterPane.GraphObjList);
                    return Click(f, "tsbSaveData");
                }, f => FillSaveMask(f, position == 0 ? "btnOK" : "btnCancel"), f =>
                {
                    if (!(f is HistogramExplorer)) return false;
                    f.Close();
                    return true;
                });
                Call(explorer, "vShowHistogram");
            }
            form.Close();
        }
        // 212F/1-5 (1000, 2500, 4000, 1500, 1000 hundredths of %) over five slices of the flow
        // 21A7 (12.0 m³/h).
        Assert.Equal(new[] { 1.2, 3.6, 6.0, 8.4, 10.8 }, Enumerable.Range(0, 5).Select(i => Math.Round(bars.Points[i].X, 3)));
        Assert.Equal(new[] { 10.0, 25, 40, 15, 10 }, Enumerable.Range(0, 5).Select(i => bars.Points[i].Y));
        // The pump without flow gets no bars but the watermark (text 409).
        Assert.Equal(0, curvesWithoutFlow);
        Assert.Equal(Localization.GetAppLocalString(409), ((TextObj)marks.Single()).Text);
        // Only the first save was confirmed.
        AssertReport(Reports().Except(before).Single(), "Chart dp-c");
    }
}
