using System;
using System.Runtime.Remoting;
using System.Threading;

namespace Remtest
{
	/// <summary>
	/// Starts the service side, then serves, runs the round-trip tester or runs a plug-in.
	/// </summary>
	public class Program
	{
		static Thread Start(ThreadStart work)
		{
			Thread thread = new Thread(work);
			thread.IsBackground = true;
			thread.Start();
			return thread;
		}

		/// <summary>
		/// Starts the consumer of SharedData.ServerQ, the socket server and the remoting listener,
		/// and returns the listener's thread once the listener is registered.
		/// </summary>
		public static Thread StartServices()
		{
			Start(new AsynchService().DQ);
			Start(new socketserver().ServerProc);
			Thread listener = Start(new Server().ServerProc);
			while (RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Length == 0 && listener.IsAlive)
				Thread.Sleep(10);
			return listener;
		}

		/// <summary>
		/// No arguments: serve until Enter. SIZE COUNT: send COUNT messages of SIZE characters to
		/// the server and wait for every reply. PluginN: run that plug-in's test.
		/// </summary>
		public static void Main(string[] args)
		{
			Thread listener = StartServices();
			if (args.Length == 0)
				listener.Join();
			else if (args.Length == 2)
			{
				new LocalTester(args[0], args[1]).Test();
				Console.WriteLine("All {0} replies are in", args[1]);
			}
			else
				Console.WriteLine(((Itest)Activator.CreateInstance(Type.GetType("Remtest." + args[0]))).test());
		}
	}
}
