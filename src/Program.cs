/*
 * Runs the app as a single instance. A named mutex marks the running copy; a second launch that
 * cannot take it returns at once, and otherwise Mainform runs the message loop.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace test
{
    static class Program
    {
        static Mutex m_Mutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                m_Mutex = new Mutex(true, "Bubblesatthedesktop");
                // An abandoned mutex makes WaitOne throw, which lands in the catch below.
                if (m_Mutex.WaitOne(0, false))
                {

                    Application.Run(new Mainform());
                }
                else
                {
                    return;
                }
            }

            catch (Exception ms)
            {
                MessageBox.Show(ms.Message);
                return;
            }
        }
    }
}
