/*
 * xUnit tests that open a real SkinForm for each test and reach its private fields and handlers by
 * reflection. They check the video box, the window's place, the playback state and the dialogs
 * shown. Playback completes asynchronously, so Until pumps messages and polls for up to eight
 * seconds. Dialogs are answered by a WinForms timer that ticks inside the dialog's own modal loop.
 * Parallel runs are disabled because every test shares the screen and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoSkins.Tests
{
	/// <summary>
	/// Drives SkinForm as Program runs it; the skin's links are followed by raising
	/// skinBrowser_Navigating as the browser does on a click.
	/// </summary>
	public class SkinFormTests : IDisposable
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
		static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// xUnit builds a new class instance per test, so each test gets a fresh form, and Dispose
		/// closes it.
		/// </summary>
		SkinForm form = new SkinForm();
		int dialogs;

		public SkinFormTests()
		{
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Close();
			form.Dispose();
		}

		T Field<T>(string name)
		{
			return (T)typeof(SkinForm).GetField(name, Private).GetValue(form);
		}

		PictureBox VideoBox
		{
			get { return Field<PictureBox>("pictureBox1"); }
		}

		bool Playing
		{
			get { return Field<VLC>("vlc").playing; }
		}

		void Navigate(string url)
		{
			// The handler gets a null sender and a null target frame, so only the URL drives it,
			// as after a click on a skin: link.
			typeof(SkinForm).GetMethod("skinBrowser_Navigating", Private).Invoke(form, new object[] { null, new WebBrowserNavigatingEventArgs(new Uri(url), null) });
		}

		void Click(string item)
		{
			Field<ToolStripMenuItem>(item + "PopupMenuItem").PerformClick();
		}

		Point WindowPlace()
		{
			Win32.RECT r = new Win32.RECT();
			Win32.GetWindowRect(form.Handle, ref r);
			return new Point(r.left, r.top);
		}

		// Waits less than the 20 seconds that the default media plays.
		static void Until(Func<bool> condition)
		{
			// Polls every 50 ms while pumping messages, so BeginInvoke'd Completed handlers and
			// dialog timers can run; the final Assert reports a timeout as a failure.
			for (DateTime end = DateTime.Now.AddSeconds(8); !condition() && DateTime.Now < end; Thread.Sleep(50))
				Application.DoEvents();
			Assert.True(condition());
		}

		// The video box that a skin's NAMEv.rgn gives: at (0,0), sized to the bound's right and bottom.
		static Rectangle VideoRegion(string skin)
		{
			byte[] data = File.ReadAllBytes(Path.Combine(Folder, "skins", skin, skin + "v.rgn"));
			// Offsets 24 and 28 are where the file's header holds the bound's right and bottom,
			// read as four-byte integers.
			return new Rectangle(0, 0, BitConverter.ToInt32(data, 24), BitConverter.ToInt32(data, 28));
		}

		// Runs an action from a timer on the first window other than the form, once one is shown.
		void OnDialog(Action<Form> action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate
			{
				// The timer is started before the dialog opens; its ticks still run inside the
				// dialog's modal loop, which is how the action reaches the dialog.
				foreach (Form open in Application.OpenForms)
				{
					if (!(open is SkinForm))
					{
						timer.Stop();
						action(open);
						// Counted after the action, so a test can wait for or assert the number of
						// dialogs handled.
						dialogs++;
						return;
					}
				}
			};
			timer.Start();
		}

		// Mono's file dialog takes no keys sent without a window manager, so its own controls are used.
		void AnswerFileDialog(string fileName, string button)
		{
			FileDialog dialog = Field<OpenFileDialog>("openFileDialog");
			OnDialog(delegate
			{
				// Uses Mono FileDialog private field names, so fileNameComboBox and the button
				// name must match that implementation.
				if (fileName != null)
					((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fileName;
				((Button)typeof(FileDialog).GetField(button, Private).GetValue(dialog)).PerformClick();
			});
		}

		[Fact]
		public void StartLoadsTheDoorSkinAtItsPlace()
		{
			Assert.Equal(VideoRegion("door"), VideoBox.Bounds);
			Assert.Equal(new Point(300, 300), WindowPlace());
		}

		[Fact]
		public void PlayVideoPlaysTheDefaultMediaAndStopVideoStopsIt()
		{
			// Hiding first shows that PLAYVIDEO makes a hidden video box visible again.
			Navigate("skin:HIDEVIDEO");
			Navigate("skin:PLAYVIDEO");
			Assert.True(VideoBox.Visible);
			Until(() => Playing);
			Assert.EndsWith("fish.mpg", Field<string>("_fileName"));

			Navigate("skin:STOPVIDEO");
			Until(() => !Playing);
		}

		[Fact]
		public void GetMediaPlaysThePickedFileNextAndCancelKeepsIt()
		{
			string picked = Path.Combine(Path.GetTempPath(), "picked.mpg");
			File.Copy(Path.Combine(Folder, "media", "fish.mpg"), picked, true);

			AnswerFileDialog(picked, "openSaveButton");
			Navigate("skin:GETMEDIA");
			Until(() => Field<string>("_fileName") == picked);
			Navigate("skin:PLAYVIDEO");
			Until(() => Playing);

			AnswerFileDialog(null, "cancelButton");
			Navigate("skin:GETMEDIA");
			// A cancelled dialog leaves _fileName unchanged, so the test waits on the dialog count
			// instead.
			Until(() => dialogs == 2);
			Assert.Equal(picked, Field<string>("_fileName"));
		}

		[Fact]
		public void LoadingASkinEndsPlaybackAndTheNextMediaStillPlays()
		{
			Navigate("skin:PLAYVIDEO");
			Until(() => Playing);
			Click("commandStoned");
			// Checked without waiting: playback has to be over by the time the menu click returns.
			Assert.False(Playing);
			Navigate("skin:PLAYVIDEO");
			Until(() => Playing);
		}

		[Fact]
		public void SkinMenuItemsLoadTheirSkins()
		{
			foreach (string skin in new string[] { "Stoned:stone", "AppleMac:applemac", "StarGate:stargate", "CargoDoor:door" })
			{
				string[] parts = skin.Split(':');
				Click("command" + parts[0]);
				Assert.Equal(VideoRegion(parts[1]), VideoBox.Bounds);
			}
			Click("commandStarGate");
			Click("commandAnimatedBar");
			Assert.Equal(VideoRegion("stargate"), VideoBox.Bounds);
		}

		[Fact]
		public void CallMethodFromSkinShowsTheScriptErrorInAMessageBox()
		{
			OnDialog(box => box.Close());
			Click("commandCallMethodFromSkin");
			// The timer closes the box inside its modal loop, so the click returns and exactly one
			// dialog has been seen.
			Assert.Equal(1, dialogs);
		}

		[Fact]
		public void ExitClosesTheFormAndEndsPlayback()
		{
			Navigate("skin:PLAYVIDEO");
			Until(() => Playing);
			Click("commandExit");
			Assert.True(form.IsDisposed);
			Assert.False(Playing);
		}

		[Fact]
		public void IdleUpdateEnablesTheItemsOfCommandsWithAHandler()
		{
			ToolStripMenuItem item = Field<ToolStripMenuItem>("commandStonedPopupMenuItem");
			item.Enabled = false;
			Application.RaiseIdle(EventArgs.Empty);
			Assert.True(item.Enabled);
		}

		[Fact]
		public void SkinLinksLoadHideAndClose()
		{
			Navigate("skin:SKIN:stone");
			Assert.Equal(VideoRegion("stone"), VideoBox.Bounds);
			form.Show();

			Navigate("skin:HIDEVIDEO");
			Assert.False(VideoBox.Visible);
			Navigate("skin:SHOWVIDEO");
			Assert.True(VideoBox.Visible);

			Navigate("skin:HIDE");
			Assert.False(form.Visible);
			// HIDE also moves the window off-screen to (-1000, -1000), which GetWindowRect
			// confirms.
			Assert.Equal(new Point(-1000, -1000), WindowPlace());
			Navigate("skin:CLOSE");
			Assert.True(form.IsDisposed);
		}

		static int ScreenPixel(int x, int y)
		{
			using (Bitmap pixel = new Bitmap(1, 1))
			{
				using (Graphics graphics = Graphics.FromImage(pixel))
					graphics.CopyFromScreen(x, y, 0, 0, pixel.Size);
				return pixel.GetPixel(0, 0).ToArgb();
			}
		}

		[Fact]
		public void CreateBorderDrawsARedBorderThatBorderRefreshPaintsOver()
		{
			// A borderless form at a fixed place keeps pixel (41,41) just inside its top-left
			// corner.
			using (Form plain = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(40, 40), FormBorderStyle = FormBorderStyle.None })
			{
				plain.Show();
				Until(() => ScreenPixel(41, 41) == plain.BackColor.ToArgb());
				SkinForm.CreateBorder(plain.Handle);
				Assert.Equal(Color.Red.ToArgb(), ScreenPixel(41, 41));
				SkinForm.BorderRefresh(plain.Handle);
				// The repaint is waited for rather than asserted at once, until the pixel is back
				// to the form's own colour.
				Until(() => ScreenPixel(41, 41) == plain.BackColor.ToArgb());
			}
		}
	}
}
