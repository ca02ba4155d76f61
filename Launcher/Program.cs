/*
 * Starts the main form as a single instance on Windows CE. A named event, whose name is the
 * assembly's code base path, marks a running copy. If creating it reports ErrorAlreadyExists, this
 * copy finds the first copy's window and sends it a message instead of starting. An exception from
 * the form is shown in a message box before the application exits.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Cyladex.SmartGUI;

namespace Launcher
{
	internal static class Program
	{
		[MTAThread]
		private static void Main()
		{
			string codeBase = Assembly.GetExecutingAssembly().GetName().CodeBase;
			// CreateEvent returns a handle even when the event already exists. Only the last Win32
			// error, kept because the import sets SetLastError, tells the two cases apart.
			IntPtr eventHandle = NativeMethods.CreateEvent(IntPtr.Zero, false, false, codeBase);
			if (Marshal.GetLastWin32Error() != NativeMethods.ErrorAlreadyExists)
			{
				try
				{
					Application.Run(new frmMain());
				}
				catch (Exception ex)
				{
					bool confirmed = MessageBox.Show(ex.Message + TextCodec.DecodeBase64Unicode("WABlAGwANABvACAAQAAjACsAOAA4AA=="), TextCodec.DecodeBase64Unicode("QwByAGkAdABpAGMAYQBsACAARQByAHIAbwByAA=="), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.OK;
					if (confirmed)
					{
						NativeMethods.CloseHandle(eventHandle);
						eventHandle = IntPtr.Zero;
						Application.Exit();
					}
				}
			}
			else
			{
				// Looks for a window whose class name is a fixed prefix followed by the same code
				// base, so only a copy started from this same path matches. SendMessage then
				// delivers the message synchronously.
				IntPtr windowHandle = NativeMethods.FindWindow(TextCodec.DecodeBase64Unicode("IwBOAEUAVABDAEYAXwBBAEcATABfAFAAQQBSAEsAXwA=") + codeBase, string.Empty);
				if (windowHandle != IntPtr.Zero)
				{
					Microsoft.WindowsCE.Forms.Message message = Microsoft.WindowsCE.Forms.Message.Create(windowHandle, 32769, IntPtr.Zero, IntPtr.Zero);
					MessageWindow.SendMessage(ref message);
				}
			}
			// Runs on every path. This frees the handle held either by the running instance or by
			// the copy that only signalled.
			NativeMethods.CloseHandle(eventHandle);
		}

		internal static class NativeMethods
		{
			[DllImport("coredll.dll", EntryPoint = "CreateEvent", SetLastError = true)]
			internal static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

			[DllImport("coredll.dll", EntryPoint = "CloseHandle", SetLastError = true)]
			internal static extern bool CloseHandle(IntPtr handle);

			[DllImport("coredll.dll", EntryPoint = "FindWindow", SetLastError = true)]
			internal static extern IntPtr FindWindow(string className, string windowName);

			internal const int ErrorAlreadyExists = 183;
		}
	}
}
