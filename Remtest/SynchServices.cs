/*
 * Queues messages for waiting consumers: TestSelf adds a message plus a started timer and signals
 * the server event; TestResult does the same on the client side.
 */
using Remtest;

namespace Remtest
{
	public class SynchServices
	{
		public void TestSelf(string message)
		{
			HiResTimer timer;

			lock(SharedData.ServerQ)
			{
				timer = new HiResTimer();
				timer.Start();
				// Both are enqueued under one lock, so the message and its timer stay adjacent.
				SharedData.ServerQ.Enqueue(message);
				SharedData.ServerQ.Enqueue(timer);
				SharedData.Serverev.Set();
			}
		}

		public string Data(string first, string second)
		{
			return first + second;
		}

		public void TestResult(string message)
		{
			lock(SharedData.ClientQ)
			{
				SharedData.ClientQ.Enqueue(message);
				SharedData.Clientev.Set();
			}
		}
	}
}
