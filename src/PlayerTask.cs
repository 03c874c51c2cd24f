/*
 * Runs one player action against a shared VLC on AsynTask's worker thread. Play empties the
 * playlist, queues the file with its options and starts it, Stop stops, and File does nothing. Run
 * returns the action so Completed handlers can tell which one finished.
 */
namespace VideoSkins
{
	/// <summary>
	/// A player action run as an AsynTask; its result is object[] { action }.
	/// </summary>
	public class PlayerTask : AsynTask
	{
		VLC _vlc;
		string[] _options;
		string _fileName;
		AsynAction _action;

		public PlayerTask(int interval, int timeout, VLC vlc, string[] options, string fileName, AsynAction action)
			: base(interval, timeout)
		{
			_vlc = vlc;
			_options = options;
			_fileName = fileName;
			_action = action;
		}

		/// <summary>
		/// Options and file name stay null here; only the Play branch of Run reads them.
		/// </summary>
		public PlayerTask(int interval, int timeout, VLC vlc, AsynAction action)
			: this(interval, timeout, vlc, null, null, action)
		{
		}

		protected override object Run()
		{
			switch (_action)
			{
				case AsynAction.Play:
					_vlc.playlistClear();
					_vlc.addTarget(_fileName, _options);
					_vlc.play();
					break;
				case AsynAction.Stop:
					_vlc.stop();
					break;
			}
			return new object[] { _action };
		}
	}
}
