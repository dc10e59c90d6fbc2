/*
 * Runs the Itest check by sending two XML-wrapped "Data" requests, each through its own
 * ClientAdapter, and printing the name each adapter reports and the text each request returns.
 */
using System;
using System.Collections;

namespace Remtest {
    public class Plugin4 : Itest {
 // This is a remote-type 'service' that requests a result from other Peers
 // and returns the results.
 // Remote object request is obtained from a local XML-encoded messages source

 public bool test() {
  ClientAdapter MyAdapter;
    ArrayList arg1 = new ArrayList();
    Console.WriteLine("\n simulating the test using Plugin 4" 
       + " as a remote service ....");
    Console.WriteLine(" ---------------------------------------\n");
    arg1.Add(" The World");
 arg1.Add(" is cool");
    MyAdapter = new ClientAdapter(1);
 string RemoteName;

    // The channel is set up and then registered before the message is sent; the returned name is
    // used only for the console line.
    RemoteName = 
    MyAdapter.SetupChannel();
 
 MyAdapter.RegisterChannel();
    Console.WriteLine(
 "I requested Data service From:{0}", 
 RemoteName);
 
 string TransportMessage = XMLmanage.CreateXMLMessage("Data",arg1);
 string RetVal =    MyAdapter.ActivateRemoteObject(TransportMessage).ToString();

    Console.Write(
       "I have recieved the results:");
 Console.WriteLine(RetVal);
 // Clearing the list makes the second message carry just the two new strings, not all four.
 arg1.Clear();
    arg1.Add(" The world");
 arg1.Add(" is nice");
    MyAdapter = new ClientAdapter(2);
 
    RemoteName = 
    MyAdapter.SetupChannel();
 
 MyAdapter.RegisterChannel();
    Console.WriteLine(
 "I requested Data service From:{0}", 
 RemoteName);
 
 TransportMessage = XMLmanage.CreateXMLMessage("Data",arg1);
 RetVal =   MyAdapter.ActivateRemoteObject(TransportMessage).ToString();

    Console.Write(
       "I have recieved the results:");
 Console.WriteLine(RetVal);
 // Returns true whenever no call throws; the received text is printed but never checked.
 return true;
 }
    }
}
