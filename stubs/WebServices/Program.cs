// Stand-in for the Steam Web API and IGDB, which can't be reached from here: this program runs the
// server that answers their calls from data/ on 127.0.0.1.

using System;
using System.Threading;

namespace GameEnd.Stubs.WebServices
{
    internal static class Program
    {
        /// <summary>
        /// Serves on the port given as the first argument (5080 by default) until Enter is pressed,
        /// or for good when standard input is closed.
        /// </summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var server = new StandInServer(port);
            server.Start();
            Console.WriteLine($"Stand-in Steam Web API and IGDB listening on {server.Address}");

            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }

            server.Stop();
        }
    }
}
