using System;

namespace InailHost
{
    /// <summary>
    /// The host program's part: it defines the log4net repository that the plug-in's form logs to
    /// (the SQLite provider is registered in App.config), creates the COM class, sets its options
    /// and starts it. Usage: InailHost.exe user password patient_id
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: InailHost.exe user password patient_id");
                return 2;
            }
            log4net.LogManager.CreateRepository("AutomaticLoginHtml");
            Inail.InailCom inail = new Inail.InailCom();
            inail.Log = true;
            inail.Debug = false;
            inail.LogDir = Environment.CurrentDirectory;
            inail.Start(args[0], args[1], args[2]);
            return 0;
        }
    }
}
