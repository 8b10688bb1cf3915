/*
 * Writes a diagnostic report for an exception to a log file, then tells the user in a message box
 * whether the report was saved. ReportException gathers the product name, versions, runtime, local
 * time, operating-system data and an optional context, then adds the exception chain from
 * ExceptionToString. AppendToFile first writes it to a .log file beside the executable and, if
 * that throws, to one in the user's Personal folder. OSName classifies Environment.OSVersion
 * through OSVersion for the report. OSServicePack asks GetVersionEx through P/Invoke except on
 * Unix.
 */
using System;

namespace ServiceTool.Core
{
	/// <summary>
	/// 	Dumps the System-Info and/or the Exception face to a File.
	/// </summary>
	internal class ExceptionLogger
	{
		/// <summary>
		/// This Mehtod Dumps a SystemInfo into a File, in case of a Error or an Exception.
		/// </summary>
		/// <param name="ex">Exception, which should also be dumped into the File. If no Exceptions is wanted then this should be null.</param>
		public static void ReportException(Exception ex)
		{
			// Passes an empty context, which the length check in the main overload treats like no
			// context at all.
			ReportException(ex, "");
		}
		
		/// <summary>
		/// Erstellt einen Fehlerbericht in eine Datei für Debug-Zwecke.
		/// </summary>
		public static void ReportException(Exception ex, string context)
		{
			string errorData = System.Windows.Forms.Application.ProductName + " error report\n";
			errorData = errorData + "Programme version: " + System.Windows.Forms.Application.ProductVersion + "\n";
			errorData = errorData + ".NET runtime version: " + System.Reflection.Assembly.GetEntryAssembly().ImageRuntimeVersion + "\n";
			// Local time in year-month-day order followed by the UTC offset from the zzz
			// specifier, such as +02:00.
			errorData = errorData + "Time: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss zzz") + "\n";
			errorData = errorData + "OS: " + OSName + " Build " + OSBuild + " " + OSServicePack + "\n";
			// A null or empty context leaves out both this Context line and the Kontext line in
			// the user message below.
			if (context != null && context.Length > 0)
			{
				errorData = errorData + "Context: " + context + "\n";
			}
			errorData += ExceptionToString(ex);
			errorData += "\n";

			bool saveResult = false;
			string filename = "";

			try
			{
				// The first target is the executable's folder, so for App.exe in folder D the file
				// is D\App.log. Any exception here, including one rethrown by AppendToFile after
				// its retries, moves on to the fallback.
				filename = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".log";
				AppendToFile(filename, errorData);
				saveResult = true;
			}
			catch
			{
				try
				{
					// The fallback keeps the same file name in the folder returned for
					// SpecialFolder.Personal. If this also throws, the failure is swallowed and
					// saveResult stays false.
					filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".log";
					AppendToFile(filename, errorData);
							saveResult = true;
				}
				catch
				{
				}
			}

			// The message is built after the save attempt so it can name the file or report that
			// saving failed. It shows only ex.Message, not the stack trace.
			string message = "Es ist ein Fehler aufgetreten, die Anwendung kann möglicherweise nicht korrekt fortgesetzt werden.\n\n";
			if (context != null && context.Length > 0)
			{
				message = message + "Kontext: " + context + "\n";
			}
			message += "Fehlermeldung:\n";
			if (ex != null)
			{
				message = message + ex.Message + "\n\n";
			}
			else
			{
				message += "null\n\n";
			}
			if (saveResult)
			{
				message = message + "Ein ausführlicher Fehlerbericht wurde in der Datei " + filename + " gespeichert.\n\n";
			}
			else
			{
				message += "Beim Speichern eines ausführlichen Fehlerberichts ist ein Fehler aufgetreten.\n\n";
			}
			message += "Falls das Problem weiterhin bestehen sollte, wenden Sie sich bitte an den Programmentwickler.";
			// Blocks the calling thread until the user closes the box.
			System.Windows.Forms.MessageBox.Show(message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

		}

		/// <summary>
		/// Renders the exception and then each InnerException in turn through recursion, with a
		/// marker line between levels. A null argument renders as "null\n", and the recursion is
		/// only entered for a non-null inner exception.
		/// </summary>
		private static string ExceptionToString(Exception ex)
		{
			if (ex == null)
			{
				return "null\n";
			}

			string message = "";
			message = message + "Exception: " + ex.GetType().ToString() + "\n";
			message = message + "Message: " + ex.Message + "\n";
			message = message + "Stack:\n" + ex.StackTrace + "\n";
			// ExternalException and its subclasses carry an ErrorCode, which is added as a signed
			// decimal number.
			if (ex is System.Runtime.InteropServices.ExternalException)
			{
				message = message + "ErrorCode: " + (ex as System.Runtime.InteropServices.ExternalException).ErrorCode.ToString() + "\n";
			}
			if (ex.InnerException != null)
			{
				message += "--- InnerException: ---\n";
				message += ExceptionToString(ex.InnerException);
			}
			return message;
		}

