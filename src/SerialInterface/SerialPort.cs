using System;
using System.ComponentModel;

namespace ServiceTool.SerialInterface
{
	/// <summary>
	/// Serial port that keeps its base stream from being finalized while the port is in use.
	/// For detailed functionality see the MSDN Documentation for SerialPort
	/// (System.IO.Ports.SerialPort).
	/// </summary>
	public class SerialPort : System.IO.Ports.SerialPort
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Open serial port
		/// </summary>
		public new void Open()
		{
			try
			{
				base.Open();
				// Keeps the finalizer of the base stream from closing the port while it is still
				// in use.
				GC.SuppressFinalize(this.BaseStream);
			}
			catch {}
		}

		public new void Dispose()
		{
			Dispose(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			try
			{
				// Finalization is re-enabled before disposal so the base stream is cleaned up
				// normally. Errors are ignored if the stream is missing.
				GC.ReRegisterForFinalize(this.BaseStream);
			}
			catch {}

			base.Dispose(disposing);
		}
	}
}
