using System.IO;
using System.Net;
using System.Threading;
using Remtest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Brings up this process's service side once, as Main does, and reads its replies.
/// </summary>
static class Services
{
	public const string ProcessTimes = "../../../../comparison21/executive/bin/debug/processtime.txt";

	static Services()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(ProcessTimes));
		Program.StartServices();
	}

	public static void Up()
	{
	}

	/// <summary>
	/// A test message whose reply comes back to this process's remoting listener.
	/// </summary>
	public static string Message()
	{
		string port = XMLmanage.IntializeXML("serverconfig.xml").FirstChild.InnerText;
		return "<msg><host>" + Dns.GetHostName() + "</host><port>" + port + "</port><mssg>aaa</mssg></msg>";
	}

	public static int ProcessTimeLines()
	{
		return File.Exists(ProcessTimes) ? File.ReadAllLines(ProcessTimes).Length : 0;
	}

	/// <summary>
	/// The next reply that reached SharedData.ClientQ, or null after ten seconds.
	/// </summary>
	public static string Reply()
	{
		for (int i = 0; i < 100; i++)
		{
			lock (SharedData.ClientQ)
				if (SharedData.ClientQ.Count > 0)
					return SharedData.ClientQ.Dequeue().ToString();
			Thread.Sleep(100);
		}
		return null;
	}
}
