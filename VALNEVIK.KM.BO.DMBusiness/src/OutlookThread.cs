/*
 * As the Run step of a ThreadClass, starts the program named OUTLOOK.EXE in a normal window,
 * giving no path.
 */
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.Core;
using System;

namespace VALNEVIK.KM.BO.DMBusiness
{
    class OutlookThread : ThreadClass
    {
        override public void Run()
        {
            const string sCAPTION = "OutlookThread.Run";

            try
            {
                System.Diagnostics.ProcessStartInfo StartInfo = new System.Diagnostics.ProcessStartInfo();
                StartInfo.FileName = "OUTLOOK.EXE";
                StartInfo.ErrorDialog = true;
                StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // Disposing the Process object releases only its handle; the started program keeps
                // running.
                using (System.Diagnostics.Process _process = new System.Diagnostics.Process())
                {
                    _process.StartInfo = StartInfo;
                    _process.Start();
                }
            }
            catch (Exception Ex)
            {
                // A start failure is logged as a warning and not rethrown.
                ValnevikLog.Warn(string.Format("{0} Exception : {1}", sCAPTION, Ex.Message));
            }
        }
    }
}
