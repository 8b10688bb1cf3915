/*
 * Starts the WinForms service tool. It hooks the UI-thread and app-domain exception handlers
 * before any form exists, then runs ServiceToolForm as the main window until that window closes.
 */
using System;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.UI.Forms;

namespace ServiceTool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.ThreadException += ApplicationThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new ServiceToolForm());
        }

        /// <summary>
        /// Handles exceptions that no handler caught; if ExceptionObject is not an Exception, null
        /// is passed to the logger.
        /// </summary>
        static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionLogger.ReportException(e.ExceptionObject as Exception);
            MessageBox.Show("Unhandled Exception");
        }

        /// <summary>
        /// Logs exceptions thrown on the UI thread and shows their message, and the message loop
        /// keeps running afterwards.
        /// </summary>
        private static void ApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ExceptionLogger.ReportException(e.Exception);
            MessageBox.Show(e.Exception.Message);
        }
    }
}
