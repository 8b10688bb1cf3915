using System.Windows.Forms;

namespace ServiceTool.UI.Controls.ListViewEx
{
    public class ListViewItemEx : ListViewItem
    {
        /// <summary>
        /// Infrared address of the pump shown in this row (connect list).
        /// </summary>
        public int IrPumpAddress;

        /// <summary>
        /// Operating mode of the pump shown in this row (connect list).
        /// </summary>
        public int Betrieb;

        /// <summary>
        /// True for the row of the pump the tool is connected to (connect list).
        /// </summary>
        public bool Connected2This;

        /// <summary>
        /// Bit number of the parameter row, -1 when the parameter has no bitset (data list).
        /// </summary>
        public int ParameterBitset;

        /// <summary>
        /// Context-menu value of the parameter row, passed to a pump test as SSM/SBM value (data list).
        /// </summary>
        public int SsmsbmStartvalue;

        public ListViewItemEx()
        {
        }

        public ListViewItemEx(string text, int imageIndex) : base(text, imageIndex)
        {
        }
    }
}
