/*
 * Declares the user32 and gdi32 calls, the RECT layout and two constants used to place, measure
 * and repaint windows. RECT is sequential so that it matches the native four-int structure filled
 * by reference through GetRgnBox and GetWindowRect.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoSkins
{
	/// <summary>
	/// The Windows API functions and types that SkinForm uses beside its own imports.
	/// </summary>
	public class Win32
	{
		public const int HWND_TOPMOST = -1;
		/// <summary>
		/// Matches InvalidateRect's int bErase parameter, which takes an int rather than a bool.
		/// </summary>
		public const int TRUE = 1;

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int left, top, right, bottom;
		}

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("gdi32.dll")]
		public static extern int GetRgnBox(IntPtr hrgn, ref RECT lprc);
		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);
		[DllImport("user32.dll")]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		[DllImport("user32.dll")]
		public static extern bool InvalidateRect(IntPtr hWnd, IntPtr lpRect, int bErase);
		[DllImport("user32.dll")]
		public static extern bool UpdateWindow(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);
	}
}
