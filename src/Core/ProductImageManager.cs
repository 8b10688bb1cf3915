/*
 * Manages product pictures held in a caller-supplied ImageList, plus an exception type for failed
 * single-image loads. Construction resolves the brand image folder from the registry and fails
 * when it is missing. LoadProductImage() then fills the list with keyed images from several
 * product folders, and the lookup methods map keys to indexes, find a variant image with a
 * ".C.jpg" key, or return images by key or index. The productImageFolder field is shared by
 * LoadProductImage(), AddToProductImageList and LoadProductImage(string), so the folder in force
 * at each call decides which files are read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ServiceTool.Core
{
    /// <summary>
    /// Thrown by LoadProductImage(string) for a null, empty or missing file name.
    /// </summary>
    [Serializable]
    public class ProductImageManagerException : Exception
    {
        public ProductImageManagerException()
        {
        }

        public ProductImageManagerException(String message)
            : base(message)
        {
        }

        public ProductImageManagerException(String message, Exception inner)
            : base(message, inner)
        {
        }

        protected ProductImageManagerException(SerializationInfo info, StreamingContext context)
        {
        }
    }

    public class ProductImageManager
    {
        /// <summary>
        /// Assigned only by the constructor taking an ImageList; every member that reads it needs
        /// an instance built that way.
        /// </summary>
        private ImageList productImageList;

        public ImageList ProductImageList
        {
            get { return productImageList; }
            private set { productImageList = value; }
        }

        /// <summary>
        /// Points at the brand image folder outside LoadProductImage(), which moves it from folder
        /// to folder and restores it before returning.
        /// </summary>
        private string productImageFolder = String.Empty;

        /// <summary>
        /// Throws DirectoryNotFoundException when the brand image folder is absent, and leaves
        /// productImageList unset.
        /// </summary>
        [Obsolete]
        public ProductImageManager()
        {
            productImageFolder = GlobalHelper.GetBrandImageDirectory();
            if (Directory.Exists(productImageFolder) == false)
            {
                throw new DirectoryNotFoundException();
            }
        }

        public ProductImageManager(ImageList productImageList)
        {
            // Keeps the caller's ImageList instance, so images added later also show up in the
            // caller's list.
            this.productImageList = productImageList;
            productImageFolder = GlobalHelper.GetBrandImageDirectory();
            if (Directory.Exists(productImageFolder) == false)
            {
                throw new DirectoryNotFoundException();
            }
        }

        /// <summary>
        /// An unknown key maps to 0, the first image, which after LoadProductImage() on an empty
        /// list is the pump symbol when that file exists.
        /// </summary>
        public int GetImageIndex(String imageKey)
        {
            int index = productImageList.Images.IndexOfKey(imageKey);
            if (index >= 0)
            {
                return index;
            }
            return 0;
        }

        public int GetConnectedImageIndex(int index)
        {
            if (index >= 0 && index < productImageList.Images.Count)
            {
                // Every ".jpg" in the key becomes ".C.jpg": the index of Img.Prod.ILE.jpg leads to
                // Img.Prod.ILE.C.jpg when that key exists. Otherwise, and for indexes out of
                // range, the given index comes back unchanged.
                string connectedKey = productImageList.Images.Keys[index].Replace(".jpg", ".C.jpg");
                if (productImageList.Images.ContainsKey(connectedKey))
                {
                    return productImageList.Images.IndexOfKey(connectedKey);
                }
            }

            return index;
        }

        public bool ImageListContains(Image productImage)
        {
            // Compares with ==, which for Image is reference equality, not pixel content.
            foreach (object t in productImageList.Images)
                if (((Image) t) == productImage)
                    return true;

            return false;
        }

        public Image GetProductImage(string productImageFileName)
        {
            return productImageList.Images[productImageFileName];
        }

        public Image GetProductImage(uint productImageIndex)
        {
            // An unsigned index cannot be negative, so only the upper bound is checked; index
            // errors surface as DirectoryNotFoundException.
            if (productImageIndex > productImageList.Images.Count)
            {
                throw new DirectoryNotFoundException(@"Product image index must be smaller than number of images (" +
                                                   productImageList.Images.Count + @")!");
            }
            return productImageList.Images[(int)productImageIndex];
        }

        public Image GetProductImage(int productImageIndex)
        {
            // Negative indexes are rejected before reaching the ImageList indexer, with the same
            // exception type as the upper-bound check.
            if (productImageIndex < 0)
            {
                throw new DirectoryNotFoundException(@"Product image index must be >=0!");
            }
            if (productImageIndex > productImageList.Images.Count)
            {
                throw new DirectoryNotFoundException(@"Product image index must be smaller than number of images (" +
                                                   productImageList.Images.Count + @")!");
            }
            return productImageList.Images[productImageIndex];
        }

        /// <summary>
        /// Loads a new Image from disk on each call without adding it to the list; the name is
        /// checked for null before empty, and the folder is the one held in productImageFolder at
        /// call time.
        /// </summary>
        public Image LoadProductImage(string productImageFileName)
        {
            if (productImageFileName == null)
            {
                throw new ProductImageManagerException(@"Product image filename must not be NULL!");
            }

            if (productImageFileName == string.Empty)
            {
                throw new ProductImageManagerException(@"Product image filename must not be empty!");
            }

            if (File.Exists(productImageFolder + @"\" + productImageFileName) == false)
            {
                throw new ProductImageManagerException(@"Product image filename '" + productImageFolder + @"\" +
                                                       productImageFileName + @"' could not be found!");
            }

            return Image.FromFile((productImageFolder + @"\" + productImageFileName).Replace('\\', Path.DirectorySeparatorChar));
        }

        public ImageList LoadProductImage()
        {
            // The symbol comes from the brand folder and, when the list starts empty, takes index
            // 0, which GetImageIndex returns for unknown keys.
            string path = GlobalHelper.GetImageDirectory() + "Img.Sym.Pump.png";

            if (File.Exists(path))
            {
                productImageList.Images.Add("Img.Sym.Pump.png", Image.FromFile(path));
            }

            // Each AddToProductImageList call reads productImageFolder when it runs, so every
            // image below loads from the folder set most recently above it.
            productImageFolder = GlobalHelper.GetApplicationDirectory() + @"DataIn\App\Img\LORROBEX\Products\";
            AddToProductImageList("Img.Prod.BLE.jpg");
            AddToProductImageList("Img.Prod.DLE.jpg");
            AddToProductImageList("Img.Prod.DPE.jpg");
            AddToProductImageList("Img.Prod.Helix.Excel.jpg");
            AddToProductImageList("Img.Prod.Helix.VE.jpg");
            AddToProductImageList("Img.Prod.ILE.jpg");
            AddToProductImageList("Img.Prod.IPE.jpg");
            AddToProductImageList("Img.Prod.MHIE.jpg");
            AddToProductImageList("Img.Prod.MVIE.jpg");
            AddToProductImageList("Img.Prod.SC.Panel.jpg");
            AddToProductImageList("Img.Prod.Stratos.jpg");
            AddToProductImageList("Img.Prod.Stratos.D.jpg");
            AddToProductImageList("Img.Prod.Stratos.Giga.jpg");
            AddToProductImageList("Img.Prod.Stratos.Giga.D.jpg");
            AddToProductImageList("Img.Prod.TOP.E.jpg");
            AddToProductImageList("Img.Prod.TOP.E.D.jpg");
            productImageFolder = GlobalHelper.GetApplicationDirectory() + @"DataIn\App\Img\Dorvitix\Products\";
            AddToProductImageList("Img.Prod.DIE.jpg");
            AddToProductImageList("Img.Prod.DXE.jpg");
            AddToProductImageList("Img.Prod.Ixens.jpg");
            AddToProductImageList("Img.Prod.JRE.jpg");
            AddToProductImageList("Img.Prod.LRE.jpg");
            AddToProductImageList("Img.Prod.Multi.HE.jpg");
            AddToProductImageList("Img.Prod.Multi.VE.jpg");
            AddToProductImageList("Img.Prod.Nexis.Advens.jpg");
            AddToProductImageList("Img.Prod.Nexis.VE.jpg");
            AddToProductImageList("Img.Prod.PBE.jpg");
            AddToProductImageList("Img.Prod.SIE.jpg");
            AddToProductImageList("Img.Prod.Siriux.Master.jpg");
            AddToProductImageList("Img.Prod.Siriux.Master.D.jpg");
            AddToProductImageList("Img.Prod.SXE.jpg");
            productImageFolder = GlobalHelper.GetApplicationDirectory() + @"DataIn\App\Img\EMB\";
            AddToProductImageList("Img.Prod.EMB.BE.jpg");
            AddToProductImageList("Img.Prod.EMB.DPE.jpg");
            AddToProductImageList("Img.Prod.EMB.IE.jpg");
            AddToProductImageList("Img.Prod.EMB.IED.jpg");
            AddToProductImageList("Img.Prod.EMB.IPE.jpg");
            AddToProductImageList("Img.Prod.EMB.Stratos.jpg");
            AddToProductImageList("Img.Prod.Stratos.EXA.jpg");
            productImageFolder = GlobalHelper.GetApplicationDirectory() + @"DataIn\App\Img\LORROBEX\Products\";
            AddToProductImageList("Img.Prod.SC.Panel.jpg");

            // Restores the brand folder so later LoadProductImage(string) calls look there again;
            // this re-reads the registry.
            productImageFolder = GlobalHelper.GetBrandImageDirectory();

            return productImageList;
        }

        /// <summary>
        /// Adds the named image and its ".C.jpg" variant under their file names as keys; for
        /// Img.Prod.DLE.jpg it also tries Img.Prod.DLE.C.jpg. A missing file is only written to the
        /// console, so the list may hold fewer images than requested and no exception reaches the
        /// caller.
        /// </summary>
        private void AddToProductImageList(string imageName)
        {
            if (File.Exists(productImageFolder + imageName))
            {
                productImageList.Images.Add(imageName, Image.FromFile((productImageFolder + imageName).Replace('\\', Path.DirectorySeparatorChar)));
            }
            else
            {
                Console.WriteLine(@"IMAGE NOT FOUND : " + imageName);
            }
            string connectedImageName = imageName.Replace(".jpg", ".C.jpg");
            if (File.Exists(productImageFolder + connectedImageName))
            {
                productImageList.Images.Add(connectedImageName,
                    Image.FromFile((productImageFolder + connectedImageName).Replace('\\', Path.DirectorySeparatorChar)));
            }
            else
            {
                Console.WriteLine(@"IMAGE NOT FOUND : " + imageName);
            }
        }
    }
}