		private static void AppendToFile(string filename, string content)
		{
			// Allows up to five attempts, and the method sleeps 100 ms after every failure,
			// including the last. A path that keeps failing therefore waits about half a second
			// before the last exception is thrown to the caller.
			int tryCount = 5;
			Exception ex2 = null;
			// Line endings are normalised: each "\r" is dropped and each "\n" becomes
			// Environment.NewLine, so "\r\n" and "\n" both end up as one platform line break.
			content = content.Replace("\r", "").Replace("\n", System.Environment.NewLine);
			while (tryCount > 0)
			{
				try
				{
					// Opens the file for appending as UTF-8, so repeated reports build up in the
					// same file.
					System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, true, System.Text.Encoding.UTF8);
					sw.Write(content);
					sw.Close();
					return;
				}
				catch (Exception ex)
				{
					ex2 = ex;
				}
				tryCount = tryCount - 1;
				System.Threading.Thread.Sleep(100);
			}
			if (ex2 != null)
			{
				throw ex2;
			}
		}

		#region # Prüffunktionen für Systeminformationen
		/// <summary>
		/// The Win32 GetVersionEx function fills the structure passed by reference, and
		/// OSServicePack is its only caller here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.Dll")]
		public static extern short GetVersionEx(ref OSVERSIONINFO o);

		/// <summary>
		/// Field order and the 128-character inline buffer for szCSDVersion follow the Win32 layout
		/// so the marshaller can copy it. dwOSVersionInfoSize must hold the structure size before
		/// the call.
		/// </summary>
		public struct OSVERSIONINFO
		{
			public int dwOSVersionInfoSize;
			public int dwMajorVersion;
			public int dwMinorVersion;
			public int dwBuildNumber;
			public int dwPlatformId;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=128)]
			public string szCSDVersion;
		}

		public enum OSVersionEnum
		{
			Unknown = 0,
			Win95 = 1,
			Win98 = 2,
			WinME = 3,
			WinNT4 = 4,
			Win2000 = 5,
			WinXP = 6,
			Win2003 = 7,
			WinVista = 8,
			WinSeven = 9
		}

		/// <summary>
		/// Classifies by platform and by major and minor version. Win32NT 6.1 gives WinSeven, while
		/// any NT version past 6.1, such as 6.2 or 10.0, falls through to Unknown, as does every
		/// non-Windows platform.
		/// </summary>
		public static OSVersionEnum OSVersion
		{
			get
			{
				OperatingSystem os = Environment.OSVersion;
				// On the Win32Windows platform the minor number separates the three cases: 0, 1 to
				// 89, and 90 or more.
				if (os.Platform == PlatformID.Win32Windows && os.Version.Major >= 4 && os.Version.Minor == 0)
				{
					return OSVersionEnum.Win95;
				}
				else if (os.Platform == PlatformID.Win32Windows && os.Version.Major >= 4 && os.Version.Minor > 0 && os.Version.Minor < 90)
				{
					return OSVersionEnum.Win98;
				}
				else if (os.Platform == PlatformID.Win32Windows && os.Version.Major >= 4 && os.Version.Minor >= 90)
				{
					return OSVersionEnum.WinME;
				}
				else if (os.Platform == PlatformID.Win32NT && os.Version.Major <= 4)
				{
					// Any NT major version of 4 or lower lands here.
					return OSVersionEnum.WinNT4;
				}
				else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 0)
				{
					return OSVersionEnum.Win2000;
				}
				else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1)
				{
					return OSVersionEnum.WinXP;
				}
				else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 2)
				{
					return OSVersionEnum.Win2003;
				}
				else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 0)
				{
					return OSVersionEnum.WinVista;
				}
				else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 1)
				{
					return OSVersionEnum.WinSeven;
				}
				else
				{
					return OSVersionEnum.Unknown;
				}
			}
		}

		public static bool Is64Bit
		{
			get
			{
				// Reflects the pointer size of the running process, so a 32-bit process on a
				// 64-bit system reports false.
				return IntPtr.Size == 8;
			}
		}

		public static string OSName
		{
			get
			{
				// Unknown maps to an empty name, which leaves the report line as "OS:  Build" with
				// a double space.
				switch (OSVersion)
				{
					case OSVersionEnum.Win95:
						return "Windows 95";
					case OSVersionEnum.Win98:
						return "Windows 98";
					case OSVersionEnum.WinME:
						return "Windows ME";
					case OSVersionEnum.WinNT4:
						return "Windows NT 4";
					case OSVersionEnum.Win2000:
						return "Windows 2000";
					case OSVersionEnum.WinXP:
						return "Windows XP" + (Is64Bit ? " x64" : "");
					case OSVersionEnum.Win2003:
						return "Windows Server 2003" + (Is64Bit ? " x64" : "");
					case OSVersionEnum.WinVista:
						return "Windows Vista" + (Is64Bit ? " x64" : "");
					case OSVersionEnum.WinSeven:
						return "Windows 7" + (Is64Bit ? " x64" : "");
					default:
						return "";
				}
			}
		}

		public static string OSBuild
		{
			get
			{
				return Environment.OSVersion.Version.Build.ToString();
			}
		}

		public static string OSServicePack
		{
			get
			{
				// On Unix the framework's value is returned and the Windows API is never called.
				if (Environment.OSVersion.Platform == PlatformID.Unix) return Environment.OSVersion.ServicePack;
				OSVERSIONINFO os = new OSVERSIONINFO();
				// Sets the size field first, as GetVersionEx requires, then returns szCSDVersion
				// as the call filled it.
				os.dwOSVersionInfoSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(OSVERSIONINFO));
				GetVersionEx(ref os);
				return os.szCSDVersion;
			}
		}
		#endregion
	}
}
