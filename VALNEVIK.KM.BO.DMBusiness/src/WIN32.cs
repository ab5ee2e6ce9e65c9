using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness
{
	/// <summary>
	/// Holds the native user32 calls used by this layer.
	/// </summary>
	public partial class WIN32
	{	

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern IntPtr GetForegroundWindow();
		
	}

	//Since the object that acts as the owner for a dialog box must implement IWin32Window
	//we need to provide this. This basically returns a pointer to the
	//window that was active when the object was created. This object is used in the
	//call to Dialog methods.
	public class ForegroundWindow : System.Windows.Forms.IWin32Window
	{
		/// <summary>
		/// The handle is taken once, here, so it names whichever window was in front when this
		/// object was built, not when the dialog opens.
		/// </summary>
		public ForegroundWindow()
		{
			m_hWnd = WIN32.GetForegroundWindow();
		}

		public IntPtr Handle
		{
			get
			{
				return m_hWnd;
			}
		}

		private IntPtr m_hWnd = IntPtr.Zero;
	}

}
