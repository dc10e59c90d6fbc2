using System.IO;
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

	public static int ProcessTimeLines()
	{
		return File.Exists(ProcessTimes) ? File.ReadAllLines(ProcessTimes).Length : 0;
	}
}
