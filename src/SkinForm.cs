/*
 * Runs a borderless, always-on-top window whose outline comes from binary region files and whose
 * face is an HTML skin shown in a WebBrowser, with VLC video drawn into a picture box clipped to a
 * second region. The skin page controls the form by navigating to colon-separated URLs, which the
 * Navigating handler cancels and maps to actions such as drag, switch skin, play, stop, hide,
 * close and pick a file. Playback and file picking go through PlayerTask objects, and a completed
 * File task opens the file dialog. Load must create the VLC object before the first _LoadSkin,
 * because _LoadSkin calls into it straight away.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

#endregion

namespace VideoSkins
{
	public class SkinForm : Form
	{
		/// <summary>
		/// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a mouse press as a press on
		/// the title bar, which lets the borderless window be dragged.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;

		#region Imported Dlls and Functions

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		[DllImport("user32.dll")]
		public static extern int SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);
		[DllImport("user32", CharSet = CharSet.Auto)]
		private static extern bool SystemParametersInfo(
			int uAction,
			int uParam,
			bool lpvParam,
			int fuWinIni);
		/// <summary>
		/// FlushMemory calls this with -1 for both sizes, which asks Windows to trim the process
		/// working set.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern bool SetProcessWorkingSetSize(IntPtr hProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);
		/// <summary>
		/// Builds a GDI region from raw RGNDATA bytes read from a .rgn file; the first argument is
		/// passed as 0, meaning no transform.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr ExtCreateRegion(int lpXform, int nCount, byte[] lpRgnData);
		[DllImport("user32.dll")]
		internal static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

		#endregion

		#region Constructors

		/// <summary>
		/// These are static but are set by the constructor, so each new form overwrites them with
		/// the same install-relative paths.
		/// </summary>
		static string vlcInstallDirectory;
		static string skinsDirectory;
		VLC vlc;
		AsynTask _playerTask;

		public SkinForm()
		{
			InitializeComponent();

			// CodeBase is a file URI; Uri.LocalPath turns it into a normal path, so skins and
			// media are looked up next to the executable.
			vlcInstallDirectory = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
			skinsDirectory      = vlcInstallDirectory + "\\skins";

			_defaultFile = vlcInstallDirectory + "\\media\\fish.mpg";
			_fileName = _defaultFile;

			Command.Commands.Add(new Command(this, "commandLoadSkin"));
			Command.Commands.Add(new Command(this, "commandCallMethodFromSkin"));
			Command.Commands.Add(new Command(this, "commandAnimatedBar"));
			Command.Commands.Add(new Command(this, "commandStoned"));
			Command.Commands.Add(new Command(this, "commandAppleMac"));
			Command.Commands.Add(new Command(this, "commandStarGate"));
			Command.Commands.Add(new Command(this, "commandCargoDoor"));
			Command.Commands.Add(new Command(this, "commandExit"));
			Command.Commands.Add(new Command(this, "commandFileClicked"));
			// Command states are refreshed every time the message loop goes idle.
			Application.Idle += delegate { IdleUpdate(); };

			// Make it possible to call .NET methods from the script (html javascript)
			skinBrowser.ObjectForScripting = new WindowExternal();
			// Parks the video box fully off the form, using its own size as a negative offset, so
			// no video area shows until a skin supplies a video region.
			pictureBox1.Location = new Point( -pictureBox1.Width, -pictureBox1.Height );
		}

		#endregion

		#region LoadSkin function

		/// <summary>
		/// Needs vlc to be set already. Queues a quit target, then stops repeatedly until VLC
		/// reports it is not playing, polling at most 500 times 500 ms apart, so the calling thread
		/// waits at most about 250 seconds. The window is then reshaped and the HTML skin is
		/// loaded.
		/// </summary>
		private void _LoadSkin(string skinFile, string skinRgn, string videoRgn)
		{
			vlc.playlistClear();
			vlc.addTarget( "vlc:quit" );
			vlc.play();
			int i = 0;

			while( vlc.playing && i < 500 )
			{
				vlc.stop();
				System.Threading.Thread.Sleep( 500 );
				++i;
			}

			// Move the form out of view before changing its shape and size
			// to avoid seing the resizing process
			Win32.SetWindowPos(Handle, (IntPtr)Win32.HWND_TOPMOST, -1000, -1000, Width, Height, 81u);

			// Open region's file, read it's data and
			// make the main form and the picture box appear at the specified shape
			byte []regionData = null;
			// r is reused. The box from the skin region is overwritten when a video region exists,
			// and only the video region's box sizes the picture box.
			Win32.RECT r = new Win32.RECT();

			// The skin region file is required; FileMode.Open throws if it is missing, and the
			// exception leaves _LoadSkin before the form is moved back into view.
			using (FileStream f = new FileStream(skinsDirectory + "\\" + skinRgn, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				BinaryReader br = new BinaryReader(f);
				regionData = br.ReadBytes((int)f.Length);
				var hrgn = ExtCreateRegion(0, regionData.Length, regionData);
				Win32.GetRgnBox(hrgn, ref r);
				SetWindowRgn(Handle, hrgn, true);
			}

			// The video region is optional. An empty name, as the greeting skin passes, gives the
			// skins directory path, which is not a file, so Exists is false and the picture box
			// keeps its previous place and shape.
			FileInfo info = new FileInfo( skinsDirectory + "\\" + videoRgn );
			if( info.Exists )
			{
				using( FileStream f = new FileStream( skinsDirectory + "\\" + videoRgn, FileMode.Open, FileAccess.Read, FileShare.Read ) )
				{
					BinaryReader br = new BinaryReader( f );
					regionData = br.ReadBytes( (int)f.Length );
					var hrgn = ExtCreateRegion( 0, regionData.Length, regionData );
					Win32.GetRgnBox( hrgn, ref r );
					pictureBox1.Location = new Point( 0, 0 );
					// The size runs from the origin to the region's right and bottom edges. For
					// example, a region box of (40,30)-(360,270) gives a 360x270 box, and the
					// region then clips it to the video shape.
					pictureBox1.Size = new Size( r.right, r.bottom );
					SetWindowRgn( pictureBox1.Handle, hrgn, true );
				}
			}

			// Navigation to the html skin will set the form resume its default size
			// so call navigate first
			skinBrowser.Navigate(skinsDirectory + "\\" + skinFile);

			// Move the form back into view
			Win32.SetWindowPos(Handle, (IntPtr)Win32.HWND_TOPMOST, 300, 100, Width, Height, 81u);

		}

		#endregion

		public void IdleUpdate()
		{
			Command.UpdateCommands();
		}

		#region Commands

		private void OnCommandLoadSkin(object sender, System.EventArgs e)
		{
			StopVLC();
			_LoadSkin( "door\\door.htm", "door\\door.rgn", "door\\doorv.rgn");
		}

		/// <summary>
		/// The loaded page must define a script function named InvokeMethod; any failure is shown
		/// to the user in a message box.
		/// </summary>
		private void OnCommandCallMethodFromSkin(object sender, System.EventArgs e)
		{
			// Call a method from the skin
			try
			{
				skinBrowser.Document.InvokeScript("InvokeMethod", new object[] { "Wow, impressive !" });
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void OnCommandAnimatedBar(object sender, System.EventArgs e)
		{
			StopVLC();
			_LoadSkin( "greeting\\greeting.htm", "greeting\\greeting.rgn", "");
		}

		private void OnCommandAppleMac(object sender, System.EventArgs e)
		{
			_LoadSkin( "applemac\\applemac.htm", "applemac\\applemac.rgn", "applemac\\applemacv.rgn");
		}

		private void OnCommandStoned(object sender, System.EventArgs e)
		{
			StopVLC();
			_LoadSkin( "stone\\stone.htm", "stone\\stone.rgn", "stone\\stonev.rgn");
		}
		private void OnCommandStarGate(object sender, System.EventArgs e)
		{
			StopVLC();
			_LoadSkin("stargate\\stargate.htm", "stargate\\stargate.rgn", "stargate\\stargatev.rgn");
		}

		private void OnCommandCargoDoor(object sender, System.EventArgs e)
		{
			StopVLC();
			_LoadSkin("door\\door.htm", "door\\door.rgn", "door\\doorv.rgn");
		}
		
		private void OnCommandExit(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region Methods invoked from the skin

		/// <summary>
		///     Check for flags in the Url and process it accordingly.
		///     The regular destination Url is 'skin:CLOSE'.
		/// </summary>
		private void skinBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			string site   = string.Empty;
			string action = string.Empty;
			string param1 = string.Empty;

			// Action names are compared in upper case, but param1 is cut from the original string
			// so skin folder names keep their case. For example, "skin:SKIN:stargate" gives action
			// SKIN and param1 "stargate".
			string url = e.Url.ToString();
			string urlUpper = url.ToUpper();
			string[] urlParts = urlUpper.Split(':');

			if (urlParts.Length > 0)
				site    = urlParts[0];

			if (urlParts.Length > 1)
				action  = urlParts[1];

			if (urlParts.Length > 2)
				param1 = url.Split(':')[2];

			// Make the Form window draggable by dragging any html element that containt 'drag' in ID or CLASS
			// the body is not part of the div and hsa no ID or CLASS
			if (action.IndexOf("DRAG") > -1)
			{
				// Cancelling keeps the page in place. Releasing the mouse capture first lets the
				// fake caption press start the system move loop.
				e.Cancel = true;
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
				return;
			}
			else if (action == "SKIN")
			{
				e.Cancel = true;
				Hide();
				// Builds every file name from one folder name. "stargate" loads
				// stargate\stargate.htm, stargate\stargate.rgn and stargate\stargatev.rgn.
				_LoadSkin(param1 + "\\" + param1 + ".htm", param1 + "\\" + param1 + ".rgn", param1 + "\\" + param1 + "v.rgn");
			}
			else if (action == "HIDE")
			{
				e.Cancel = true;
				Hide();
				// Stage in busy place (move the window out of view)
				Win32.SetWindowPos(Handle, (IntPtr)Win32.HWND_TOPMOST, -1000, -1000, Width, Height, 81u);
			}
			else if (action == "PLAYVIDEO")
			{
				e.Cancel = true;
				try
				{
					// Status text to the page is best effort; a missing script function is
					// ignored.
					skinBrowser.Document.InvokeScript("InvokeMethod", new object[] { "Playing..." });
				}
				catch (Exception)
				{
				}
				pictureBox1.Show();

				try
				{
					// Plays whatever _fileName holds at the moment, which is the default clip
					// until a file is picked.
					_playerTask = new PlayerTask(0, 10, vlc, new string[] { "" }, _fileName, AsynAction.Play);
					_playerTask.Completed += new AsynTaskCompletedEventHandler(playerTask_Completed);
					_playerTask.Start();
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
			else if (action == "STOPVIDEO")
			{
				e.Cancel = true;
				try
				{
					_playerTask = new PlayerTask(0, 10, vlc, new string[] { "" }, "", AsynAction.Stop);
					_playerTask.Completed += new AsynTaskCompletedEventHandler(playerTask_Completed);
					_playerTask.Start();
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}

				try
				{
					skinBrowser.Document.InvokeScript("InvokeMethod", new object[] { "" });
				}
				catch (Exception)
				{
				}
			}
			else if (action == "HIDEVIDEO")
			{
				e.Cancel = true;
				// Layout is suspended around the hide so the browser does not relayout while the
				// video box disappears.
				skinBrowser.SuspendLayout();
				pictureBox1.Hide();
				skinBrowser.ResumeLayout();
			}

			else if (action == "SHOWVIDEO")
			{
				e.Cancel = true;
				pictureBox1.Show();
			}
			else if (action == "CLOSE")
			{
				// Close raises FormClosed, which sends VLC its quit sequence.
				e.Cancel = true;
				Hide();
				Close();
			}
			else if (action == "GETMEDIA")
			{
				e.Cancel = true;
				try
				{
					// When this task completes, playerTask_Completed opens the file dialog.
					_playerTask = new PlayerTask(0, 10, vlc, AsynAction.File);
					_playerTask.Completed += new AsynTaskCompletedEventHandler(playerTask_Completed);
					_playerTask.Start();
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}
        
		#endregion

		/// <summary>
		/// Expects e.Result to be an object array with the AsynAction at index 0; only File results
		/// are acted on.
		/// </summary>
		private void playerTask_Completed(object sender, AsynTaskCompletedEventArgs e)
		{
			// Get the results of the play action
			object [] result = (object [])e.Result;
			AsynAction action = (AsynAction)result[ 0 ];
			switch( action )
			{
				case AsynAction.File:
					// Pass to main thread
					OnCommandFileClicked();
					break;
			}
		}

		/// <summary>
		/// Creates the player and binds its output to the picture box handle before the first skin
		/// is loaded, since _LoadSkin uses vlc.
		/// </summary>
		private void SkinForm_Load( object sender, EventArgs e )
		{
			vlc = new VLC();

			// Show the video output window in the PictureBox.
			// Directx will render it, which gives this small window hardware acceleration
			vlc.SetOutputWindow( (int)pictureBox1.Handle );

			// Pick a skin and show!
			_LoadSkin("door\\door.htm", "door\\door.rgn", "door\\doorv.rgn");

			// Position the window on screen.
			Win32.SetWindowPos( Handle, (IntPtr)Win32.HWND_TOPMOST, 300, 300, Width, Height, 81u );
		}

		private void StopVLC()
		{
		}

		private void SkinForm_Shown(object sender, EventArgs e)
		{
		}

		private void skinBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
                
		}

		/// <summary>
		/// Any failure, including vlc never having been created, is only logged so closing still
		/// goes ahead.
		/// </summary>
		private void SkinForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				vlc.playlistClear();
				vlc.addTarget("vlc:quit");
				vlc.play();
				vlc.stop();
			}
			catch( Exception ex )
			{
				Debug.WriteLine( ex );
			}
		}

		/// <summary>
		/// Holds the media path or a "dvd:" target, and starts as the bundled default clip.
		/// </summary>
		string _fileName = string.Empty;
		string _defaultFile = string.Empty;
		private void OnCommandFileClicked()
		{
			// A "dvd:" target is not a file path, so the dialog is not pre-filled with it.
			if( !_fileName.Contains( "dvd:" ) )
			{
				openFileDialog.FileName = _fileName;
			}
			else
			{
				openFileDialog.FileName = null;
			}

			if( DialogResult.OK == openFileDialog.ShowDialog(this) )
			{
				// Only an OK result changes _fileName. With several files selected, the first one
				// is used, and a name that does not exist falls back to the default clip. Cancel
				// leaves it as it was, and the memory flush runs in both cases.
				if (openFileDialog.FileNames.Length > 1)
					_fileName = openFileDialog.FileNames[0];
				else if (File.Exists(openFileDialog.FileName))
				{
					_fileName = openFileDialog.FileName;
				}
				else
					_fileName = _defaultFile;
			}

			FlushMemory();
		}

		#region Memory and CPU consumption optimizations

		/// <summary>
		/// Forces a full collection and finalization before trimming, so freed memory can leave the
		/// working set.
		/// </summary>
		public void FlushMemory()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();

			// PlatformID.Win32NT check ensures it only happens on real Windows NT
			// based platforms (ie not 95/98/ME).
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
			}
		}

		// Draw a red border around the window
		public static void CreateBorder(IntPtr hWnd)
		{
			// Retrieves the rectangular coordinates of the border
			// of the specified window. The dimensions are given in
			// screen coordinates that are relative to the upper-left
			// corner of the screen.
			Win32.RECT r = new Win32.RECT();
			// GetWindowRect gives screen coordinates, so width and height come from right minus
			// left and bottom minus top.
			Win32.GetWindowRect(hWnd, ref r);

			// Retrieve the device context (DC) for the entire window, including title bar, 
			// menus, and scroll bars..
			IntPtr hDC = Win32.GetWindowDC(hWnd);

			if (hDC != IntPtr.Zero)
			{
				// Create red pen.
				using (Pen redPen = new Pen(Color.Red, 3))
				{
					using (Graphics graphics = Graphics.FromHdc(hDC))
					{
						// Subtracting the pen width keeps the 3-pixel line inside the window. An
						// 800-pixel-wide window gets a rectangle from 0 to 797.
						graphics.DrawRectangle(redPen, 0, 0, r.right - r.left - 3, r.bottom - r.top - 3);
					}
				}
			}

			// Release the device context.
			Win32.ReleaseDC(hWnd, hDC);
		}

		//refreshes the border aorund the Main Window
		public static void BorderRefresh(IntPtr hWnd)
		{
			// InvalidateRect and UpdateWindow repaint the client area; RedrawWindow with the frame
			// flag also repaints the non-client border that CreateBorder draws on.
			Win32.InvalidateRect(hWnd, IntPtr.Zero, Win32.TRUE);
			Win32.UpdateWindow(hWnd);
			// RDW_FRAME | RDW_UPDATENOW | RDW_ALLCHILDREN | RDW_INVALIDATE
			Win32.RedrawWindow(hWnd, IntPtr.Zero, IntPtr.Zero, 1409u);
		}

		#endregion

		#region Windows Form Designer generated code

		private NotifyIcon notifyIcon1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem commandExitPopupMenuItem;
		private ToolStripMenuItem commandCargoDoorPopupMenuItem;
		private ToolStripMenuItem commandCallMethodFromSkinPopupMenuItem;
		private WebBrowser skinBrowser;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem commandStarGatePopupMenuItem;
		private ToolStripMenuItem commandAnimatedBarPopupMenuItem;
		private ToolStripMenuItem commandAppleMacPopupMenuItem;
		private ToolStripMenuItem commandStonedPopupMenuItem;
		private PictureBox pictureBox1;
		private OpenFileDialog openFileDialog;
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// pictureBox1 is added before skinBrowser, so it sits above the docked browser in z-order
		/// and the video shows over the skin. With no border and no taskbar button, the tray icon's
		/// context menu is the only menu the form provides.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinForm));
			notifyIcon1 = new NotifyIcon(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			commandCallMethodFromSkinPopupMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			commandStonedPopupMenuItem = new ToolStripMenuItem();
			commandAppleMacPopupMenuItem = new ToolStripMenuItem();
			commandAnimatedBarPopupMenuItem = new ToolStripMenuItem();
			commandStarGatePopupMenuItem = new ToolStripMenuItem();
			commandCargoDoorPopupMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			commandExitPopupMenuItem = new ToolStripMenuItem();
			skinBrowser = new WebBrowser();
			pictureBox1 = new PictureBox();
			openFileDialog = new OpenFileDialog();
			contextMenuStrip1.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			//
			// notifyIcon1
			//
			notifyIcon1.ContextMenuStrip = contextMenuStrip1;
			notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon1.Icon");
			notifyIcon1.Text = "notifyIcon1";
			notifyIcon1.Visible = true;
			//
			// contextMenuStrip1
			//
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				commandCallMethodFromSkinPopupMenuItem,
				toolStripSeparator1,
				commandStonedPopupMenuItem,
				commandAppleMacPopupMenuItem,
				commandAnimatedBarPopupMenuItem,
				commandStarGatePopupMenuItem,
				commandCargoDoorPopupMenuItem,
				toolStripSeparator2,
				commandExitPopupMenuItem});
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(189, 170);
			//
			// commandCallMethodFromSkinPopupMenuItem
			//
			commandCallMethodFromSkinPopupMenuItem.Name = "commandCallMethodFromSkinPopupMenuItem";
			commandCallMethodFromSkinPopupMenuItem.Size = new Size(188, 22);
			commandCallMethodFromSkinPopupMenuItem.Text = "Call Method from Skin";
			//
			// toolStripSeparator1
			//
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(185, 6);
			//
			// commandStonedPopupMenuItem
			//
			commandStonedPopupMenuItem.Name = "commandStonedPopupMenuItem";
			commandStonedPopupMenuItem.Size = new Size(188, 22);
			commandStonedPopupMenuItem.Text = "Stoned";
			//
			// commandAppleMacPopupMenuItem
			//
			commandAppleMacPopupMenuItem.Name = "commandAppleMacPopupMenuItem";
			commandAppleMacPopupMenuItem.Size = new Size(188, 22);
			commandAppleMacPopupMenuItem.Text = "AppleMac";
			//
			// commandAnimatedBarPopupMenuItem
			//
			commandAnimatedBarPopupMenuItem.Name = "commandAnimatedBarPopupMenuItem";
			commandAnimatedBarPopupMenuItem.Size = new Size(188, 22);
			commandAnimatedBarPopupMenuItem.Text = "AnimatedBar";
			//
			// commandStarGatePopupMenuItem
			//
			commandStarGatePopupMenuItem.Name = "commandStarGatePopupMenuItem";
			commandStarGatePopupMenuItem.Size = new Size(188, 22);
			commandStarGatePopupMenuItem.Text = "StarGate";
			//
			// commandCargoDoorPopupMenuItem
			//
			commandCargoDoorPopupMenuItem.Name = "commandCargoDoorPopupMenuItem";
			commandCargoDoorPopupMenuItem.Size = new Size(188, 22);
			commandCargoDoorPopupMenuItem.Text = "Cargo Door";
			//
			// toolStripSeparator2
			//
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(185, 6);
			//
			// commandExitPopupMenuItem
			//
			commandExitPopupMenuItem.Name = "commandExitPopupMenuItem";
			commandExitPopupMenuItem.Size = new Size(188, 22);
			commandExitPopupMenuItem.Text = "&Exit";
			//
			// skinBrowser
			//
			skinBrowser.Dock = DockStyle.Fill;
			skinBrowser.Location = new Point(0, 0);
			skinBrowser.Margin = new Padding(0);
			skinBrowser.MinimumSize = new Size(15, 16);
			skinBrowser.Name = "skinBrowser";
			skinBrowser.Size = new Size(799, 563);
			skinBrowser.TabIndex = 3;
			skinBrowser.Navigating += new WebBrowserNavigatingEventHandler(skinBrowser_Navigating);
			skinBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(skinBrowser_DocumentCompleted);
			//
			// pictureBox1
			//
			pictureBox1.BackColor = Color.Black;
			pictureBox1.Location = new Point(31, 29);
			pictureBox1.Margin = new Padding(0);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(30, 33);
			pictureBox1.TabIndex = 4;
			pictureBox1.TabStop = false;
			//
			// openFileDialog
			//
			openFileDialog.FileName = "openFileDialog1";
			//
			// SkinForm
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(799, 563);
			ControlBox = false;
			Controls.Add(pictureBox1);
			Controls.Add(skinBrowser);
			FormBorderStyle = FormBorderStyle.None;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Margin = new Padding(2);
			MinimumSize = new Size(502, 418);
			Name = "SkinForm";
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.Manual;
			Text = "VideoSkins";
			TopMost = true;
			FormClosed += new FormClosedEventHandler(SkinForm_FormClosed);
			Shown += new EventHandler(SkinForm_Shown);
			Load += new EventHandler(SkinForm_Load);
			contextMenuStrip1.ResumeLayout(false);
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
