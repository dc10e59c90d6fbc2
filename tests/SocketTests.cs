/*
 * Sends messages to the socket server, whose port comes from socketserverconfig.xml, and checks
 * that each reply reaching SharedData.ClientQ reads "request processed", also after raw
 * connections carrying short or malformed input.
 */
using System.Net.Sockets;
using System.Text;
using Remtest;
using Xunit;

public class SocketTests
{
	public SocketTests()
	{
		Services.Up();
	}

	static readonly string SocketPort = XMLmanage.IntializeXML("socketserverconfig.xml").FirstChild.InnerText;

	[Fact]
	public void EachSocketMessageIsAnswered()
	{
		for (int i = 0; i < 2; i++)
		{
			Client client = new Client("<msg><host>localhost</host><port>" + SocketPort + "</port></msg>");
			client.SetupChannel();
			client.send(Services.Message());
			client.close();

			Assert.Equal("request processed", Services.Reply());
		}
	}

	static NetworkStream Send(string message)
	{
		NetworkStream stream = new TcpClient("127.0.0.1", int.Parse(SocketPort)).GetStream();
		// Without a timeout, a read on a connection the server keeps open would block the test
		// instead of failing it.
		stream.ReadTimeout = 5000;
		byte[] bytes = Encoding.ASCII.GetBytes(message);
		stream.Write(bytes, 0, bytes.Length);
		return stream;
	}

	[Fact]
	public void ServerClosesTheConnectionOnceTheMessageIsIn()
	{
		// A read of zero bytes means the server has closed its end of the connection.
		using (NetworkStream stream = Send(Services.Message()))
			Assert.Equal(0, stream.Read(new byte[1], 0, 1));

		Assert.Equal("request processed", Services.Reply());
	}

	[Fact]
	public void ShortOrMalformedMessagesLeaveTheServerAnswering()
	{
		Send(">").Close();
		Send("<msg><host>localhost</msg>").Close();
		Send(Services.Message()).Close();

		Assert.Equal("request processed", Services.Reply());
	}
}
