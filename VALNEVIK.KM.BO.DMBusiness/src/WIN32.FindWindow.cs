/*
 * Declares the user32 FindWindow function for looking up a top-level window handle by class and
 * title.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNEVIK.KM.BO.DMBusiness
{
    public static partial class WIN32
    {
        #region Public Methods and Operators

        [DllImport("user32", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        #endregion
    }
}
