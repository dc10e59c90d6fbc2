/*
 * Opens a TCP connection to a host and port read from XML and writes ASCII text to it. The address
 * comes from a config file, two consecutive child nodes per host, or from an XML string;
 * SetupChannel must run before send or close, which use its client and stream.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using Remtest;

namespace Remtest
{
    public class Client
    {
        private string Host;
        private string Port;
        private Stream s;
        TcpClient tcpc;
        ASCIIEncoding enc;

        public Client(int host)
        {
            try
            {
                System.Xml.XmlNode node = XMLmanage.IntializeXML("clientconfig.xml");
                // Host n reads child nodes 2n and 2n+1, so host 1 uses nodes 2 and 3.
                Host = node.ChildNodes[host*2].InnerText;
                Port = node.ChildNodes[host*2+1].InnerText;
            }
            catch (Exception e)
            {
                // On failure Host and Port stay null, so SetupChannel later throws.
                Console.WriteLine(e.Message);
            }
        }
        public Client(string msg)
        {
            try
            {
                System.Xml.XmlNode node = XMLmanage.IntializeXMLString(msg);
                Host = node.ChildNodes[0].InnerText;
                Port = node.ChildNodes[1].InnerText;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        public void SetupChannel()
        {
            try{
                tcpc = new TcpClient();
                tcpc.Connect(Host, Int32.Parse(Port));
                s = tcpc.GetStream();
            }
            catch{
                Console.WriteLine("connection error");
                // Rethrows after logging so callers still see the failure.
                throw;
                }
        }
        public void send(string message)
        {
            if (s.CanWrite)
            {
                // Characters outside ASCII are written as '?'.
                enc = new ASCIIEncoding();
                byte[] b = enc.GetBytes(message);
                s.Write(b, 0, b.Length);
            }
        }
        public void close()
        {
            tcpc.Close();
        }
    }
}
