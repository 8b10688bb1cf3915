/*
 * Describes one parameter as a set of public fields that other code fills in: identifiers such as
 * CanParameter and GUIFolderID, value limits, access rights, texts and image indexes.
 * DataVisualizationHelper reads GUIFolderID, CanParameter and ParameterEinheit to size progress
 * bars and to pick decimal places.
 */
using System;

namespace ServiceTool.Core
{
    public class Parameter : IDisposable
    {
        public int GUIFolderID;
        public byte CMD;
        public int CanParameter;
        public byte Subindexnumber;
        /// <summary>
        /// MaxValue is unsigned, while MinValue and DefaultValue are signed.
        /// </summary>
        public UInt32 MaxValue;
        public Int32 MinValue;
        public Int32 DefaultValue;
        public double Resolution;
        public int IRAccessRightsNormal;
        public int IRAccessRightsService;
        public int IRAccessRightsDeveloper;
        public string Klartext;
        public string XName;
        public int VarType;
        public int ParameterEinheit;
        public int GUIDisplayOffset;
        public int BitsetValue;
        public int NumberParameter;
        public int DemoValue;
        public int SmallImageIndex;
        public int LargeImageIndex;
        public string Description;
        public int ContextMenuValue;
        public int ContextMenuCanParameter;
        public int SaveThis;

        /// <summary>
        /// Leaves every field at its default: numbers are zero, and the strings Klartext, XName and
        /// Description are null rather than empty. Reset gives empty strings instead.
        /// </summary>
        public Parameter()
        {
        }
        public void Reset()
        {
            GUIFolderID = 0;
            CMD = 0;
            CanParameter = 0;
            Subindexnumber = 0;
            MaxValue = 0;
            MinValue = 0;
            DefaultValue = 0;
            Resolution = 0;

            IRAccessRightsDeveloper = 0;
            IRAccessRightsNormal = 0;
            IRAccessRightsService = 0;

            Klartext = "";
            XName = "";
            VarType = 0;
            ParameterEinheit = 0;
            GUIDisplayOffset = 0;
            BitsetValue = 0;
            NumberParameter = 0;
            DemoValue = 0;
            SmallImageIndex = 0;
            LargeImageIndex = 0;
            Description = "";
            ContextMenuValue = 0;
            ContextMenuCanParameter = 0;
            SaveThis = 0;
        }
       

        /// <summary>
        /// Does exactly what Reset does and frees nothing else, so a disposed Parameter stays
        /// usable. A field added to the class must be cleared in both methods to keep them alike.
        /// </summary>
        public void Dispose()
        {
            GUIFolderID = 0;
            CMD = 0;
            CanParameter = 0;
            Subindexnumber = 0;
            MaxValue = 0;
            MinValue = 0;
            DefaultValue = 0;
            Resolution = 0;

            IRAccessRightsDeveloper = 0;
            IRAccessRightsNormal = 0;
            IRAccessRightsService = 0;

            Klartext = "";
            XName = "";
            VarType = 0;
            ParameterEinheit = 0;
            GUIDisplayOffset = 0;
            BitsetValue = 0;
            NumberParameter = 0;
            DemoValue = 0;
            SmallImageIndex = 0;
            LargeImageIndex = 0;
            Description = "";
            ContextMenuValue = 0;
            ContextMenuCanParameter = 0;
            SaveThis = 0;
        }
    }
}
