/*
 * Starts the configuration window under a named system mutex, so that only one instance runs at a
 * time.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RefRainConfig
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
            Mutex m = new Mutex(false, "6cRx5MUUJV4XJZZXsjxTXe9Nm8iHPSiD");
            // A zero timeout makes a second launch return at once without showing anything.
            if (!m.WaitOne(0, false)) return;

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmMain());
            }
            finally
            {
                // ReleaseMutex throws ApplicationException when this thread does not own the
                // mutex; the exception is swallowed so that shutdown completes.
                try
                {
                    m.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                }
            }
		}
	}
}
