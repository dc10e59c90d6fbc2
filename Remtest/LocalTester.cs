/*
 * Load test that sends a set number of fixed-size XML messages over remoting and then waits for as
 * many replies. request builds one payload, opens a fresh channel per message and counts each
 * send. Test then calls DQ once per send. DQ blocks on the shared SharedData.ClientQ queue and its
 * Clientev event.
 */
using System;

using Remtest;
using System.Xml;
using System.Collections;
using System.Text;

namespace Remtest
{
    public class LocalTester
    {
        private int size;
        private int msg_num;
        private int count;
        /// <summary>
        /// Both arguments must be decimal integer strings, or Int32.Parse throws.
        /// </summary>
        public LocalTester(string _size, string _msg_num)
        {
            this.size = Int32.Parse(_size);
            this.msg_num = Int32.Parse(_msg_num);
            this.count = 0;
        }
        public void Test()
        {
            request();
            // Each DQ call takes one queued item, so Test returns only after msg_num items were
            // dequeued.
            while (count > 0)
            {
                DQ();
                count--;
            }

        }
        private void request()
        {
            ClientAdapter c;
            ArrayList s=new ArrayList();
            string s1, serverport;
            int i;
            StringBuilder sb = new StringBuilder();
            sb.Append("<mssg>");
            // The body holds size characters, so size 3 gives "<mssg>aaa</mssg>".
            for (i = 0; i < this.size; i++)
                sb.Append("a");
            sb.Append("</mssg>");
            string mssg = sb.ToString();
            serverport = XMLmanage.IntializeXML("serverconfig.xml").FirstChild.InnerText;
            for (i = 0; i < msg_num; i++)
            {
                s.Clear();
                s.Add("<msg><host>" + System.Net.Dns.GetHostName() + "</host><port>" + serverport + "</port>" + mssg + "</msg>");

                // A new adapter is created, set up and registered for every message before
                // activation.
                c = new ClientAdapter(0);
                c.SetupChannel();
                c.RegisterChannel();
                s1 = XMLmanage.CreateXMLMessage("TestSelf", s);
                c.ActivateRemoteObject(s1);
                count ++;
            }
        }
        private string DQ()
        {
            // Holds the queue length left after a dequeue.
            int left = 0;
            string tmp = null;
            while (tmp == null)
            {

                lock (SharedData.ClientQ)
                {
                    if (SharedData.ClientQ.Count != 0)
                    {
                        tmp = SharedData.ClientQ.Dequeue().ToString();
                        left = SharedData.ClientQ.Count;
                        // The event is reset under the lock after a dequeue, so a later wait
                        // blocks until it is signalled again.
                        SharedData.Clientev.Reset();
                    }
                }
                if (tmp != null) return tmp;
                // The loop waits only when nothing was taken, then retries once the event is set.
                if (left == 0) SharedData.Clientev.WaitOne();
            }
            return null;
        }

    }
}
