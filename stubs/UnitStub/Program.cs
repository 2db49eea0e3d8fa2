// The stand-in unit's command line; see Unit.cs.
using System;

namespace UnitStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            Unit unit = new Unit();
            int n = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--version" && i + 1 < args.Length)
                {
                    unit.sVersion = args[++i];
                }
                else if (args[i] == "--not-ready")
                {
                    unit.bNotReady = true;
                }
                else
                {
                    args[n++] = args[i];
                }
            }

            if (n == 2 && args[0] == "udp")
            {
                unit.StartUdp(int.Parse(args[1])).Join();
            }
            else if (n == 2 && args[0] == "tcp-listen")
            {
                unit.RunTcpListen(int.Parse(args[1]));
            }
            else if (n == 3 && args[0] == "tcp-connect")
            {
                unit.RunTcpConnect(args[1], int.Parse(args[2]));
            }
            else if (n == 2 && args[0] == "serial")
            {
                unit.RunSerial(args[1]);
            }
            else
            {
                Console.Error.WriteLine("usage: UnitStub.exe (udp PORT | tcp-listen PORT | tcp-connect HOST PORT | serial PATH)"
                                        + " [--version 2.00] [--not-ready]");
                return 2;
            }
            return 0;
        }
    }
}
