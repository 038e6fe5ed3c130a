/*
 * Starts the application. It exits early when another instance already holds the named mutex,
 * reads the optional -lang and -ver arguments, makes the process DPI-aware and then runs the
 * splash form's message loop.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    static class Program
    {
        public static string Version { get; private set; }
        public static string Language { get; private set; }

        [STAThread]
        static void Main()
        {
            // Runs first, so a second instance exits with code 1 before any window is created.
            CheckProgramUnique();
            ParseCmdLines(Environment.GetCommandLineArgs());

            // Runs before any form is created, so windows are sized with the real DPI; the first
            // use of DpiHelper also runs its static constructor.
            DpiHelper.SetDpiAware();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SplashForm());
        }

        static void CheckProgramUnique()
        {
            try
            {
                if (!SingleInstance.CreateMutex())
                {
                    Environment.Exit(1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each flag consumes the argument after it, so "-lang Japanese -ver X" sets Language to
        /// Japanese and Version to X. The program path at index 0, unknown arguments and a trailing
        /// flag with no value are skipped, and a repeated flag keeps its last value.
        /// </summary>
        static void ParseCmdLines(string[] args)
        {
            int argIndex = 0;
            while (argIndex < args.Length)
            {
                string arg = args[argIndex];
                if (arg == "-lang")
                {
                    ++argIndex;
                    if (argIndex < args.Length)
                    {
                        Language = args[argIndex++];
                        continue;
                    }
                }
                else if (arg == "-ver")
                {
                    ++argIndex;
                    if (argIndex < args.Length)
                    {
                        Version = args[argIndex++];
                        continue;
                    }
                }
                ++argIndex;
            }
        }

    }

    public static class SingleInstance
    {
        /// <summary>
        /// Kept in a static field so the mutex stays referenced, and held, until the process ends
        /// or ReleaseMutex closes it.
        /// </summary>
        private static System.Threading.Mutex mutex;

        public static bool CreateMutex()
        {
            bool ret = false;
            try
            {
                // The out value is true only when this call created the mutex, so an existing
                // mutex, or an exception, makes CreateMutex return false.
                mutex = new System.Threading.Mutex(true, System.Reflection.Assembly.GetEntryAssembly().FullName, out ret);
            }
            catch
            {
            }

            return ret;
        }

        public static void ReleaseMutex()
        {
            try
            {
                if (mutex != null)
                {
                    mutex.Close();
                }
            }
            catch
            {
            }
        }
    }
}
