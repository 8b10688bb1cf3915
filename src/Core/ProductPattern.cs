/*
 * Holds one parsed line of the product mapping file as plain get/set fields, with no checks.
 * ProductPatternCatalog.LoadProducts fills it: column 0 becomes ImageFile, 2 IrSlowId, 3 Brand, 4
 * IrFastId and 5 Family.
 */
using System;

namespace ServiceTool.Core
{
    /// <summary>
    /// Model representing the type_mapping.csv mapping entries.    
    /// </summary>
    public class ProductPattern
    {
        private int brand;
        private String irFastId;
        private String irSlowId;
        private String family;
        private String imageFile;

        /// <summary>
        /// Holds -1 when the file column reads "NaN" in any letter case; otherwise it holds the
        /// integer parsed from that column.
        /// </summary>
        public int Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        public String IrFastId
        {
            get { return irFastId; }
            set { irFastId = value; }
        }

        public String IrSlowId
        {
            get { return irSlowId; }
            set { irSlowId = value; }
        }

        public String Family
        {
            get { return family; }
            set { family = value; }
        }

        public String ImageFile
        {
            get { return imageFile; }
            set { imageFile = value; }
        }
    }
}
