/*
 * Reads a port from serverconfig.xml, listens on it through a TCP remoting channel and exposes
 * ServerAdapter as "remoteobj", creating a new instance per call; a failure in either stage is
 * printed and ends ServerProc.
 */
using System;
using System.Xml;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;


namespace Remtest
{
	public class Server
	{
		public Server()
		{
			Console.WriteLine("Services are now Available");
			Console.WriteLine("--------------------------");
			Console.WriteLine();	
		}

		public void ServerProc()
		{
			int port = 0; 
			try
			{
				  //retrieving  the port from xml file
				  XmlNode addressNode = XMLmanage.IntializeXML("serverconfig.xml");
				  // The port is the first child's text; non-numeric text throws and is reported
				  // below.
				  port =int.Parse(addressNode.FirstChild.InnerText);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				return;
			}

			try
			{
				TcpServerChannel serverchannel = new TcpServerChannel("reciever", port);
				ChannelServices.RegisterChannel(serverchannel);
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServerAdapter), "remoteobj", WellKnownObjectMode.SingleCall);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				return;
			}
			// Blocks so the channel keeps serving until Enter is pressed.
			Console.ReadLine();
		}
	}
}
