/*
 * Reads a remote host and port from an XML node, creates a binary TCP client channel, registers it
 * with remoting at most once, and sends a message to a remote ServerAdapter at that address.
 * Callers construct first, then call SetupChannel before RegisterChannel, since RegisterChannel
 * reads chan, and then ActivateRemoteObject.
 */
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Xml;


namespace Remtest
{
    public class ClientAdapter
    {
        private string Host;
        private string Port;
        private ServerAdapter proxy = null;
        private TcpClientChannel chan = null;


        public ClientAdapter(int host)
       {
            try
            {
                XmlNode node = XMLmanage.IntializeXML("clientconfig.xml");
                // Children are read in pairs: entry host uses child 2*host as the host and
                // 2*host+1 as the port, so host 1 reads children 2 and 3; on failure the error is
                // only printed and Host and Port stay null.
                Host = node.ChildNodes[host * 2].InnerText;
                Port = node.ChildNodes[host * 2 + 1].InnerText;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
       public ClientAdapter(string msg)
        {
            try
            {
                XmlNode node = XMLmanage.IntializeXMLString(msg);
                Host = node.ChildNodes[0].InnerText;
                Port = node.ChildNodes[1].InnerText;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        public string SetupChannel()
        {
            try
            {
                // RegisterChannel matches channels by this "sender" name.
                chan = new TcpClientChannel("sender", new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider());
                return Host;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
            
        }

        public void RegisterChannel()
        {
            bool registered = false;
            try
            {
                IChannel[] registeredChannels = System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels;

                // The remoting runtime rejects a second channel with the same name, so
                // registration is skipped when the name already exists.
                for (int i = 0; i < registeredChannels.Length; ++i)
                    if (this.chan.ChannelName == registeredChannels[i].ChannelName)
                        registered = true;

                if (!registered)
                    System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(this.chan);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        
       
        public object ActivateRemoteObject(string message)
        {
            try
            {
                this.proxy = (ServerAdapter)Activator.GetObject(typeof(ServerAdapter), "tcp://" + Host + ":" + Port + "/remoteobj");
                return proxy.Request(message);
            }
            catch(Exception e)
            {
               Console.WriteLine(e.Message);
               // Unlike the other methods, the error is rethrown after printing.
               throw;
            }
            
        }
    }
}
