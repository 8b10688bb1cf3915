/*
 * Appends a hex dump of a byte buffer to logfiles\1.log under Globals.ApplicationPath, but only
 * when Globals.InfraRedDeveloperRight is set; every error in writing is caught and dropped.
 */
using System;
using System.IO;

namespace ServiceTool.Core
{
    public class LorrobexLog
    {
        /**
         *Schreibt die ersten count Bytes eines Byte Arrays
         *als Hex-Zeile in das Logfile
         */
        public static void WriteDataToLog(byte[] buffer, int offset, int count, bool newline)
        {            
            string Log_Path = Globals.ApplicationPath + @"\logfiles";

            if (Globals.InfraRedDeveloperRight)
            {
                try
                {
                    if (!Directory.Exists(Log_Path))                                            
                        Directory.CreateDirectory(Log_Path);

                    StreamWriter sw = new StreamWriter(Log_Path + @"\1.log", true);
                    string s = "";

                    // Bytes 0 to count-1 are written as two hex digits each; with newline false
                    // the line ends with the time of day and milliseconds.
                    for (int i = 0; i < count; i++)
                        s += buffer[i].ToString("X2") + " ";
                    
                    if(newline)                    
                        s += "\r";                    
                    else
                        s = s + " - " + System.DateTime.Now.ToLongTimeString() + ":" + System.DateTime.Now.Millisecond.ToString();
                    
                    sw.WriteLine(s);
                    sw.Close();
                }
                catch
                {
                }
            }            
        }
    }
}
