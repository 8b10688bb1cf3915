/*
 * Stores and loads the pump settings record WSF in two formats. ReadFile and SaveFile use a fixed
 * positional layout with no header or field names, so both must list the same fields in the same
 * order and with the same widths, and a new field has to be added to both. SaveFile2 and ReadFile2
 * use BinaryFormatter serialization instead, with a binder that limits which type ReadFile2 will
 * rebuild. A file written by one pair cannot be read by the other.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ServiceTool.Properties;

namespace ServiceTool.Core
{
    public class ReadServiceFile
    {
        /// <summary>
        /// Reads 14 little-endian 16-bit values and 27 single bytes, 55 bytes in all, in the order
        /// below. A shorter file throws EndOfStreamException at the first field past the end, and
        /// bytes after the 55th are ignored. Encoding.Default matters only for character reads, and
        /// none are made here.
        /// </summary>
        public static WSF ReadFile(string FileName, string FilePath)
        {
            WSF wsfData = new WSF();
            BinaryReader br = new BinaryReader(File.Open(FileName, FileMode.Open), Encoding.Default);
            wsfData.FileVersion = br.ReadInt16();
            wsfData.KommunikataionType = br.ReadByte();
            wsfData.PumpType = br.ReadByte();
            wsfData.PumpFamily = br.ReadByte();
            wsfData.CanPumpType = br.ReadInt16();
            wsfData.ControlMode = br.ReadByte();
            wsfData.Setvalue = br.ReadInt16();
            wsfData.MinValue = br.ReadInt16();
            wsfData.MaxValue = br.ReadInt16();
            wsfData.PumpOnOff = br.ReadByte();
            wsfData.LocalRemote = br.ReadByte();
            wsfData.CANAddress = br.ReadByte();
            wsfData.DoublePumpOperation = br.ReadByte();
            wsfData.MemberPumpEnable = br.ReadByte();
            wsfData.SSM = br.ReadByte();
            wsfData.PumpSwapIntervall = br.ReadByte();
            wsfData.AutoNight = br.ReadByte();
            wsfData.Key = br.ReadByte();
            wsfData.FactoryReset = br.ReadByte();
            wsfData.DisplayOrientation = br.ReadByte();
            wsfData.SBM = br.ReadByte();
            wsfData.PumpKickIntervall = br.ReadByte();
            wsfData.PressureCorrection = br.ReadByte();
            wsfData.ErrorDetection = br.ReadByte();
            wsfData.ErrorOperationValue = br.ReadInt16();
            wsfData.AutoresetTime = br.ReadInt16();
            wsfData.Pmin = br.ReadInt16();
            wsfData.Pmax = br.ReadInt16();
            wsfData.Tmin = br.ReadByte();
            wsfData.Tmax = br.ReadByte();
            wsfData.IN1Value = br.ReadByte();
            wsfData.IN2Value = br.ReadByte();
            wsfData.PValue = br.ReadInt16();
            wsfData.IValue = br.ReadInt16();
            wsfData.DValue = br.ReadInt16();
            wsfData.IFModule = br.ReadByte();
            wsfData.PfTminValue = br.ReadInt16();
            wsfData.PfTmaxValue = br.ReadInt16();
            wsfData.IN1MaxValue = br.ReadByte();
            wsfData.SSMMode = br.ReadByte();
            wsfData.SBMMode = br.ReadByte();
            br.Close();

            return wsfData;
        }
        /// <summary>
        /// Writes the fields in the order ReadFile reads them; each Write overload follows the
        /// property's declared type, so a property wider than its matching ReadInt16 or ReadByte
        /// would shift every later field.
        /// </summary>
        public static void SaveFile(string FileName, string FilePath, WSF Data)
        {
            // Only the configured save directory is created; FileName is opened exactly as given
            // and need not lie inside it.
            if (!Directory.Exists(Settings.Default.SaveFilePath))
            {
                Directory.CreateDirectory(Settings.Default.SaveFilePath);
            }
            // FileMode.Create replaces any existing file of that name.
            BinaryWriter br = new BinaryWriter(File.Open(FileName, FileMode.Create), Encoding.Default);
            br.Write(Data.FileVersion);
            br.Write(Data.KommunikataionType);
            br.Write(Data.PumpType);
            br.Write(Data.PumpFamily);
            br.Write(Data.CanPumpType);
            br.Write(Data.ControlMode);
            br.Write(Data.Setvalue);
            br.Write(Data.MinValue);
            br.Write(Data.MaxValue);
            br.Write(Data.PumpOnOff);
            br.Write(Data.LocalRemote);
            br.Write(Data.CANAddress);
            br.Write(Data.DoublePumpOperation);
            br.Write(Data.MemberPumpEnable);
            br.Write(Data.SSM);
            br.Write(Data.PumpSwapIntervall);
            br.Write(Data.AutoNight);
            br.Write(Data.Key);
            br.Write(Data.FactoryReset);
            br.Write(Data.DisplayOrientation);
            br.Write(Data.SBM);
            br.Write(Data.PumpKickIntervall);
            br.Write(Data.PressureCorrection);
            br.Write(Data.ErrorDetection);
            br.Write(Data.ErrorOperationValue);
            br.Write(Data.AutoresetTime);
            br.Write(Data.Pmin);
            br.Write(Data.Pmax);
            br.Write(Data.Tmin);
            br.Write(Data.Tmax);
            br.Write(Data.IN1Value);
            br.Write(Data.IN2Value);
            br.Write(Data.PValue);
            br.Write(Data.IValue);
            br.Write(Data.DValue);
            br.Write(Data.IFModule);
            br.Write(Data.PfTminValue);
            br.Write(Data.PfTmaxValue);
            br.Write(Data.IN1MaxValue);
            br.Write(Data.SSMMode);
            br.Write(Data.SBMMode);
            br.Flush();
            br.Close();
        }

        /// <summary>
        /// Writes the whole object graph with BinaryFormatter, replacing any existing file;
        /// Serialize fails unless WSF is marked serializable.
        /// </summary>
        public static void SaveFile2(string FileName, string FilePath, WSF Data)
        {

            //Pfad zum Speichern der Serialisierten Klasse
            FileStream fs = new FileStream(FileName, FileMode.Create);
            BinaryFormatter binForm = new BinaryFormatter();
            binForm.Serialize(fs, Data);
            fs.Close();
            fs.Dispose();
        }

        public static WSF ReadFile2(string FileName, string FilePath)
        {
            WSF kd = null;

            FileStream fs = new FileStream(FileName, FileMode.Open);
            BinaryFormatter binForm = new BinaryFormatter();
            // The binder resolves the type names found in the stream; only WSF's full name maps to
            // a type, and the assembly name is not checked.
            binForm.Binder = new WsfBinder();
            kd = (WSF)binForm.Deserialize(fs);
            fs.Close();
            fs.Dispose();
            return kd;
        }

        private sealed class WsfBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(WSF).FullName)
                {
                    return typeof(WSF);
                }
                // Any other type name makes Deserialize throw instead of creating an instance of
                // that type.
                throw new SerializationException("Unexpected type in service file: " + typeName);
            }
        }
    }
}
