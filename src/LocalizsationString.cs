/*
 * Provides a string array with one slot per language value, minus one.
 */
using System;
using System.Data.Odbc;
using Microsoft.Win32;


namespace ServiceTool
{
    public class LocalizsationString
    {
        private string section;
        public string[] text;

        public LocalizsationString()
        {
            // One fewer slot than Language1 has names; for example, four names give three slots.
            int array_Size =  Enum.GetNames(typeof(Language1)).Length-1;
            text  = new string[array_Size];
        }

    }
}
