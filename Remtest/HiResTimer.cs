using System;
using System.Diagnostics;

namespace Remtest
{
	/// <summary>
	/// Times one request, from when it is queued to when it has been processed.
	/// </summary>
	public class HiResTimer
	{
		private Stopwatch watch = new Stopwatch();

		public void Start()
		{
			watch.Start();
		}

		public void Stop()
		{
			watch.Stop();
		}

		public long ElapsedMicroseconds
		{
			get { return watch.Elapsed.Ticks / (TimeSpan.TicksPerMillisecond / 1000); }
		}
	}
}
