/*
 * Reads one connection a byte at a time until the buffered text ends with "</msg>". It then passes
 * the whole text, terminator included, to SynchServices.TestSelf and closes the socket.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;

namespace Remtest
{
    public class threadproc
    {
        private Socket _sock = null;
        public threadproc(Socket sock)
        {
            _sock = sock;
        }

        public void proc()
        {
            StringBuilder sb = new StringBuilder();
            byte[] bytes = new byte[1];
            char b = ' ';
            int msglength = "</msg>".Length;

            while (true)
            {
                int length;
                try
                {
                    length = _sock.Receive(bytes, 0, 1, SocketFlags.None);
                }
                catch
                {
                    Console.WriteLine("cannot recieve bytes");
                    break;
                }
                // Zero bytes means the peer closed the connection. The unfinished buffer is then
                // dropped and only the socket is closed.
                if (length == 0)
                    break;
                // Each byte becomes one char, so a multi-byte character arrives as several chars.
                b = (char)bytes[0];
                sb.Append(b);
                int curlength = sb.Length;
                bool isEqual = false;
                // Compares the last six buffered chars with "</msg>", working backwards. With
                // fewer than six chars the loop never runs and isEqual stays false. For example,
                // "a</msg" fails at once on 'g' versus '>'.
                for (int x = 0; x < msglength && curlength >= msglength; x++)
                {
                    if (sb[curlength - x - 1] != "</msg>"[msglength - x - 1])
                    {
                        isEqual = false;
                        break;
                    }
                    isEqual = true;
                }
                if (isEqual)
                {
                    // Queued with its started timer, as the other transports queue a request.
                    new SynchServices().TestSelf(sb.ToString());
                    // Only one message is handled per connection, and any bytes after it are never
                    // read.
                    break;
                }
            }
            _sock.Close();
        }
    }
}
