/*
 * Starts the updater window with two arguments, taken from the command line or, when none are
 * given, from Updater.GetArguments using the URL from UpdaterHelper. Before the form runs, it
 * limits TLS versions and routes UI-thread exceptions to a message box, while other unhandled
 * exceptions show a generic error and end the process with exit code -1.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Melvidor.SolviTecUpdater
{

    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Replaces the process-wide protocol set rather than adding to it, so any later HTTPS
            // requests use only TLS 1.1 or 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // A null result from GetArguments, or exactly one command-line argument, exits without
            // showing a window.
            if ( args.Length == 0 )
            {
                var helper = Melvidor.Updater.UpdaterHelper.GetSolvitecUpdateUrl();
                var updater = new Updater();
                args = updater.GetArguments(helper);
                if ( args == null )
                    return;
            }
            else
            if ( args.Length < 2 )
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += Application_ThreadException;
            // Set the unhandled exception mode to force all Windows Forms errors to go through our handler.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.Run(new MainForm(args[0], args[1]));
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "Unhandled Thread Exception");
        }

        private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            MessageBox.Show("An error occured", "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Environment.Exit(-1);
        }
    }
}
