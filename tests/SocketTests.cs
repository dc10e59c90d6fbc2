using System.Net;
using Remtest;
using Xunit;

public class SocketTests
{
	public SocketTests()
	{
		Services.Up();
	}

	[Fact]
	public void EachSocketMessageIsAnswered()
	{
		string socketPort = XMLmanage.IntializeXML("socketserverconfig.xml").FirstChild.InnerText;
		string remotingPort = XMLmanage.IntializeXML("serverconfig.xml").FirstChild.InnerText;

		for (int i = 0; i < 2; i++)
		{
			Client client = new Client("<msg><host>localhost</host><port>" + socketPort + "</port></msg>");
			client.SetupChannel();
			client.send("<msg><host>" + Dns.GetHostName() + "</host><port>" + remotingPort + "</port><mssg>aaa</mssg></msg>");
			client.close();

			Assert.Equal("request processed", Services.Reply());
		}
	}
}
