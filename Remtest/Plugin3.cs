/*
 * Runs two remote requests in turn as an Itest plugin: each builds an XML "Data" message from a
 * two-item list, creates a ClientAdapter with a different number, sets up and registers its
 * channel, sends the message via ActivateRemoteObject and prints the reply.
 */
namespace Remtest
{ 
	using System;
	using System.Collections;
	
	
	public class Plugin3 : Itest
	{
		
		public bool test()
		{
			ClientAdapter client;
			


					ArrayList ParamList=new ArrayList();

					Console.WriteLine("\n simulating the test using Plugin 3 as a remote service ....");
					Console.WriteLine(" ------------------------------------------------------------\n");

				

				ParamList.Add(" Tomas");
				ParamList.Add(" is cool");

				// Channel setup precedes registration; the string it returns is printed as the
				// service source.
				client=new ClientAdapter(1);
				String ch=client.SetupChannel();

				client.RegisterChannel();
				Console.WriteLine("I requested Data concatinating service From:{0}",ch);
				string msg=XMLmanage.CreateXMLMessage("Data",ParamList);
				string res=client.ActivateRemoteObject(msg).ToString();
				Console.Write("I have recieved the results:");
				Console.WriteLine(res);

				// Clearing lets the list be reused, so the second message holds only the two new
				// items.
				ParamList.Clear();
				ParamList.Add(" Tomas");
				ParamList.Add(" is nice");

				client=new ClientAdapter(2);
				ch=client.SetupChannel();

				client.RegisterChannel();
				Console.WriteLine("I requested Data service From:{0}",ch);
				msg=XMLmanage.CreateXMLMessage("Data",ParamList);
				res=client.ActivateRemoteObject(msg).ToString();
				Console.Write("I have recieved the results:");
				Console.WriteLine(res);

				
			
				// Reached only if no call above threw.
				return true;
			}
		}
	}
