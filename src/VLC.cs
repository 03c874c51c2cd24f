/*
 * Wraps libvlc through P/Invoke as one instance, one media player and one media list player that
 * plays a media list into that player. The constructor wires these together once. playlistClear
 * swaps in a fresh list, addTarget appends to the current list, and play always starts at index 0,
 * so the usual order is clear, add, play. The instance and both players are kept for the object's
 * lifetime; only replaced lists and added media are released here.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace VideoSkins
{
	/// <summary>
	/// The VLC player over libvlc 3: a playlist played by a media list player into one output window.
	/// </summary>
	public class VLC
	{
		#region libvlc

		[DllImport("libvlc")]
		static extern IntPtr libvlc_new(int argc, string[] argv);
		[DllImport("libvlc")]
		static extern IntPtr libvlc_media_player_new(IntPtr instance);
		[DllImport("libvlc")]
		static extern IntPtr libvlc_media_list_player_new(IntPtr instance);
		[DllImport("libvlc")]
		static extern void libvlc_media_list_player_set_media_player(IntPtr listPlayer, IntPtr player);
		[DllImport("libvlc")]
		static extern IntPtr libvlc_media_list_new(IntPtr instance);
		[DllImport("libvlc")]
		static extern void libvlc_media_list_release(IntPtr list);
		[DllImport("libvlc")]
		static extern void libvlc_media_list_player_set_media_list(IntPtr listPlayer, IntPtr list);
		[DllImport("libvlc")]
		static extern IntPtr libvlc_media_new_path(IntPtr instance, string path);
		[DllImport("libvlc")]
		static extern IntPtr libvlc_media_new_location(IntPtr instance, string mrl);
		[DllImport("libvlc")]
		static extern void libvlc_media_add_option(IntPtr media, string option);
		[DllImport("libvlc")]
		static extern int libvlc_media_list_add_media(IntPtr list, IntPtr media);
		[DllImport("libvlc")]
		static extern void libvlc_media_release(IntPtr media);
		[DllImport("libvlc")]
		static extern int libvlc_media_list_player_play_item_at_index(IntPtr listPlayer, int index);
		[DllImport("libvlc")]
		static extern void libvlc_media_list_player_stop(IntPtr listPlayer);
		[DllImport("libvlc")]
		static extern int libvlc_media_player_is_playing(IntPtr player);
		[DllImport("libvlc")]
		static extern void libvlc_media_player_set_hwnd(IntPtr player, IntPtr hwnd);
		[DllImport("libvlc")]
		static extern void libvlc_media_player_set_xwindow(IntPtr player, uint window);

		#endregion

		IntPtr _instance;
		IntPtr _player;
		IntPtr _listPlayer;
		IntPtr _list;

		public VLC()
		{
			// No arguments are passed, so libvlc starts with its default settings.
			_instance = libvlc_new(0, null);
			_player = libvlc_media_player_new(_instance);
			_listPlayer = libvlc_media_list_player_new(_instance);
			libvlc_media_list_player_set_media_player(_listPlayer, _player);
			_list = libvlc_media_list_new(_instance);
			libvlc_media_list_player_set_media_list(_listPlayer, _list);
		}

		/// <summary>
		/// The video goes into this window: a window handle on Windows, an X11 window id elsewhere.
		/// </summary>
		public void SetOutputWindow(int window)
		{
			// Any platform other than Win32NT is taken to be X11, and the same int is
			// reinterpreted as either a window handle or an unsigned X window id.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				libvlc_media_player_set_hwnd(_player, (IntPtr)window);
			else
				libvlc_media_player_set_xwindow(_player, (uint)window);
		}

		/// <summary>
		/// Stops, and empties the playlist.
		/// </summary>
		public void playlistClear()
		{
			stop();
			// The new list is attached to the list player before the old one is released, so the
			// list player never refers to a released list.
			IntPtr old = _list;
			_list = libvlc_media_list_new(_instance);
			libvlc_media_list_player_set_media_list(_listPlayer, _list);
			libvlc_media_list_release(old);
		}

		public void addTarget(string target)
		{
			addTarget(target, new string[0]);
		}

		/// <summary>
		/// Appends a file path (Windows separators allowed) or an MRL; options are VLC item options.
		/// </summary>
		public void addTarget(string target, string[] options)
		{
			// Backslashes become the platform separator only for the file check and the path form;
			// a target that is not an existing file goes to libvlc unchanged as an MRL.
			string path = target.Replace('\\', Path.DirectorySeparatorChar);
			IntPtr media = File.Exists(path) ? libvlc_media_new_path(_instance, path) : libvlc_media_new_location(_instance, target);
			foreach (string option in options)
				libvlc_media_add_option(media, option);
			libvlc_media_list_add_media(_list, media);
			// The list holds its own reference to the media after adding it, so the local
			// reference is released straight away.
			libvlc_media_release(media);
		}

		public void play()
		{
			libvlc_media_list_player_play_item_at_index(_listPlayer, 0);
		}

		public void stop()
		{
			libvlc_media_list_player_stop(_listPlayer);
		}

		public bool playing
		{
			get { return libvlc_media_player_is_playing(_player) != 0; }
		}
	}
}
