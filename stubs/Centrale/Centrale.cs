// Stand-in for the house's central unit ("centrale"): it listens on 127.0.0.1 and answers each
// 4-byte command (centrale, function, logical device, level) with the report of that address,
// keeping each address's state. Usage: mono Centrale.exe [port]
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

class Centrale
{
    static readonly int[] Modes = { 94, 95, 96, 105, 106, 107 };
    static readonly Dictionary<string, int[]> States = new Dictionary<string, int[]>();

    static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 10001);
        listener.Start();
        while (true)
        {
            Thread panel = new Thread(Serve);
            panel.IsBackground = true;
            panel.Start(listener.AcceptTcpClient());
        }
    }

    static void Serve(object client)
    {
        using (TcpClient tcp = (TcpClient)client)
        {
            NetworkStream stream = tcp.GetStream();
            byte[] cmd = new byte[4];
            while (stream.Read(cmd, 0, 4) == 4)
            {
                byte[] data;
                lock (States)
                    data = Apply(cmd[0] + "/" + cmd[1] + "/" + cmd[2], cmd[1], cmd[3]);
                byte[] report = new byte[5 + data.Length];
                report[0] = cmd[0];
                report[1] = cmd[1];
                report[2] = cmd[2];
                report[4] = (byte)data.Length;
                data.CopyTo(report, 5);
                stream.Write(report, 0, report.Length);
            }
        }
    }

    static byte[] Apply(string address, int fnc, int level)
    {
        int[] s;
        if (fnc == 20)
        {
            // level, mode, preset, target, value
            if (!States.TryGetValue(address, out s))
                States[address] = s = new int[] { 1, 94, 26, 2940, 2930 };
            if (level == 21)
                s[3] += 5;
            else if (level == 22)
                s[3] -= 5;
            else if (level == 25 || level == 26 || level == 93)
                s[2] = level;
            else if (level == 30)
                s[1] = Modes[(Array.IndexOf(Modes, s[1]) + 1) % Modes.Length];
            else if (level == 104)
                s[0] = 1 - s[0];
            return new byte[] { (byte)s[0], (byte)s[1], (byte)s[2], (byte)(s[3] >> 8), (byte)s[3], (byte)(s[4] >> 8), (byte)s[4] };
        }
        if (fnc == 31)
        {
            // state (37 off, else the source playing), last source chosen
            if (!States.TryGetValue(address, out s))
                States[address] = s = new int[] { 37, 38 };
            if (level == 34)
                s[0] = s[0] == 37 ? s[1] : 37;
            else if ((level >= 38 && level <= 42) || (level >= 71 && level <= 73))
                s[0] = s[1] = level;
            return new byte[] { (byte)s[0] };
        }
        States[address] = s = new int[] { level };
        return new byte[] { (byte)s[0] };
    }
}
