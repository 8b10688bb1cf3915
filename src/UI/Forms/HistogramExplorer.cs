/*
 * Reads a pump's five histogram area values and a flow value. It then draws the areas as five bars
 * spread over the flow range or, when the flow is 0 or 65535, shows a watermark instead.
 * LoadHistogramData picks one of two ways to read: a single histogram request over the IrLow
 * interface, or six separate value requests otherwise. Both drawing paths end in DrawShadow, which
 * mirrors a screenshot of the chart into the picture box beneath it. The toolbar button exports
 * the chart image with the pump name, set value and control text after a save dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;
using ServiceTool.UI.Controls.PanelEx;
using ZedGraph;

namespace ServiceTool.UI.Forms
{
    public class HistogramExplorer : Form
    {
        /// <summary>
        /// Field
        /// </summary>
        private readonly CorePump _cpCorePump;

        /// <summary>
        /// Field
        /// </summary>
        private readonly DataManager _gdGetData;

        /// <summary>
        /// Field
        /// </summary>
        private GraphPane _gpHistogramPane;

        /// <summary>
        /// Field
        /// </summary>
        private int _iArea1;

        /// <summary>
        /// Field
        /// </summary>
        private int _iArea2;

        /// <summary>
        /// Field
        /// </summary>
        private int _iArea3;

        /// <summary>
        /// Field
        /// </summary>
        private int _iArea4;

        /// <summary>
        /// Field
        /// </summary>
        private int _iArea5;

        /// <summary>
        /// Field
        /// </summary>
        private double _fFlow;

        /// <summary>
        /// Field
        /// </summary>
        private const string StrFlow = "Q";

        /// <summary>
        /// Field
        /// </summary>
        private const string StrUnitSeparator = "/ ";

        /// <summary>
        /// Field
        /// </summary>
        private string _strFlowUnit = "m³/h";

        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSaveData;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelEx panelEx1;
        private PictureBox pictureBox1;
        private ZedGraphControl zgcSollwert;

        public HistogramExplorer(CorePump cP, DataManager gD)
        {
            // InitializeComponent must run first: it creates zgcSollwert, panelEx1 and
            // pictureBox1, which LoadHistogramData and DrawShadow use. UpdateGui runs last and
            // replaces the designer's fixed texts and placeholder image.
            InitializeComponent();

            _cpCorePump = cP;
            _gdGetData = gD;

            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + @"Img.App.Icon.ico");

            ResetMembers();
            vSetGUISetting();
            LoadHistogramData();
            zgcSollwert.ContextMenuBuilder += zgcSollwert_ContextMenuBuilder;
            UpdateGui();
        }

        private void UpdateGui()
        {
            Text = Localization.GetAppLocalString(50);
            btnCancel.Text = Localization.GetAppLocalString(51);
            tsbSaveData.ToolTipText = Localization.GetAppLocalString(32) + "...";
            tsbSaveData.Image = Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmDflt.Save.png");
        }

        /// <summary>
        /// Takes a screenshot of the chart control and keeps only its reflection on white. It sets
        /// that as the background of pictureBox1, which sits just below the chart, then invalidates
        /// panelEx1 so the panel repaints.
        /// </summary>
        private void DrawShadow()
        {
            Image img = ImageEffectsHelper.DrawOnlyReflection(PumpExplorer.TakeScreenshot(zgcSollwert), Color.White, 125);
            pictureBox1.BackgroundImage = img;
            panelEx1.Invalidate();
        }

        /// <summary>
        /// ZedGraph calls this every time it builds the chart's context menu. Items are recognised
        /// by their string Tag and get localized captions, and the unzoom entry is disabled.
        /// </summary>
        void zgcSollwert_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem i in menuStrip.Items)
            {
                if ((string)i.Tag == "save_as") i.Text = Localization.GetAppLocalString(332) + "...";
                if ((string)i.Tag == "copy") i.Text = Localization.GetAppLocalString(333);
                if ((string)i.Tag == "page_setup") i.Text = Localization.GetAppLocalString(334);
                if ((string)i.Tag == "print") i.Text = Localization.GetAppLocalString(335);
                if ((string)i.Tag == "set_default") i.Text = Localization.GetAppLocalString(144);
                if ((string)i.Tag == "show_val") i.Text = Localization.GetAppLocalString(336);
                if ((string)i.Tag == "undo_all") i.Text = Localization.GetAppLocalString(337);
                if ((string)i.Tag == "unzoom") i.Enabled = false;
            }
        }

        private void ResetMembers()
        {
            _iArea1 = 0;
            _iArea2 = 0;
            _iArea3 = 0;
            _iArea4 = 0;
            _iArea5 = 0;
            _fFlow = 0;
        }

        private void vSetGUISetting()
        {

        }

        private void LoadHistogramData()
        {
            var message = "";
            uint errBit = 0;

            float etaHydV1 = 1.0f;
            float etaElV1 = 0;
            int basedatatype = 0;

            // Every area and the flow start at 0 before either read path runs.
            ResetMembers();

            // A single request fills all five areas, the flow and etaElV1 through ref parameters.
            // Unlike the other branch, no division by 100 is applied here.
            if (_cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                _gdGetData.GetPumpHistogramValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(_cpCorePump.InfraRedAddress), 0x96, 0x00, 0xEF },
                    ref errBit, ref _iArea1, ref _iArea2, ref _iArea3, ref _iArea4, ref _iArea5, ref _fFlow,
                    "max. Kennlinie", ref etaElV1, etaHydV1);
            }
            else
            {
                // Each area is read separately. The five requests differ only in the sixth byte,
                // 0x01 to 0x05, and each result is cast to int.
                _iArea1 = (Int32)_gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)_cpCorePump.InfraRedAddress, 0x01, 0x21, 0x2F, 0x01, 0xEF },
                    1,
                    "Histogram Bereich 1", ref message, 0x213F, ref basedatatype, 3);
                // Integer division truncates: a raw 4567 becomes 45, and any raw value from 0 to
                // 99 becomes 0.
                _iArea1 = _iArea1 / 100;
                _iArea2 = (Int32)_gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)_cpCorePump.InfraRedAddress, 0x01, 0x21, 0x2F, 0x02, 0xEF },
                    1,
                    "Histogram Bereich 2", ref message, 0x213F, ref basedatatype, 3);
                _iArea2 = _iArea2 / 100;
                _iArea3 = (Int32)_gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)_cpCorePump.InfraRedAddress, 0x01, 0x21, 0x2F, 0x03, 0xEF },
                    1,
                    "Histogram Bereich 3", ref message, 0x213F, ref basedatatype, 3);
                _iArea3 = _iArea3 / 100;

                _iArea4 = (Int32)_gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)_cpCorePump.InfraRedAddress, 0x01, 0x21, 0x2F, 0x04, 0xEF },
                    1,
                    "Histogram Bereich 4", ref message, 0x213F, ref basedatatype, 3);
                _iArea4 = _iArea4 / 100;

                _iArea5 = (Int32)_gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)_cpCorePump.InfraRedAddress, 0x01, 0x21, 0x2F, 0x05, 0xEF },
                    1,
                    "Histogram Bereich 5", ref message, 0x213F, ref basedatatype, 3);
                _iArea5 = _iArea5 / 100;

                // The flow is read last and keeps its float value, without the division applied to
                // the areas.
                _fFlow = _gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)_cpCorePump.InfraRedAddress, 0x01, 0x21, 0xA7, 0x00, 0xEF },
                    0.10f,
                    "Durchfluss", ref message, 0x21A7, ref basedatatype, 3);
            }
            // Negative readings are clamped to 0, so no bar is drawn below the x axis.
            _iArea1 = CheckHistogramData(_iArea1);
            _iArea2 = CheckHistogramData(_iArea2);
            _iArea3 = CheckHistogramData(_iArea3);
            _iArea4 = CheckHistogramData(_iArea4);
            _iArea5 = CheckHistogramData(_iArea5);

            // Get a reference to the GraphPane
            _gpHistogramPane = zgcSollwert.GraphPane;
            // Set the titles and axis labels
            _gpHistogramPane.Title.Text = "";

            // Values of 65535 are not converted, so the checks below still recognise that value
            // after the unit change.
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                _strFlowUnit = "US GPM";
                if (_fFlow != 65535) _fFlow = UnitConversion.m3ph2USgpm(_fFlow);
            }

            _gpHistogramPane.XAxis.Title.Text = StrFlow + StrUnitSeparator + _strFlowUnit;
            _gpHistogramPane.YAxis.Title.Text = "%";

            // A flow of 0 would put every bar position and the x-axis maximum at 0. Together with
            // 65535, it leads to the watermark instead of bars.
            if (_fFlow != 65535 && _fFlow != 0)
            {
                DrawHistogram();
            }
            else
            {
                AddWatermark();
            }
            // Repaints the control after either the bars or the watermark have been added.
            zgcSollwert.Refresh();
        }

        private int CheckHistogramData(int value)
        {
            if (value < 0) return 0;
            return value;
        }

        private void DrawHistogram()
        {
            // Each bar sits at the middle of one fifth of the range 0 to flow. For a flow of 100
            // the fifths are 20 wide, so the bars are centred at 10, 30, 50, 70 and 90.
            var yValues = new double[] { _iArea1, _iArea2, _iArea3, _iArea4, _iArea5 };
            var xValues = new[] { _fFlow / 5 / 2, _fFlow * 2 / 5 - _fFlow / 5 / 2, _fFlow * 3 / 5 - _fFlow / 5 / 2, _fFlow * 4 / 5 - _fFlow / 5 / 2, _fFlow - _fFlow / 5 / 2 };

            var myCurve = _gpHistogramPane.AddBar(Localization.GetAppLocalString(50), xValues, yValues, Color.Red);
            myCurve.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red);

            // The y axis is fixed at 0 to 100 to match its "%" title, and the x axis runs from 0
            // up to the flow.
            _gpHistogramPane.YAxis.Scale.Max = 100;
            _gpHistogramPane.XAxis.Scale.Min = 0;
            _gpHistogramPane.XAxis.Scale.Max = _fFlow;
            // Cluster width is given in x-axis units as two fifths of the flow, which is 40 when
            // the flow is 100.
            _gpHistogramPane.BarSettings.ClusterScaleWidth = _fFlow/5*2;
            _gpHistogramPane.XAxis.Type = AxisType.Linear;

            _gpHistogramPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);
            _gpHistogramPane.Fill = new Fill(Color.LightGray, Color.Silver, 90f);

            // Axis scales are recalculated after all settings are made and before DrawShadow takes
            // its screenshot.
            _gpHistogramPane.AxisChange();
            DrawShadow();
        }

        /// <summary>
        /// Add a text watermark to the graph.
        /// </summary>
        private void AddWatermark()
        {
            // The watermark goes on the master pane. Pane-fraction coordinates 0.5, 0.5 centre it
            // on the whole pane, and it is drawn rotated by 30 degrees in front of the chart.
            var mPane = zgcSollwert.MasterPane;
            mPane.Title.IsVisible = true;
            var text = new TextObj(Localization.GetAppLocalString(409), 0.5, 0.5);
            text.Location.CoordinateFrame = CoordType.PaneFraction;
            text.FontSpec.Angle = 30;
            text.FontSpec.FontColor = Color.FromArgb(255, 255, 100, 100);
            text.FontSpec.IsBold = true;
            text.FontSpec.Size = 100;
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Fill.IsVisible = false;
            text.Location.AlignH = AlignH.Center;
            text.Location.AlignV = AlignV.Center;
            text.ZOrder = ZOrder.A_InFront;

            mPane.GraphObjList.Add(text);

            zgcSollwert.AxisChange();
            DrawShadow();
        }

        private void OnButtonCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void ToolStripButton1Click(object sender, EventArgs e)
        {
            // The chart is encoded as JPEG into this memory stream, which is passed to the file
            // writer together with the text lines.
            var ms = new System.IO.MemoryStream();
            _gpHistogramPane.GetImage().Save(ms, ImageFormat.Jpeg);

            var iDataLine = new StringBuilder();

            // The lines are comma-separated with CRLF endings. Commas in the pump name become
            // periods so the name stays in one field.
            iDataLine.Append(_cpCorePump.PumpName.Replace(",", ".") + ",\r\n");
            // The set value's unit follows the control mode: open loop gives raw RPM, Pid gives %,
            // and otherwise it is feet in American units or metres. Invariant formatting plus
            // Replace keeps a period as the decimal mark.
            if (_cpCorePump.isOpenLoop())
            {
                iDataLine.Append(Localization.GetAppLocalString(52) + "," + _cpCorePump.SetValue + " RPM\r\n");
            }
            else if (_cpCorePump.CANRegelart == PumpEnums.CANControlMode.Pid)
            {
                iDataLine.Append(Localization.GetAppLocalString(52) + "," + _cpCorePump.SetValue.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + " %\r\n");
            }
            else if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                iDataLine.Append(Localization.GetAppLocalString(52) + "," + UnitConversion.Meter2Feet(_cpCorePump.SetValue).ToString(CultureInfo.InvariantCulture).Replace(",", ".") + " ft\r\n");
            }
            else
            {
                iDataLine.Append(Localization.GetAppLocalString(52) + "," + _cpCorePump.SetValue.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + " m\r\n");
            }

            iDataLine.Append(Localization.GetAppLocalString(53) + "," + VisibleUnits.GetUnitKlartext(VisibleUnits.TextUnits.Regelung, 0, 0, _cpCorePump) + "\r\n");

            var savemask = new SaveMask { PumpName = _cpCorePump.PumpName };
            // The file, named from the equipment number with ".xls", is written only when the
            // dialog returns OK. The stream is closed in either case.
            if (savemask.ShowDialog() == DialogResult.OK)
            {
                FileManager.WriteToExcelFile(iDataLine, Globals.GenerateFilename(Globals.EquipmentNumber, ".xls"), ms);
            }
            ms.Close();
            ms.Dispose();
        }

        private void HistogramExplorerLoad(object sender, EventArgs e)
        {
            // Sets the panel gradient, toolbar and form colours from one of two brand palettes.
            // Any brand other than BtDorvitix gets the Lorrobex colours.
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                panelEx1.BackColor = Globals.DorvitixWhite;
                panelEx1.BackgroundColor2 = Globals.DorvitixGrayVariant;
                panelEx1.BackgroundColor1 = Globals.DorvitixLightGray;
                toolStrip1.BackColor = Globals.DorvitixLightGray;
                BackColor = Globals.DorvitixLightGray;
            }
            else
            {
                panelEx1.BackColor = Globals.LorrobexWhite;
                panelEx1.BackgroundColor2 = Globals.LorrobexGray;
                panelEx1.BackgroundColor1 = Globals.LorrobexGray;
                toolStrip1.BackColor = Globals.LorrobexGray;
                BackColor = Globals.LorrobexGray;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSaveData = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx1 = new ServiceTool.UI.Controls.PanelEx.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.zgcSollwert = new ZedGraph.ZedGraphControl();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(502, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Schließen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonCancel);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSaveData});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(605, 55);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSaveData
            // 
            this.tsbSaveData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveData.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            this.tsbSaveData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSaveData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveData.Name = "tsbSaveData";
            this.tsbSaveData.Size = new System.Drawing.Size(52, 52);
            this.tsbSaveData.Text = "toolStripButton1";
            this.tsbSaveData.ToolTipText = "Speichern...";
            this.tsbSaveData.Click += new System.EventHandler(this.ToolStripButton1Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 502);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(605, 41);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundColor1 = System.Drawing.Color.LightGray;
            this.panelEx1.BackgroundColor2 = System.Drawing.Color.Silver;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.zgcSollwert);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelEx1.Location = new System.Drawing.Point(0, 55);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(605, 447);
            this.panelEx1.TabIndex = 21;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(43, 378);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(525, 66);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // zgcSollwert
            // 
            this.zgcSollwert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.zgcSollwert.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zgcSollwert.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zgcSollwert.Location = new System.Drawing.Point(43, 17);
            this.zgcSollwert.Margin = new System.Windows.Forms.Padding(4);
            this.zgcSollwert.Name = "zgcSollwert";
            this.zgcSollwert.Padding = new System.Windows.Forms.Padding(3);
            this.zgcSollwert.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zgcSollwert.ScrollGrace = 0D;
            this.zgcSollwert.ScrollMaxX = 0D;
            this.zgcSollwert.ScrollMaxY = 0D;
            this.zgcSollwert.ScrollMaxY2 = 0D;
            this.zgcSollwert.ScrollMinX = 0D;
            this.zgcSollwert.ScrollMinY = 0D;
            this.zgcSollwert.ScrollMinY2 = 0D;
            this.zgcSollwert.Size = new System.Drawing.Size(525, 358);
            this.zgcSollwert.TabIndex = 19;
            // 
            // HistogramExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(605, 542);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(621, 580);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(621, 580);
            this.Name = "HistogramExplorer";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Histogram...";
            this.Load += new System.EventHandler(this.HistogramExplorerLoad);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
