/*
 * Loads the product mapping file once, when Instance is first read, into a list of ProductPattern
 * entries. It then answers lookups that turn a pump id string into an image file name. Each lookup
 * walks the whole list and keeps the matching entry with the longest pattern, testing matches with
 * IsMatch, which uses '*' as a wildcard. If nothing matches, the result is an empty string.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

namespace ServiceTool.Core
{
    public class ProductPatternCatalog
    {
        private static ProductPatternCatalog catalogSingleton;

        private List<ProductPattern> productList = new List<ProductPattern>();
        private String productListFileName = "type_mapping.csv";

        private ProductPatternCatalog()
        {
            LoadProducts();
        }

        public static ProductPatternCatalog Instance
        {
            get
            {
                // The constructor loads the file. If the file is missing, the
                // FileNotFoundException escapes, catalogSingleton stays null, and the next access
                // tries again.
                if (catalogSingleton == null)
                {
                    catalogSingleton = new ProductPatternCatalog();
                }
                return catalogSingleton;
            }
        }

        private void LoadProducts()
        {
            // Joins the two strings directly, so the localization directory must already end with
            // a path separator.
            String loc = Core.GlobalHelper.GetLocalizationDirectory() + productListFileName;
            if (!System.IO.File.Exists(loc))
            {
                throw new System.IO.FileNotFoundException(loc + " not found!");
            }
            StreamReader textReader = new StreamReader(loc, Encoding.UTF8);
            String line;
            while ((line = textReader.ReadLine()) != null)
            {
                //don't read comment lines
                if (line.StartsWith(";")) continue; 

                // ";" has no special meaning in a regular expression, so this splits exactly like
                // string.Split on ';'.
                String[] splitLine = Regex.Split(line, ";");
                // A line needs at least 7 fields to be used, although only fields 0 to 5 are read;
                // shorter lines are reported and skipped.
                if (splitLine.Length <= 6)
                {
                    Console.WriteLine("BAD FORMAT");
                    Console.WriteLine(splitLine);
                    continue;
                }
                else
                {
                    try
                    {
                        ProductPattern product = new ProductPattern();
                        product.ImageFile = splitLine[0];
                        product.IrSlowId = splitLine[2];
                        if(splitLine[3].Equals("NaN", StringComparison.InvariantCultureIgnoreCase)) {
                            product.Brand = -1;
                        }
                        else {
                            // Every "0x0" substring is removed and the rest is parsed as decimal.
                            // "0x05" becomes 5 and "0x012" becomes 12, while "0x1A" throws and the
                            // line is dropped.
                            product.Brand = Convert.ToInt32(splitLine[3].Replace("0x0", ""));
                        }
                        product.IrFastId = splitLine[4];
                        product.Family = splitLine[5];
                        
                        productList.Add(product);
                    }
                    catch (Exception e)
                    {
                        // A parse failure drops only the current line; loading goes on with the
                        // next one.
                        Console.WriteLine("BAD FORMAT : " + e.Message);
                    }
                }
            }   
        }

        /// <summary>
        /// Considers only entries whose Brand equals brand, and ranks matches by IrFastId length.
        /// Because the test is strict '&gt;', a tie keeps the earlier line in the file. An empty
        /// pattern has length 0, so it can never win.
        /// </summary>
        public String GetProductImageWithBrandId(int brand, String idString) 
        {
            int matchLength = 0;
            String image = String.Empty;

            productList.ForEach(
                delegate(ProductPattern pattern)
                {
                    if (pattern.Brand.Equals(brand))
                    {
                        if (IsMatch(pattern.IrFastId, idString) && pattern.IrFastId.Length > matchLength)
                        {
                            matchLength = pattern.IrFastId.Length;
                            image = pattern.ImageFile;
                        }
                    }
                }
            );

            return image;
        }

        /// <summary>
        /// Splits the pattern on '*' and requires every non-empty piece to appear somewhere in
        /// idString, ignoring case. Order is not checked, so "ab*cd" matches "cdxab". A pattern
        /// that is empty or made only of '*' matches any id.
        /// </summary>
        private bool IsMatch(String pattern, String idString) 
        {
            //check if the idString contains every part of the pattern string
            //the pattern string must be dividend with '*'
            bool isMatch = true;

            string[] patternArray = pattern.Split('*');
            for (int i = 0; i < patternArray.Length; i++)
            {
                if (!patternArray[i].Equals(String.Empty))
                {
                    if (!idString.ToLowerInvariant().Contains(patternArray[i].ToLowerInvariant()))
                    {
                        isMatch = false;
                    }
                }
            }

            return isMatch;
        }

        /// <summary>
        /// Matches on IrFastId, with no brand filter, but ranks the matches by IrSlowId length. The
        /// longest IrSlowId among matching entries wins, and the first one wins a tie.
        /// </summary>
        public String GetProductImageWithIdString(String idString) 
        {
            int matchLength = 0;
            String image = String.Empty;

            productList.ForEach(
                delegate(ProductPattern pattern)
                {
                    if (IsMatch(pattern.IrFastId, idString))
                    {
                        if (pattern.IrSlowId.Length > matchLength)
                        {
                            matchLength = pattern.IrSlowId.Length;
                            image = pattern.ImageFile;
                        }
                    }
                }
            );

            return image;
        }   
    }
}
