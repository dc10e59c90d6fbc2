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

		for (int i = 0; i < 2; i++)
		{
			Client client = new Client("<msg><host>localhost</host><port>" + socketPort + "</port></msg>");
			client.SetupChannel();
			client.send(Services.Message());
			client.close();

			Assert.Equal("request processed", Services.Reply());
		}
	}
}
