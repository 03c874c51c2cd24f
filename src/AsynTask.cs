using System;
using System.ComponentModel;
using System.Threading;

namespace VideoSkins
{
	public enum AsynAction { Play, Stop, File }

	public delegate void AsynTaskCompletedEventHandler(object sender, AsynTaskCompletedEventArgs e);

	public class AsynTaskCompletedEventArgs : EventArgs
	{
		public AsynTaskCompletedEventArgs(object result)
		{
			Result = result;
		}

		public object Result { get; private set; }
	}

	/// <summary>
	/// Work run off the UI thread: every interval seconds, or once when the interval is 0. A run
	/// that takes longer than timeout seconds has its result dropped. Completed is raised on the
	/// thread of a handler whose target is an ISynchronizeInvoke (a form).
	/// </summary>
	public abstract class AsynTask
	{
		int _interval;
		int _timeout;

		public event AsynTaskCompletedEventHandler Completed;

		protected AsynTask(int interval, int timeout)
		{
			_interval = interval;
			_timeout = timeout;
		}

		protected abstract object Run();

		public void Start()
		{
			Thread thread = new Thread(Loop);
			thread.IsBackground = true;
			thread.Start();
		}

		void Loop()
		{
			do
			{
				DateTime start = DateTime.Now;
				object result = Run();
				if ((DateTime.Now - start).TotalSeconds <= _timeout)
					OnCompleted(new AsynTaskCompletedEventArgs(result));
				Thread.Sleep(_interval * 1000);
			}
			while (_interval > 0);
		}

		void OnCompleted(AsynTaskCompletedEventArgs e)
		{
			if (Completed == null)
				return;
			foreach (AsynTaskCompletedEventHandler handler in Completed.GetInvocationList())
			{
				ISynchronizeInvoke target = handler.Target as ISynchronizeInvoke;
				if (target == null || !target.InvokeRequired)
					handler(this, e);
				else
				{
					// A form closed meanwhile has no thread left to take the result.
					try
					{
						target.BeginInvoke(handler, new object[] { this, e });
					}
					catch (InvalidOperationException)
					{
					}
				}
			}
		}
	}
}
