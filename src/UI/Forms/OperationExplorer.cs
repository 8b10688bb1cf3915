/*
 * Builds and drives a dockable tree of pump functions whose branches depend on the connected
 * pump's family, pump type, communication interface, interface module and the user's rights.
 * SetGui loads the five tree icons in the order the ICON values index them. AddTreeNodes then
 * turns a flat list of level-tagged entries into the tree, attaching each level-2 entry to the
 * last level-0 or level-1 node that was actually shown. A left click on a node, when connected,
 * not logging and not busy, locks the tree through SetIsBusy and passes the node's Tag data and
 * text to SwitchNode subscribers. A right click offers a help entry whose number comes from the
 * node Name, and the options menu toggles the global repeated-query flag and raises RightMouse.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Util;
using WeifenLuo.WinFormsUI.Docking;
using ConstsWin = Wst.ConstsWin;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Erstellung einer Baumstruktur nach Pumpenart
    /// </summary>
    public class OperationExplorer : ToolWindow
    {
        /// <summary>
        /// Raised with no arguments after the options menu toggles the repeated-query flag; the
        /// node selected at that moment is kept in tnData.
        /// </summary>
        public delegate void OnMouseRightClick();

        /// <summary>
        /// Signature of SwitchNode: receives the clicked node's Tag data, or (-1, -1) when the node
        /// has no Tag, plus the node's displayed text.
        /// </summary>
        public delegate void OnNodeChanging(Utils.TreeNodeData Nodeid, string NodeText);

        /// <summary>
        /// Each value is an index into ilTreeView and matches the order in which SetGui adds the
        /// images, so reordering either one changes which icon a node shows.
        /// </summary>
        private enum ICON
        {
            SHOW_DATA = 0,
            OPERATE = 1,
            STATISTIC = 2,
            SERVICE = 3,
            SERVICE2 = 4,
        }

        /// <summary>
        /// Must be set before AddTreeNodes runs, because its family, pump types, interface and
        /// module decide which entries appear; a null value makes the build throw into the catch,
        /// which only reports in debug UI mode.
        /// </summary>
        public CorePump corePump;

        /// <summary>
        /// When false, node clicks are ignored completely.
        /// </summary>
        public bool IsConnected;

        /// <summary>
        /// True between SetIsBusy(true) and SetIsBusy(false); while it is set, node clicks do
        /// nothing.
        /// </summary>
        private bool isBusy;

        /// <summary>
        /// Set to the selected node when the options menu item is clicked, just before RightMouse
        /// is raised.
        /// </summary>
        private TreeNode tnData;

        private IContainer components;

        private TreeView tvData;

        private ImageList ilTreeView;

        private ContextMenuStrip cmOptions;

        private ToolStripMenuItem wiederholendeAbfrageToolStripMenuItem;

        private ContextMenuStrip contextHelpStrip;

        private ToolStripMenuItem hilfeToolStripMenuItem;



        /// <summary>
        /// Raised on a left click over a node's text or icon; subscribers receive the tree already
        /// locked by SetIsBusy(true).
        /// </summary>
        public event OnNodeChanging SwitchNode;

        public event OnMouseRightClick RightMouse;


        public OperationExplorer()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Node image indices 0 to 4 refer to these images, so this has to run before the tree
        /// built by AddTreeNodes is shown. Image.FromFile throws if a file is missing from the
        /// brand directory.
        /// </summary>
        public void SetGui()
        {
            ilTreeView.Images.Add(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmDflt.ShowData.png"));
            ilTreeView.Images.Add(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmDflt.Operate.png"));
            ilTreeView.Images.Add(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmDflt.Statistic.png"));
            ilTreeView.Images.Add(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmMain.Service.png"));
            ilTreeView.Images.Add(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmMain.Service.2.png"));

            Icon = new System.Drawing.Icon(GlobalHelper.GetBrandImageDirectory() + "Img.App.Icon.ico");



            // The brand colour set here replaces the background colour assigned in
            // InitializeComponent.
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                tvData.BackColor = Globals.DorvitixLightGray;
            }
            else
            {
                tvData.BackColor = Globals.LorrobexGray;
            }
        }


        /// <summary>
        /// Passes the form's mirrored-layout setting on to the tree so the tree follows it.
        /// </summary>
        protected override void OnRightToLeftLayoutChanged(EventArgs e)
        {
            tvData.RightToLeftLayout = RightToLeftLayout;
        }


        /// <summary>
        /// Resource keys are decimal strings such as "13". Convert.ToUInt32 throws FormatException
        /// for a non-numeric key, and the callers catch that.
        /// </summary>
        private string GetResourceString(string value)
        {
            return Localization.GetAppLocalString(Convert.ToUInt32(value));
        }

        /// <summary>
        /// Rebuilds the whole tree from corePump and the global rights. Each entry carries a
        /// condition, a level from 0 to 2, a resource key used as both text and node Name, a tree
        /// id and a window id for the Tag, an icon and a text colour. Entries whose condition is
        /// false are skipped. Order matters: a level-2 entry hangs under whichever level-0 or
        /// level-1 node was created last, so each entry must be listed directly after its intended
        /// parent. Any exception ends the build, and it is reported only in debug UI mode.
        /// </summary>
        public void AddTreeNodes()
        {
            
            try
            {
                ConstsWin.eIdWin eid;
                ICON imageId;
                // Default text colour for ordinary entries; the field-service groups use blue and
                // the developer group uses red.
                Color color = Color.Black;

                var position = 0;

                // The first list is the flat, ordered entry list. The second keeps only the
                // level-0 and level-1 TreeNodes actually created, indexed by position.
                var clTreeNodeDataArr = new ArrayList();
                var treeNodeArr = new ArrayList();

                // For ScPanel pumps with the service or developer right, a blue field-service
                // group with a "545" child is listed first so it heads the tree; the general
                // field-service group further down is listed as well.
                if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.ScPanel)
                {
                    if (Globals.InfraRedServiceRight || Globals.InfraRedDeveloperRight)
                    {
                        eid = ConstsWin.eIdWin.ID_WIN_FIELD_SERVICE;
                        imageId = ICON.SERVICE2;
                        clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "27", ConstsWin.eIdTree.FIELD_SERVICE, eid, imageId, Color.Blue));
                        clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "545", ConstsWin.eIdTree.FS_SC_PANEL, eid, imageId, Color.Blue));
                    }
                }

                imageId = ICON.SHOW_DATA;
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "13", ConstsWin.eIdTree.SHOWDATA, ConstsWin.eIdWin.ID_WIN_SHOW, imageId, color));

                eid = ConstsWin.eIdWin.ID_WIN_SHOWDATA;
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "14", ConstsWin.eIdTree.SD_OPERATION, eid, imageId, color));
                // Main, secondary and total operation children are listed only for double pumps,
                // judged by either the CAN pump type or the pump type.
                if ((corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump) || (corePump.Pumpentype == PumpEnums.Pumptype.Doublepump))
                {
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "10", ConstsWin.eIdTree.SD_OP_MA, eid, imageId, color));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "11", ConstsWin.eIdTree.SD_OP_SL, eid, imageId, color));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "15", ConstsWin.eIdTree.SD_OP_TOTAL, eid, imageId, color));
                }

                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "16", ConstsWin.eIdTree.SD_STATUS, eid, imageId, color));
                // Entries conditioned on IrLow are dropped when the pump is reached over the slow
                // infrared interface.
                clTreeNodeDataArr.Add(new ClTreeNodeData(corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow, 2, "17", ConstsWin.eIdTree.SD_ST_ADDITIONAL, eid, imageId, color));
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "18", ConstsWin.eIdTree.SD_MODE, eid, imageId, color));
                clTreeNodeDataArr.Add(new ClTreeNodeData(corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow, 2, "524", ConstsWin.eIdTree.SD_MO_ADDITIONAL, eid, imageId, color));

                // The building management entry is shown only for CAN, Plr, Modbus or BaCnet
                // interface modules and has no children.
                clTreeNodeDataArr.Add(new ClTreeNodeData(((corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN) ||
                                                          (corePump.InterfaceModule == PumpEnums.InterfaceModule.Plr) ||
                                                          (corePump.InterfaceModule == PumpEnums.InterfaceModule.Modbus) ||
                                                          (corePump.InterfaceModule == PumpEnums.InterfaceModule.BaCnet)), 1, "223", ConstsWin.eIdTree.SD_BMS, eid, imageId, color));

                eid = ConstsWin.eIdWin.ID_WIN_OPERATE;
                imageId = ICON.OPERATE;
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "19", ConstsWin.eIdTree.OPERATE, eid, imageId, color));
                clTreeNodeDataArr.Add(new ClTreeNodeData(corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow, 2, "20", ConstsWin.eIdTree.OP_INSTALLATION, eid, imageId, color));
                clTreeNodeDataArr.Add(new ClTreeNodeData((corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow) &&
                   (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump), 2, "519", ConstsWin.eIdTree.OP_INSTALLATION_DP, eid, imageId, color));

                // Uses the same tree id as the double-pump installation entry but a different key,
                // and is shown for BaCnet, CAN or Modbus modules on a non-IrLow link.
                clTreeNodeDataArr.Add(new ClTreeNodeData((corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow) &&
                    ((corePump.InterfaceModule == PumpEnums.InterfaceModule.BaCnet) || (corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN) ||
                    (corePump.InterfaceModule == PumpEnums.InterfaceModule.Modbus)), 2, "525", ConstsWin.eIdTree.OP_INSTALLATION_DP, eid, imageId, color));




                eid = ConstsWin.eIdWin.ID_WIN_STATISTIC;
                imageId = ICON.STATISTIC;
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "21", ConstsWin.eIdTree.STATISTICS, eid, imageId, color));
                // Statistics children appear only for a non-IrLow link to a pump whose CAN type is
                // not single pump.
                if ((corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow)
                    && (corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe))
                {
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "110", ConstsWin.eIdTree.ST_MA, eid, imageId, color));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "111", ConstsWin.eIdTree.ST_MA, eid, imageId, color));
                }

                eid = ConstsWin.eIdWin.ID_WIN_SERVICE;
                imageId = ICON.SERVICE;
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "22", ConstsWin.eIdTree.SERVICE, eid, imageId, color));
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "23", ConstsWin.eIdTree.SE_ERROR, eid, imageId, color));
                // Error history comes in two forms: a plain level-1 entry for single pumps, and
                // below it a level-1 entry with main and secondary children when the CAN type is
                // not single pump and Pumpentype is not 0. When both conditions hold, two
                // error-history entries appear.
                clTreeNodeDataArr.Add(new ClTreeNodeData((corePump.CANPumptype == PumpEnums.CANPumptype.SinglePumpe) || (corePump.Pumpentype == PumpEnums.Pumptype.Singlepump)
                                                          , 1, "24", ConstsWin.eIdTree.SE_ERROR_HISTORY, eid, imageId, color));
                if ((corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe) &&
                   (corePump.Pumpentype != 0))
                {
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "24", ConstsWin.eIdTree.SE_ERROR_HISTORY, eid, imageId, color));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "527", ConstsWin.eIdTree.SE_HIST_MA, eid, imageId, color));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "528", ConstsWin.eIdTree.SE_HIST_SL, eid, imageId, color));
                }

				
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "25", ConstsWin.eIdTree.SE_DATA_PR_ERROR, eid, imageId, color));
                // Lands under SE_DATA_PR_ERROR, because that is the last level-1 entry listed
                // before it.
                clTreeNodeDataArr.Add(new ClTreeNodeData(corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow, 2, "17", ConstsWin.eIdTree.SD_ST_ADDITIONAL, eid, imageId, color));
                clTreeNodeDataArr.Add(new ClTreeNodeData(true, 1, "26", ConstsWin.eIdTree.SE_TEST_PUMP, eid, imageId, color));

                if (Globals.InfraRedServiceRight || Globals.InfraRedDeveloperRight)
                {
                    eid = ConstsWin.eIdWin.ID_WIN_FIELD_SERVICE;
                    imageId = ICON.SERVICE2;
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "27", ConstsWin.eIdTree.FIELD_SERVICE, eid, imageId, Color.Blue));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "28", ConstsWin.eIdTree.FS_ERROR_COUNTER, eid, imageId, Color.Blue));
                    clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "29", ConstsWin.eIdTree.FS_TOTAL_HOURS, eid, imageId, Color.Blue));
                    if (corePump.CommunicationInterface != SerialInterface.CommunicationInterface.IrLow)
                    {
                        clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "30", ConstsWin.eIdTree.FS_ERROR_SIM, eid, imageId, Color.Blue));
                        clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "16", ConstsWin.eIdTree.FS_STATUS, eid, imageId, Color.Blue));
                    }
                }
				


                // Developer entries need both the developer right and the Developer flag, and
                // exist only for the two infrared interfaces: IrFast gets three children and IrLow
                // gets one.
                if (Globals.InfraRedDeveloperRight && Globals.Developer)
                {

                    if ((corePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast) ||
                        (corePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow))
                    {
                        eid = ConstsWin.eIdWin.ID_WIN_DEVELOP;
                        imageId = ICON.SERVICE2;
                        clTreeNodeDataArr.Add(new ClTreeNodeData(true, 0, "523", ConstsWin.eIdTree.DEVELOPER, eid, imageId, Color.Red));



                        if (corePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
                        {
                            clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "324", ConstsWin.eIdTree.DEV_READ_EEPROM, eid, imageId, Color.Red));
                            clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "520", ConstsWin.eIdTree.DEV_PRODUCTION, eid, imageId, Color.Red));
                            clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "521", ConstsWin.eIdTree.DEV_DEMO_MODE, eid, imageId, Color.Red));
                        }
                        else if (corePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                        {
                            clTreeNodeDataArr.Add(new ClTreeNodeData(true, 2, "522", ConstsWin.eIdTree.DEV_READ_EEPROM, eid, imageId, Color.Red));
                        }
                    }

                }

                // Clearing first makes a repeated call replace the tree rather than append to it.
                tvData.Nodes.Clear();


                Utils.TreeNodeData aLocalData = default(Utils.TreeNodeData);
                position = 0;
                // lastPosn[0] and lastPosn[1] hold the positions of the last created level-0 and
                // level-1 nodes, and lastLevel holds the level of the last created node, which
                // gives a level-2 entry its parent. Example without the ScPanel group: SHOWDATA
                // becomes position 0 and SD_OPERATION position 1 with lastLevel 1, so key "10"
                // goes under SD_OPERATION. Later FIELD_SERVICE sets lastLevel to 0, so key "28"
                // goes directly under it.
                var lastPosn = new int[2];
                var lastLevel = 0;
                foreach (ClTreeNodeData k in clTreeNodeDataArr)
                {
                    // Levels 0 and 1 create nodes that later entries can refer to; any other level
                    // is treated as a leaf.
                    if (k.level < 2)
                    {
                        if (k.cond)
                        {
                            // Only created nodes advance position, so position always equals the
                            // new node's index in treeNodeArr.
                            treeNodeArr.Add(new TreeNode(GetResourceString(k.name), (int)k.imageNr, (int)k.imageNr));
                            ((TreeNode)treeNodeArr[position]).Name = k.name;
                            // Level-0 and level-1 nodes get a Tag only for a non-negative tree id;
                            // level-2 nodes always get one in AddChildNodes.
                            if ((int)k.nodeId >= 0)
                            {
                                aLocalData.NodeId = (int)k.nodeId;
                                aLocalData.DataBaseShowId = (int)k.dataBaseId;
                                ((TreeNode)treeNodeArr[position]).Tag = aLocalData;
                            }

                            // A level-1 node is attached to the last created level-0 node,
                            // whichever header that is.
                            if (k.level == 0)
                            {
                                tvData.Nodes.Add((TreeNode)treeNodeArr[position]);
                            }
                            else if (k.level == 1)
                            {
                                ((TreeNode)treeNodeArr[lastPosn[0]]).Nodes.Add((TreeNode)treeNodeArr[position]);
                            }

                            ((TreeNode)treeNodeArr[position]).ForeColor = k.backColor;

                            // These are updated only for created nodes, so the children of a
                            // skipped level-1 entry go under the previously created node.
                            lastLevel = k.level;
                            lastPosn[lastLevel] = position;
                            position++;
                        }
                    }
                    else
                    {
                        // A level-2 entry reached before any level-0 or level-1 node was created
                        // would index an empty list and throw into the catch below.
                        if (k.cond)
                        {
                            AddChildNodes((TreeNode)treeNodeArr[lastPosn[lastLevel]], k.name, k.nodeId, k.dataBaseId, k.imageNr, k.backColor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown only in debug UI mode, with resource 0 as caption;
                // otherwise the tree keeps whatever had been built before the error.
                if (Globals.DebugUiMode)
                {
                    Globals.ShowHint(ex.Message, GetResourceString("0"), "");
                }
            }
        }

        /// <summary>
        /// Creates a leaf under parentTn whose Tag holds the tree id and window id, so every
        /// level-2 node reaches SwitchNode with real data. In debug UI mode the tree id is appended
        /// to the text to identify the node, while Name keeps the plain resource key for the help
        /// lookup.
        /// </summary>
        private void AddChildNodes(TreeNode parentTn, string Text, ConstsWin.eIdTree TagObject, ConstsWin.eIdWin ShowDataObject, ICON ImageIndex, Color color)
        {
            var aTextvalue = GetResourceString(Text);

            if (Globals.DebugUiMode)
            {
                aTextvalue = aTextvalue + @" " + TagObject;
            }

            Utils.TreeNodeData aLocalData = default(Utils.TreeNodeData);
            var aChild = new TreeNode(aTextvalue, (int)ImageIndex, (int)ImageIndex);

            aLocalData.NodeId = (int)TagObject;
            aLocalData.DataBaseShowId = (int)ShowDataObject;
            aChild.Tag = aLocalData;
            aChild.ForeColor = color;
            aChild.Name = Text;
            parentTn.Nodes.Add(aChild);
        }



        private void tvData_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Handles both mouse buttons. Clicks are dropped when not connected, while a log is
        /// running, or while the tree is busy.
        /// </summary>
        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (!IsConnected)
                {
                    return;
                }
                if (Globals.LogStarted)
                {
                    return;
                }

                if (!isBusy)
                {
                    // The hit area is widened 30 pixels to the left so a click on the icon counts
                    // too, while clicks in the empty row space beyond the text are ignored.
                    // Example: bounds with X=60 and Width=100 become X=30 and Width=130.
                    Rectangle r = e.Node.Bounds;
                    r.X = r.X - 30;
                    r.Width = r.Width + 30;
                    if (r.Contains(e.Location) == false)
                    {
                        return;
                    }

                    if (e.Button == MouseButtons.Left)
                    {
                        // Windows selects the clicked node before it raises NodeMouseClick, Mono
                        // only after it: the node is selected here as Windows has it.
                        e.Node.TreeView.SelectedNode = e.Node;
                        // The tree stays disabled and ignores clicks until SetIsBusy(false) is
                        // called; this happens even when SwitchNode has no subscriber.
                        SetIsBusy(true);

                        if (SwitchNode != null)
                        {


                            // A node without a Tag is passed as (-1, -1) and leaves the cyclic
                            // scan running; a tagged node stops the cyclic scan before the switch.
                            if (e.Node.Tag == null)
                            {
                                SwitchNode(new Utils.TreeNodeData(-1, -1), e.Node.Text);
                            }
                            else
                            {
                                ServiceToolForm.StopCycleScan();
                                SwitchNode((Utils.TreeNodeData)e.Node.Tag, e.Node.Text);
                            }
                        }
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // Help is offered for tagged nodes and for the show-data root, which is
                        // recognised by its localized text.
                        if (e.Node.Tag != null || e.Node.Text == GetResourceString("13"))
                        {
                            if (e.Node.Tag != null)
                            {
                                // The help number is parsed from the Name of the selected node,
                                // which holds the resource key, so "14" becomes 14. The hit test
                                // below also uses the selected node's bounds rather than the
                                // clicked node's.
                                Globals.ButtonHelpNumber = Convert.ToInt16(e.Node.TreeView.SelectedNode.Name);
                            }
                            else
                            {
                                // The untagged root uses its own key, 13.
                                Globals.ButtonHelpNumber = 13;
                            }

                            Rectangle r1 = e.Node.TreeView.SelectedNode.Bounds;
                            r1.X = r1.X - 30;
                            r1.Width = r1.Width + 30;
                            if (r1.Contains(e.Location))
                            {
                                // The menu text is set from resource 508 each time the menu opens,
                                // replacing the designer text.
                                hilfeToolStripMenuItem.Text = Localization.GetAppLocalString(508);
                                contextHelpStrip.Show(tvData, e.Location, ToolStripDropDownDirection.Default);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Globals.DebugUiMode)
                {
                    Globals.ShowHint(ex.Message, GetResourceString("0"), "");
                }
            }
        }

        /// <summary>
        /// Flips the global repeated-query flag and mirrors it in the check mark. If anyone
        /// listens, it records the selected node in tnData before raising RightMouse.
        /// </summary>
        private void wiederholendeAbfrageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Globals.ContinuesGetting)
            {
                Globals.ContinuesGetting = false;
            }
            else
            {
                Globals.ContinuesGetting = true;
            }

            wiederholendeAbfrageToolStripMenuItem.Checked = Globals.ContinuesGetting;

            if (RightMouse != null)
            {
                tnData = tvData.SelectedNode;
                RightMouse();
            }
        }

        /// <summary>
        /// Re-syncs the check mark with the global flag each time the menu opens, since the flag
        /// lives in Globals rather than in this menu.
        /// </summary>
        private void cmOptions_Opening(object sender, CancelEventArgs e)
        {
            wiederholendeAbfrageToolStripMenuItem.Checked = Globals.ContinuesGetting;
        }

        private void OperationExplorer_Load(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Uses the help number stored by the last right click on a node.
        /// </summary>
        private void hilfeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lorrobex_help.OpenHelp((uint)Globals.ButtonHelpNumber);
        }


        /// <summary>
        /// Locks or unlocks the tree for a node switch. Locking disables the tree before suspending
        /// its layout, and unlocking resumes the layout before enabling it, so the tree is never
        /// clickable while its layout is suspended. isBusy is set last.
        /// </summary>
        public void SetIsBusy(bool value)
        {
            if (value)
            {
                tvData.Enabled = false;
                Globals.SetBusyCursor();
                tvData.SuspendLayout();
            }
            else
            {
                Globals.ResetBusyCursor();
                tvData.ResumeLayout();
                tvData.Enabled = true;
            }

            isBusy = value;
        }

        /// <summary>
        /// Disposes the designer components, which own the image list and both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a tree filling the window, with 26-pixel rows that fit the 24x24 32-bit
        /// icons. The back colour and icon set here are replaced by SetGui. HideOnClose hides the
        /// window on close instead of disposing it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(OperationExplorer));
            tvData = new TreeView();
            ilTreeView = new ImageList(components);
            cmOptions = new ContextMenuStrip(components);
            wiederholendeAbfrageToolStripMenuItem = new ToolStripMenuItem();
            contextHelpStrip = new ContextMenuStrip(components);
            hilfeToolStripMenuItem = new ToolStripMenuItem();
            cmOptions.SuspendLayout();
            contextHelpStrip.SuspendLayout();
            SuspendLayout();
            // 
            // tvData
            // 
            tvData.BackColor = Color.FromArgb(217, 231, 240);
            tvData.Dock = DockStyle.Fill;
            tvData.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tvData.ForeColor = Color.Black;
            tvData.HideSelection = false;
            tvData.ImageIndex = 0;
            tvData.ImageList = ilTreeView;
            tvData.ImeMode = ImeMode.NoControl;
            tvData.ItemHeight = 26;
            tvData.Location = new Point(3, 1);
            tvData.Margin = new Padding(1, 3, 1, 3);
            tvData.Name = "tvData";
            tvData.SelectedImageIndex = 0;
            tvData.ShowLines = false;
            tvData.ShowNodeToolTips = true;
            tvData.Size = new Size(184, 309);
            tvData.TabIndex = 0;
            tvData.AfterSelect += tvData_AfterSelect;
            tvData.NodeMouseClick += tvData_NodeMouseClick;
            // 
            // ilTreeView
            // 
            ilTreeView.ColorDepth = ColorDepth.Depth32Bit;
            ilTreeView.ImageSize = new Size(24, 24);
            ilTreeView.TransparentColor = Color.Transparent;
            // 
            // cmOptions
            // 
            cmOptions.Items.AddRange(new ToolStripItem[] { wiederholendeAbfrageToolStripMenuItem });
            cmOptions.Name = "cmOptions";
            cmOptions.Size = new Size(157, 26);
            cmOptions.Opening += cmOptions_Opening;
            // 
            // wiederholendeAbfrageToolStripMenuItem
            // 
            wiederholendeAbfrageToolStripMenuItem.Name = "wiederholendeAbfrageToolStripMenuItem";
            wiederholendeAbfrageToolStripMenuItem.Size = new Size(156, 22);
            wiederholendeAbfrageToolStripMenuItem.Text = "Intervallabfrage";
            wiederholendeAbfrageToolStripMenuItem.Click += wiederholendeAbfrageToolStripMenuItem_Click;
            // 
            // contextHelpStrip
            // 
            contextHelpStrip.Items.AddRange(new ToolStripItem[] { hilfeToolStripMenuItem });
            contextHelpStrip.Name = "contextHelpStrip";
            contextHelpStrip.Size = new Size(100, 26);
            // 
            // hilfeToolStripMenuItem
            // 
            hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            hilfeToolStripMenuItem.Size = new Size(99, 22);
            hilfeToolStripMenuItem.Tag = "508";
            hilfeToolStripMenuItem.Text = "Hilfe";
            hilfeToolStripMenuItem.Click += hilfeToolStripMenuItem_Click;
            // 
            // OperationExplorer
            // 
            AutoScaleDimensions = new SizeF(8F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightGray;
            ClientSize = new Size(187, 311);
            Controls.Add(tvData);
            DockAreas = DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
            Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            HideOnClose = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 3, 4, 3);
            Name = "OperationExplorer";
            Padding = new Padding(3, 1, 0, 1);
            TabText = "Data Explorer";
            Text = "Data Explorer";
            ToolTipText = "Data Explorer";
            Load += OperationExplorer_Load;
            cmOptions.ResumeLayout(false);
            contextHelpStrip.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// One entry of the flat list that AddTreeNodes turns into the tree.
        /// </summary>
        private class ClTreeNodeData
        {
            /// <summary>
            /// False drops the entry and, for levels 0 and 1, keeps it from becoming a parent.
            /// </summary>
            public bool cond { get; set; }

            /// <summary>
            /// Decimal resource key: localized for the text, stored as the node Name, and parsed as
            /// the help number.
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// Copied into the node Tag as NodeId; for levels 0 and 1 only when it is not negative.
            /// </summary>
            public ConstsWin.eIdTree nodeId { get; set; }

            /// <summary>
            /// Copied into the node Tag as DataBaseShowId together with the tree id.
            /// </summary>
            public ConstsWin.eIdWin dataBaseId { get; set; }

            /// <summary>
            /// Index into ilTreeView, used for both the normal and the selected image.
            /// </summary>
            public ICON imageNr { get; set; }

            /// <summary>
            /// 0 for a root, 1 for a child of the last root, 2 for a leaf under the last created
            /// node.
            /// </summary>
            public int level { get; set; }

            public bool disableNode { get; set; }

            /// <summary>
            /// Applied as the node's ForeColor, that is, its text colour.
            /// </summary>
            public Color backColor { get; set; }

            public ClTreeNodeData(bool aCond, int aLevel, string aName, ConstsWin.eIdTree aNodeId, ConstsWin.eIdWin aDataBaseId, ICON aImageNr, Color aBackColor)
            {
                cond = aCond;
                name = aName;
                nodeId = aNodeId;
                dataBaseId = aDataBaseId;
                imageNr = aImageNr;
                level = aLevel;
                backColor = aBackColor;
            }
        }
    }
}
