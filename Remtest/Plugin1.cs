using System;
using System.Runtime.Remoting;
using System.Collections;

namespace Remtest
{
	///<summary>
	/// Test Plugin# 1
	///</summary>
	public class Plugin1:Itest
	{
		//This test case Concatenates Data from two servers.
		public bool test()
		{
			// Reassigned for the second server; the first adapter is not reused after its request
			// completes.
			ClientAdapter CA;
			
			ArrayList messages= new ArrayList();
			Console.WriteLine("\n simulating the test using Plugin 1 ....");
			Console.WriteLine(" ---------------------------------------\n");		
			messages.Add (" Torrino ");
			messages.Add (" is cool");
			CA= new ClientAdapter(1);// create a client adapter for performing the request to the first server
			string channel=CA.SetupChannel();
			CA.RegisterChannel();
			Console.WriteLine("I requested Data Concatinating service From:{0}",channel);
			
			// The fragments are wrapped under the "Data" name; the reply is whatever the remote
			// concatenation returns.
			string message=XMLmanage.CreateXMLMessage("Data",messages);
			//invoke the remote object method
			string result=CA.ActivateRemoteObject(message).ToString();

			Console.Write("I have recieved the results:");
			Console.WriteLine(result);
			//create another set of arraylist parameters
			messages.Clear();
			messages.Add (" Torrino");
			messages.Add (" is nice");
			// A new adapter is needed because the server index is fixed at construction.
			CA= new ClientAdapter(2); // create a client adapter for performing the request to the second server
			channel=CA.SetupChannel();
			CA.RegisterChannel();
			Console.WriteLine("I requested Data  Concatinating service From:{0}",channel);
			message=XMLmanage.CreateXMLMessage("Data",messages);
			
			result=CA.ActivateRemoteObject(message).ToString();

			Console.Write("I have recieved the results:");
			Console.WriteLine(result);
			// Success is reported unconditionally once both calls return; result content is
			// printed, never checked.
			return true;
		}
	}
}
