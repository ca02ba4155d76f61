/*
 * Drives the main window through Touchpanel, which acts as the central unit over TCP, and checks
 * what the window shows and what it sends. Clicks go through Control.OnClick. Answers are awaited
 * with WaitFor, which pumps the message loop so report handlers can update the buttons. Designs
 * are edited as XML text before the window loads them. The camera test serves one HTTP answer from
 * a local listener, and the web link test puts a shell script named xdg-open first on the PATH.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cyladex.SmartGUI;
using Xunit;

namespace SmartGui5.Tests
{
    public class PanelTests
    {
        /// <summary>Puts copies of the Hall light item in front of the element that starts with <paramref name="before"/>.</summary>
        private static string HallLights(string xml, string before, int copies)
        {
            // Regex.Match takes the first Hall light element whole, attributes included, so every
            // copy keeps the same address.
            string hall = Regex.Match(xml, "<ITEM [^>]*name=\"Hall light\"[^>]*/>").Value;
            // Replace inserts the copies before every occurrence of before, so the string should
            // occur once in the design.
            return xml.Replace(before, string.Concat(Enumerable.Repeat(hall, copies)) + before);
        }

        [Fact]
        public void FirstPageShowsTheButtonOfEachItemsKind()
        {
            using (Touchpanel panel = new Touchpanel())
            {
                Assert.Equal("Home", panel.Form.Text);
                Assert.Equal(Color.FromArgb(0, 0, 64), panel.Form.BackColor);
                // mPortrait and mResolution are static frmMain fields, set from the design's 240
                // by 320 size.
                Assert.True(frmMain.mPortrait);
                Assert.Equal(ImageSelector.RES_QVGA, frmMain.mResolution);
                // One control per Home item, in item order: the sensor and audio items get their
                // own types, the camera item TTCamera, and the relay and GOTO a plain
                // TTTwoStateButton.
                Assert.Equal(new[] { typeof(TTSensor), typeof(TTAudio), typeof(TTTwoStateButton), typeof(TTCamera), typeof(TTTwoStateButton) },
                    panel.Form.Controls.Cast<Control>().Select(c => c.GetType()));
                // Buttons stack 40 pixels apart from the top.
                Assert.Equal(new[] { 0, 40, 80, 120, 160 }, panel.Form.Controls.Cast<Control>().Select(c => c.Top));
                Assert.Equal(new[] { "Home", "Dining room", "Regimes" }, panel.Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            }
        }

        [Fact]
        public void ASensorOrAudioItemWithoutItsZoneIsAPlainButton()
        {
            // With the zone elements renamed, the sensor and audio items have no zone to bind to.
            using (Touchpanel panel = new Touchpanel(edit: xml => xml.Replace("<SENSORZONE ", "<NOZONE ").Replace("<AUDIOZONE ", "<NOZONE ")))
            {
                Assert.Equal(typeof(TTTwoStateButton), panel.Button<TTTwoStateButton>("Living room").GetType());
                Assert.Equal(typeof(TTTwoStateButton), panel.Button<TTTwoStateButton>("Kitchen audio").GetType());
            }
        }

        [Fact]
        public void GotoItemsAndTheMenuSwitchPages()
        {
            // a first page taller than the window, scrolled down to its GOTO item
            using (Touchpanel panel = new Touchpanel(edit: xml => HallLights(xml, "<GOTO target=\"1\"", 4)))
            {
                // The page is scrolled far down before the switch; the tops checked afterwards
                // show the new page starts unscrolled at 0.
                panel.Form.AutoScrollPosition = new Point(0, 1000);
                Touchpanel.Click(panel.Button<TTTwoStateButton>("Dining room"));
                Assert.Equal("Dining room", panel.Form.Text);
                Assert.Equal(new[] { "Table dimmer", "Home" }, panel.Form.Controls.Cast<TTTwoStateButton>().Select(b => b.mItem.mName));
                Assert.Equal(new[] { 0, 40 }, panel.Form.Controls.Cast<Control>().Select(c => c.Top));
                Touchpanel.Click(panel.Button<TTTwoStateButton>("Home"));
                // Home again: its five items plus the four inserted Hall light copies.
                Assert.Equal(9, panel.Form.Controls.Count);
                // The third menu entry opens the third page, whose six regime items become six
                // controls.
                panel.Form.Menu.MenuItems[2].PerformClick();
                Assert.Equal("Regimes", panel.Form.Text);
                Assert.Equal(6, panel.Form.Controls.Count);
            }
        }

        [Fact]
        public void AClickSwitchesAnItemThroughTheCentralUnit()
        {
            // the Dining room page holds a twin of the Hall light, at the same address
            using (Touchpanel panel = new Touchpanel(edit: xml => HallLights(xml, "<GOTO target=\"0\"", 1)))
            {
                TTTwoStateButton relay = panel.Button<TTTwoStateButton>("Hall light");
                Touchpanel.Click(relay);
                // The button waits until the central unit answers; the command is centrale 1,
                // function 1, device 5, level 255.
                Assert.True(relay.mWaiting);
                Assert.Equal(new byte[] { 1, 1, 5, 255 }, panel.Command());
                // Echoing the command back as a report clears the wait and turns the button on.
                panel.Report(1, 1, 5, 255);
                Touchpanel.WaitFor(() => !relay.mWaiting);
                Assert.True(relay.mOn);
                Touchpanel.Click(panel.Button<TTTwoStateButton>("Dining room"));
                // The twin on the Dining room page shares the address, so it already shows on, and
                // its click sends 0.
                Touchpanel.Click(panel.Button<TTTwoStateButton>("Hall light"));
                Assert.Equal(new byte[] { 1, 1, 5, 0 }, panel.Command());
            }
        }

        [Fact]
        public void AReportReachesTheButtonsOfItsAddressOnly()
        {
            using (Touchpanel panel = new Touchpanel())
            {
                TTSensor sensor = panel.Button<TTSensor>("Living room");
                TTAudio audio = panel.Button<TTAudio>("Kitchen audio");
                TTTwoStateButton relay = panel.Button<TTTwoStateButton>("Hall light");
                // These two reports each differ from the Hall light's 1, 1, 5 in one field, so the
                // relay must stay off.
                panel.Report(1, 1, 6, 255);
                panel.Report(2, 1, 5, 255);
                // Level, mode and preset, then two big-endian pairs: 0x0B7C = 2940 for the target
                // and 0x0B72 = 2930 for the value.
                panel.Report(1, 20, 3, 1, 95, 25, 0x0B, 0x7C, 0x0B, 0x72);
                panel.Report(1, 31, 1, 39);
                // The audio report goes last, so waiting for its level gives the earlier reports
                // time to be handled.
                Touchpanel.WaitFor(() => audio.mItem.mLvl == 39);
                Assert.False(relay.mOn);
                Assert.Equal(new[] { 1, 95, 25, 2940, 2930 }, new[] { sensor.mSensor.mLevel, sensor.mSensor.mMode, sensor.mSensor.mPreset, sensor.mSensor.mTarget, sensor.mSensor.mValue });
            }
        }

        [Fact]
        public void AnExpiredDemoDesignIsRefusedAndOneWithinItsDaysOpens()
        {
            // Five days old is past the four days a demo design gets; the constructor throws a
            // message naming the evaluation.
            string expired = Design.Write(Design.Sample(1, DateTime.Today.AddDays(-5)), true);
            Assert.Contains("evaluation", Assert.ThrowsAny<Exception>(() => new frmMain(expired)).Message);
            // Two days old is within the limit, so the window opens on Home.
            using (Touchpanel panel = new Touchpanel(demo: true, daysOld: 2))
                Assert.Equal("Home", panel.Form.Text);
        }

        [Fact]
        public void ACameraItemShowsThePictureFromItsUrl()
        {
            // Port 0 lets the OS choose a free port, read back from LocalEndpoint for the URL.
            TcpListener camera = new TcpListener(IPAddress.Loopback, 0);
            camera.Start();
            MemoryStream png = new MemoryStream();
            new Bitmap(3, 2).Save(png, ImageFormat.Png);
            // Serves one request: reads it once, then answers with a minimal HTTP/1.0 header and
            // the 3 by 2 PNG.
            Task serve = Task.Run(() =>
            {
                using (TcpClient client = camera.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] head = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: image/png\r\nContent-Length: " + png.Length + "\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(png.ToArray(), 0, (int)png.Length);
                }
            });
            string url = "http://127.0.0.1:" + ((IPEndPoint)camera.LocalEndpoint).Port + "/camera.png";
            using (Touchpanel panel = new Touchpanel(edit: xml => xml.Replace("http://127.0.0.1:10080/camera.png", url)))
            {
                Touchpanel.Click(panel.Button<TTCamera>("Front door camera"));
                // The camera click opens one owned form whose first control is the picture box,
                // tagged with its URL.
                PictureBox picture = (PictureBox)panel.Form.OwnedForms.Single().Controls[0];
                Assert.Equal(url, picture.Tag.ToString());
                // The picture arrives asynchronously; its 3 by 2 size shows it came from this
                // server.
                Touchpanel.WaitFor(() => picture.Image.Size == new Size(3, 2));
            }
            camera.Stop();

            // a malformed URL is reported once as the design loads; the panel opens and its camera shows no picture
            int reported = 0;
            // A Windows Forms timer ticks on the UI thread even inside a modal dialog's loop, so
            // it can close the box the window shows while loading.
            Timer dismiss = new Timer { Interval = 50 };
            dismiss.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    reported++;
                    box.Close();
                }
            };
            dismiss.Start();
            using (Touchpanel panel = new Touchpanel(edit: xml => xml.Replace("http://127.0.0.1:10080/camera.png", "front door camera")))
            {
                dismiss.Stop();
                // Exactly one modal box came up while the design loaded.
                Assert.Equal(1, reported);
                Touchpanel.Click(panel.Button<TTCamera>("Front door camera"));
                // With an unusable URL the picture box carries no Tag.
                Assert.Null(((PictureBox)panel.Form.OwnedForms.Single().Controls[0]).Tag);
            }
        }

        [Fact]
        public void AWebLinkItemOpensItsTarget()
        {
            // a stand-in xdg-open, first on the PATH, writes the arguments it gets, one a line
            string bin = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string args = Path.Combine(bin, "args");
            Directory.CreateDirectory(bin);
            // The script writes a .tmp file and renames it, so WaitFor never reads a half-written
            // args file.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + args + ".tmp\nmv " + args + ".tmp " + args + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Put in front, the script directory is found first; finally restores the old PATH
            // even when an assert fails.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                // Turns the camera item into function 1005, with a target whose &amp; the XML
                // reader decodes to a plain &.
                using (Touchpanel panel = new Touchpanel(edit: xml => xml.Replace("fnc=\"1003\" target=\"http://127.0.0.1:10080/camera.png\"", "fnc=\"1005\" target=\"http://127.0.0.1:10080/?a=1&amp;b=2\"")))
                {
                    Touchpanel.Click(panel.Button<TTTwoStateButton>("Front door camera"));
                    Touchpanel.WaitFor(() => File.Exists(args));
                    // The target arrives as one argument with its query string intact.
                    Assert.Equal(new[] { "http://127.0.0.1:10080/?a=1&b=2" }, File.ReadAllLines(args));
                    // Opening the link leaves the main window showing.
                    Assert.True(panel.Form.Visible);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
