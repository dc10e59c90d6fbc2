/*
 * Runs a console demo that sends two short text lists, each wrapped as a "Data" XML message, to a
 * remote service through two separate ClientAdapter instances and prints each reply. Each round
 * sets up a channel, registers it, then activates the remote object with the message.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Messaging;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace Remtest
{
	public class Plugin2 : Itest
	{
		/// <summary>
		/// Always returns true; exceptions from the adapter calls are not caught here, so they
		/// reach the caller.
		/// </summary>
		public bool test()
		{
			ClientAdapter ca ;		
			Console.WriteLine("\n simulating the test using Plugin 2 ....");
			Console.WriteLine(" ---------------------------------------\n");
			ArrayList theList = new ArrayList();
			theList.Add(" Summer");
			theList.Add(" is cool");

			// create and register a channel
			ca = new ClientAdapter(1);
			String strchannel = ca.SetupChannel(); 
			ca.RegisterChannel(); 
			Console.WriteLine("I requested Data Concatinating service From:{0}",
				strchannel);
			string strm = XMLmanage.CreateXMLMessage("Data",theList);
			System.String strResponse = 
				ca.ActivateRemoteObject(strm).ToString();
			Console.Write("I have recieved the results:");
			Console.WriteLine(strResponse); 
			// Clearing keeps the second message to the two new items instead of four.
			theList.Clear();
			theList.Add(" Summer");
			theList.Add(" is nice");
			ca = new ClientAdapter(2);
			strchannel = ca.SetupChannel(); 
			ca.RegisterChannel(); 
			Console.WriteLine("I requested Data Concatinating service From:{0}",
				strchannel);
			strm = XMLmanage.CreateXMLMessage("Data",theList);
			strResponse = 
				ca.ActivateRemoteObject(strm).ToString();
			Console.Write("I have recieved the results:");
			Console.WriteLine(strResponse); 
			return true;
		} // end of test method
	}//end of class Plugin2
}
