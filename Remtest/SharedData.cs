/*
 * Holds process-wide static state: a non-generic queue paired with a manual-reset event for the
 * server side, and a matching pair for the client side.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Remtest
{
    public class SharedData
    {
        public static System.Collections.Queue ServerQ = new System.Collections.Queue();
        /// <summary>
        /// Starts unsignaled; once Set, it stays signaled for every waiter until Reset is called.
        /// </summary>
        public static System.Threading.ManualResetEvent Serverev = new System.Threading.ManualResetEvent(false);

        public static System.Collections.Queue ClientQ = new System.Collections.Queue();
        public static System.Threading.ManualResetEvent Clientev = new System.Threading.ManualResetEvent(false);

        public SharedData()
        {

        }

    }
}
