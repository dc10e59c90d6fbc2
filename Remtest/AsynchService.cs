/*
 * Runs a consumer loop over the shared server queue, which holds each request as a pair: the XML
 * message, then its HiResTimer. For each request it sleeps waittime milliseconds, stops the timer,
 * appends the elapsed microseconds to two text files, and replies with a TestResult XML message
 * through a ClientAdapter built from the request. When the queue is empty, the loop blocks on
 * SharedData.Serverev.
 */
namespace Remtest
{
	using System;
	using System.Collections;
	using System.Threading;

	/// <summary>
	/// Takes queued requests off the shared server queue and answers them.
	/// This version uses the strict FIFO method.  No PID recognition.
	/// </summary>
	public class AsynchService
	{
		int left;
		string msg;
		string result;
		Hashtable table;
		HiResTimer total;
		public int waittime=0;

		public AsynchService()
		{
			total=null;
			left=0;
			msg=null;
			table = new Hashtable();
		}

		public void DQ()
		{
			try
			{
				for(;;)
				{
					System.Xml.XmlNode xnode;
					string host;
					lock (SharedData.ServerQ)
					{
						if (SharedData.ServerQ.Count > 0)
						{
							// Two dequeues per request, so the producer must enqueue the message
							// and its timer together.
							msg = SharedData.ServerQ.Dequeue().ToString();
							total = (HiResTimer)SharedData.ServerQ.Dequeue();
							left=SharedData.ServerQ.Count;
							// Clears the event so that the wait below blocks until the next
							// signal.
							SharedData.Serverev.Reset();
						}
					}

					try
					{
						if (msg!=null)
						{
							xnode=XMLmanage.IntializeXMLString(msg);
							host=xnode.ChildNodes[0].InnerText;
							threadproc();
						}
					}
					catch(Exception e)
					{
						// A request that fails is dropped; the loop goes on to the next one.
						Console.WriteLine(e.Message);
					}

					// Waits only if the queue was empty after the last dequeue; otherwise it takes
					// the next pair at once.
					if (left == 0)
					{	
						SharedData.Serverev.WaitOne();
					}
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		private void threadproc() 
		{
			result=Process();
			total.Stop();

			// Both writers append, so each request adds one line to each file.
			System.IO.StreamWriter sw = new System.IO.StreamWriter("../../../../comparison21/executive/bin/debug/processtime.txt",true); 
			System.IO.StreamWriter lsw = new System.IO.StreamWriter("../../../../comparison21/executive/bin/debug/lastprocesstime.txt",true);  
			 sw.WriteLine(total.ElapsedMicroseconds); 
            lsw.WriteLine(total.ElapsedMicroseconds); 
            lsw.Close();
            sw.Close();
         
			send(result, msg);
		}

		private string Process()
		{
			System.Threading.Thread.Sleep(waittime);
			return "request processed";
		}

		private void send(string result, string msg) 
		{
			System.Collections.ArrayList thinglist = new ArrayList();
			// The reply channel is set up from the request message itself.
			ClientAdapter client = new ClientAdapter(msg);
			client.SetupChannel();
			client.RegisterChannel();

			thinglist.Add(result);
			string sendingstring = XMLmanage.CreateXMLMessage("TestResult",thinglist);
			client.ActivateRemoteObject(sendingstring);
		}
		
	}
}
