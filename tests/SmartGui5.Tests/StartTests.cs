/*
 * Starts the built exe under mono twice. The first start connects to the central unit named by its
 * sample design, and the second exits with code 0 while the first keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace SmartGui5.Tests
{
    public class StartTests
    {
        private static Process Start()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "SmartGui5.exe");
            info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            info.UseShellExecute = false;
            return Process.Start(info);
        }

        [Fact]
        public void FirstStartOpensTheMainWindowAndASecondStartEndsAtOnce()
        {
            // the sample design beside the exe points at its central unit on 127.0.0.1:10001
            TcpListener central = new TcpListener(IPAddress.Loopback, 10001);
            central.Start();
            Process first = Start();
            try
            {
                // Polls up to 300 times at 100 ms, about 30 seconds, for the first window's
                // connection.
                for (int i = 0; i < 300 && !central.Pending(); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(central.Pending(), "the main window did not connect");
                Process second = Start();
                Assert.True(second.WaitForExit(30000), "a second start did not end");
                Assert.Equal(0, second.ExitCode);
                Assert.False(first.HasExited);
            }
            finally
            {
                // Runs even when an assert fails, so no process is left holding the port.
                first.Kill();
                central.Stop();
            }
        }
    }
}
