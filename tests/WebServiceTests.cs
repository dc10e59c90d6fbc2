/*
 * Starts a FastCGI host on port 9087 and nginx on port 8087 for the CalcService site, waits until
 * both accept connections, calls the service through Testwebsevice and expects "request processed"
 * on SharedData.ClientQ, killing both processes even when the test fails.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Remtest;
using Xunit;

public class WebServiceTests
{
	public WebServiceTests()
	{
		Services.Up();
	}

	static Process Run(string program, string arguments)
	{
		return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
	}

	static void AwaitListener(int port)
	{
		// Tries 300 times at 100 ms, about thirty seconds, then returns without raising any error.
		for (int i = 0; i < 300; i++)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				return;
			}
			catch (SocketException)
			{
				Thread.Sleep(100);
			}
		}
	}

	[Fact]
	public void WebRequestIsAnswered()
	{
		string site = Path.GetFullPath("../../../../CalcService");
		Process host = Run("fastcgi-mono-server4", "/applications=/:" + site + " /socket=tcp:127.0.0.1:9087");
		Process front = Run("nginx", "-p " + site + "/ -c nginx.conf");
		try
		{
			AwaitListener(9087);
			AwaitListener(8087);

			new Testwebsevice("http://127.0.0.1:8087/CalcService.asmx").run(Services.Message());

			Assert.Equal("request processed", Services.Reply());
		}
		finally
		{
			Run("kill", host.Id + " " + front.Id).WaitForExit();
		}
	}
}
