/*
 * Shared helpers for the GUI tests. Design reads the sample design beside the exe, patches its
 * port and creation date, and writes it back encoded. Touchpanel opens frmMain on that file, with
 * the test's TcpListener as the central unit. It then reads the 4-byte commands the window sends
 * and writes reports back. Parallel runs are off for the assembly because the tests share static
 * frmMain fields, the PATH and port 10001.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Cyladex.SmartGUI;
using SmartGui5;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartGui5.Tests
{
    /// <summary>House design files as DomStudio writes them: each byte XOR 255, then 3 check bytes.</summary>
    internal static class Design
    {
        /// <summary>The sample design shipped beside the exe, as XML.</summary>
        internal static string Sample(int port, DateTime created)
        {
            byte[] file = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GUI Data", "GUI.xml"));
            // Drops the three trailing check bytes before undoing the XOR.
            string xml = Encoding.UTF8.GetString(file.Take(file.Length - 3).Select(b => (byte)(b ^ 255)).ToArray());
            // Each Replace needs the shipped attribute text to match exactly; where it doesn't,
            // the shipped port or date stays.
            return xml.Replace("portnr=\"10001\"", "portnr=\"" + port + "\"")
                      .Replace("dag=\"1\" maand=\"12\" jaar=\"2026\"", string.Format("dag=\"{0}\" maand=\"{1}\" jaar=\"{2}\"", created.Day, created.Month, created.Year));
        }

        /// <summary>Writes the design to a temp file; a demo design gets the matching check bytes.</summary>
        internal static string Write(string xml, bool demo)
        {
            byte[] data = Encoding.UTF8.GetBytes(xml);
            long calc = 0;
            for (int i = 0; i < data.Length; i++)
            {
                // Bytes at indexes 0, 7, 14 and so on are subtracted and the rest added; the sum
                // is clamped at 0 and reset to 1000000 past 10000000000.
                calc += i % 7 == 0 ? -data[i] : data[i];
                if (calc < 0) calc = 0;
                if (calc > 10000000000L) calc = 1000000;
            }
            while (calc < 1000000) calc *= 27;
            // Example: calc 1234567 over 1000 bytes gives 1234, cast to the byte 210, and
            // remainder 567, cast to 55.
            byte val = (byte)(calc / data.Length), mod = (byte)(calc % data.Length);
            // Only the first byte depends on demo: val itself for a demo design, val + 1
            // otherwise. With 210 and 55 the third byte is (2100 + 385) / 2 = 1242, cast to 218.
            byte[] check = { (byte)(demo ? val : val + 1), mod, (byte)((val * 10 + mod * 7) / 2) };
            string path = Path.GetTempFileName();
            // The check bytes are XORed with 255 along with the data.
            File.WriteAllBytes(path, data.Concat(check).Select(b => (byte)(b ^ 255)).ToArray());
            return path;
        }
    }

    /// <summary>The main window on the sample design, with the test as its central unit on 127.0.0.1.</summary>
    internal sealed class Touchpanel : IDisposable
    {
        internal readonly frmMain Form;
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly TcpClient central;

        internal Touchpanel(bool demo = false, int daysOld = 0, Func<string, string> edit = null)
        {
            listener.Start();
            // The listener's OS-chosen port goes into the design, so the window connects back to
            // this test; daysOld backdates the creation date.
            string xml = Design.Sample(((IPEndPoint)listener.LocalEndpoint).Port, DateTime.Today.AddDays(-daysOld));
            Form = new frmMain(Design.Write(edit == null ? xml : edit(xml), demo));
            // Waits for the window's connection; the accepted client is the test's end of the
            // link.
            central = listener.AcceptTcpClient();
            // A 5-second read timeout makes a missing command fail the test instead of hanging it.
            central.ReceiveTimeout = 5000;
            Form.Show();
        }

        internal T Button<T>(string name) where T : TTTwoStateButton
        {
            // Every control on the form is cast to TTTwoStateButton, and Single fails when no
            // button or more than one has the name.
            return (T)Form.Controls.Cast<TTTwoStateButton>().Single(b => b.mItem.mName == name);
        }

        /// <summary>The next command the panel sent: centrale, function, logical device, level.</summary>
        internal byte[] Command()
        {
            byte[] cmd = new byte[4];
            // Read may return fewer bytes than asked, so the loop adds up r until four have
            // arrived; a 0 means the panel closed the connection.
            for (int n = 0, r; n < 4; n += r)
            {
                r = central.GetStream().Read(cmd, n, 4 - n);
                Assert.True(r > 0, "the panel closed its connection");
            }
            return cmd;
        }

        internal void Report(int cen, int fnc, int ld, params byte[] data)
        {
            // Header: centrale, function, logical device, a zero byte and the data length; the
            // data bytes follow.
            byte[] head = { (byte)cen, (byte)fnc, (byte)ld, 0, (byte)data.Length };
            central.GetStream().Write(head.Concat(data).ToArray(), 0, head.Length + data.Length);
        }

        internal static void Click(Control control)
        {
            // OnClick is protected, so reflection calls it to raise Click as a tap would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        internal static void WaitFor(Func<bool> condition)
        {
            // Up to 500 rounds of 10 ms, about 5 seconds, pumping the message loop so UI-thread
            // handlers run; the final check fails the test if the condition never held.
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        public void Dispose()
        {
            // Owned forms such as zone and camera views close first, then the main window, the
            // socket and the listener.
            foreach (Form owned in Form.OwnedForms)
                owned.Close();
            Form.Close();
            central.Close();
            listener.Stop();
        }
    }
}
