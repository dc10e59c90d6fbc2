/*
 * Reads a port number from socketserverconfig.xml, listens on the loopback address at that port
 * and hands each accepted socket to a new threadproc, which runs on its own thread. The accept
 * loop never ends on its own.
 */
using System;
using System.Threading;
using System.Xml;
using System.Net;
using System.Net.Sockets;

namespace Remtest
{
    public class socketserver
    {
        public void ServerProc()
        {
            int port = 0;

            try
            {
                XmlNode configNode = XMLmanage.IntializeXML("socketserverconfig.xml");
                // The port is the text of the first child of the returned node. A missing node or
                // non-numeric text throws, so the method returns before listening.
                port = Int32.Parse(configNode.FirstChild.InnerText);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }

            try
            {
                TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.1"), port);
                listener.Start();
                while (true)
                {
                    Socket sock = listener.AcceptSocket();
                    threadproc t_proc = new threadproc(sock);
                    Thread serverthread = new Thread(new ThreadStart(t_proc.proc));
                    // Each connection gets its own thread, so the loop goes straight back to
                    // accepting while the thread reads and later closes the socket.
                    serverthread.Start();
                }
            }
            catch(SocketException se)
            {
                if(se.SocketErrorCode == SocketError.AddressAlreadyInUse)
                {
                    Console.WriteLine("\n  Connection to this port failed.");
                    Console.WriteLine("\n  Another server is listening on this port.\n\n");
                }
                else
                    Console.WriteLine(se.Message);
            }
        }
    }
}
