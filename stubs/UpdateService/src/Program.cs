// Stand-in for the vendor's update and licence web service (see UpdateServer.cs): the command line.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace UpdateService
{
    static class Program
    {
        // UpdateService.exe <packages folder> [--cert <file.pfx>] <port>...
        static void Main(string[] args)
        {
            X509Certificate2 cert = null;
            List<int> ports = new List<int>();
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--cert") cert = new X509Certificate2(args[++i], "");
                else ports.Add(int.Parse(args[i]));
            }
            UpdateServer server = new UpdateServer(args[0], cert);
            foreach (int port in ports)
                Console.WriteLine("Update service stand-in on 127.0.0.1:" + server.Start(port) + ", packages in " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
