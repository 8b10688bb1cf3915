/*
 * Reads and writes a WSF record as a fixed binary layout, with no field names or lengths stored in
 * the file. ReadFile and SaveFile must list the fields in the same order and with the same widths,
 * because the reader finds each field only by adding up the widths of the fields before it.
 * Inserting, removing or reordering a field in one method and not the other shifts every later
 * value.
 */
using System.Text;
using System.IO;

namespace ServiceTool.Core
{
    public class ServiceFileManager
    {
        /// <summary>
        /// Opens FileName, which must already exist, and reads 55 bytes: fourteen 16-bit integers
        /// and 27 single bytes, little-endian as BinaryReader reads them. A shorter file makes a
        /// read throw, and bytes after the last field are ignored. The UTF-8 encoding only affects
        /// string reads, and none are made here.
        /// </summary>
        public static WSF ReadFile(string FileName, string FilePath)
        {
            WSF retVal = new WSF();

            BinaryReader loBinaryReader = new BinaryReader(File.Open(FileName, FileMode.Open), Encoding.UTF8);

            retVal.FileVersion = loBinaryReader.ReadInt16();
            retVal.KommunikataionType = loBinaryReader.ReadByte();
            retVal.PumpType = loBinaryReader.ReadByte();
            retVal.PumpFamily = loBinaryReader.ReadByte();
            // Byte offsets so far: FileVersion takes bytes 0 and 1, and the three single-byte
            // fields take bytes 2 to 4. CanPumpType therefore takes bytes 5 and 6, ControlMode
            // byte 7, and Setvalue, MinValue and MaxValue bytes 8 to 13.
            retVal.CanPumpType = loBinaryReader.ReadInt16();  
            retVal.ControlMode = loBinaryReader.ReadByte();        
            retVal.Setvalue = loBinaryReader.ReadInt16();
            retVal.MinValue = loBinaryReader.ReadInt16();  
            retVal.MaxValue = loBinaryReader.ReadInt16();

            retVal.PumpOnOff = loBinaryReader.ReadByte();
            retVal.LocalRemote = loBinaryReader.ReadByte();
            retVal.CANAddress = loBinaryReader.ReadByte();
            retVal.DoublePumpOperation = loBinaryReader.ReadByte();

            retVal.MemberPumpEnable = loBinaryReader.ReadByte();
            retVal.SSM = loBinaryReader.ReadByte();
            retVal.PumpSwapIntervall = loBinaryReader.ReadByte();            
            retVal.AutoNight = loBinaryReader.ReadByte();

            retVal.Key = loBinaryReader.ReadByte();
			retVal.FactoryReset = loBinaryReader.ReadByte();  
            retVal.DisplayOrientation = loBinaryReader.ReadByte();                  
            retVal.SBM = loBinaryReader.ReadByte();

            retVal.PumpKickIntervall = loBinaryReader.ReadByte();          
            retVal.PressureCorrection = loBinaryReader.ReadByte();       
            retVal.ErrorDetection = loBinaryReader.ReadByte();   
            
            retVal.ErrorOperationValue = loBinaryReader.ReadInt16();          
            retVal.AutoresetTime = loBinaryReader.ReadInt16();          
            
			retVal.Pmin = loBinaryReader.ReadInt16();
            retVal.Pmax = loBinaryReader.ReadInt16();                        
            retVal.Tmin = loBinaryReader.ReadByte();
            retVal.Tmax = loBinaryReader.ReadByte();

            retVal.IN1Value = loBinaryReader.ReadByte(); 
            retVal.IN2Value = loBinaryReader.ReadByte();
            
			retVal.PValue = loBinaryReader.ReadInt16();
            retVal.IValue = loBinaryReader.ReadInt16();
            retVal.DValue = loBinaryReader.ReadInt16();         
            
			retVal.IFModule = loBinaryReader.ReadByte();     
            retVal.PfTminValue = loBinaryReader.ReadInt16();
            retVal.PfTmaxValue = loBinaryReader.ReadInt16();

            retVal.IN1MaxValue = loBinaryReader.ReadByte(); 

            retVal.SSMMode = loBinaryReader.ReadByte(); 
            retVal.SBMMode = loBinaryReader.ReadByte(); 

            loBinaryReader.Close();

            return retVal;
        }

        /// <summary>
        /// Creates the directory named by the SaveFilePath setting if it is missing, then opens
        /// FileName with FileMode.Create, which replaces any existing file. Each Write call picks
        /// its overload from the declared type of the WSF field. The written widths therefore match
        /// ReadFile only while every field read with ReadInt16 is a short and every field read with
        /// ReadByte is a byte; changing a field's type changes the file layout.
        /// </summary>
        public static void SaveFile(string FileName, string FilePath, WSF Data)
        {
            if (!Directory.Exists(Properties.Settings.Default.SaveFilePath))
            {
                Directory.CreateDirectory(Properties.Settings.Default.SaveFilePath);
            }

            BinaryWriter loBinaryWriter = new BinaryWriter(File.Open(FileName, FileMode.Create), Encoding.UTF8);

            loBinaryWriter.Write(Data.FileVersion);
            loBinaryWriter.Write(Data.KommunikataionType);
            loBinaryWriter.Write(Data.PumpType);
            loBinaryWriter.Write(Data.PumpFamily);     
			loBinaryWriter.Write(Data.CanPumpType);        
            loBinaryWriter.Write(Data.ControlMode);           
            loBinaryWriter.Write(Data.Setvalue);
            loBinaryWriter.Write(Data.MinValue);
            loBinaryWriter.Write(Data.MaxValue);

            loBinaryWriter.Write(Data.PumpOnOff);
            loBinaryWriter.Write(Data.LocalRemote);
            loBinaryWriter.Write(Data.CANAddress);
            loBinaryWriter.Write(Data.DoublePumpOperation);   
         
            loBinaryWriter.Write(Data.MemberPumpEnable);   
            loBinaryWriter.Write(Data.SSM);
            loBinaryWriter.Write(Data.PumpSwapIntervall);
            loBinaryWriter.Write(Data.AutoNight);

            loBinaryWriter.Write(Data.Key);
            loBinaryWriter.Write(Data.FactoryReset);
            loBinaryWriter.Write(Data.DisplayOrientation);        
            loBinaryWriter.Write(Data.SBM);

            loBinaryWriter.Write(Data.PumpKickIntervall);
            loBinaryWriter.Write(Data.PressureCorrection);
            loBinaryWriter.Write(Data.ErrorDetection);

            loBinaryWriter.Write(Data.ErrorOperationValue);
            loBinaryWriter.Write(Data.AutoresetTime);

            loBinaryWriter.Write(Data.Pmin);
            loBinaryWriter.Write(Data.Pmax);     
            loBinaryWriter.Write(Data.Tmin);
            loBinaryWriter.Write(Data.Tmax);

            loBinaryWriter.Write(Data.IN1Value);
            loBinaryWriter.Write(Data.IN2Value);
            
            loBinaryWriter.Write(Data.PValue);
            loBinaryWriter.Write(Data.IValue);
            loBinaryWriter.Write(Data.DValue);

            loBinaryWriter.Write(Data.IFModule); 
            loBinaryWriter.Write(Data.PfTminValue);
            loBinaryWriter.Write(Data.PfTmaxValue);

            loBinaryWriter.Write(Data.IN1MaxValue);
            loBinaryWriter.Write(Data.SSMMode);
            loBinaryWriter.Write(Data.SBMMode);

            loBinaryWriter.Flush();
            loBinaryWriter.Close();
        }
    }
}
