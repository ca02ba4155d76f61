/*
 * Loads a house design, builds one row button for every item on every page, shows the first page
 * and opens a serial or TCP link. A background thread reads reports from that link and posts each
 * one to the UI thread. There, Route updates the buttons registered under the report's address
 * and, if the open zone window belongs to one of them, the controls inside it. Clicks go through
 * Item_Click, and commands leave through the static Send over the one shared connection.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SmartGui5;
using Cyladex.SmartLogic;

namespace Cyladex.SmartGUI
{
    public class frmMain : Form
    {
        /// <summary>
        /// 640 or more on the larger design side gives RES_VGA, anything less gives RES_QVGA;
        /// because the field is static, the last window built decides the value.
        /// </summary>
        public static int mResolution;
        public static bool mPortrait;
        /// <summary>
        /// It is static so that the static Send can reach it, and it stays null until Connect runs,
        /// so Send must not be called before then.
        /// </summary>
        private static Stream mConnection;
        private GuiTable mTable;
        private ImageSelector mImages;
        /// <summary>
        /// Holds the zone window opened last, or null once that window has closed; Route refreshes
        /// controls in this one only.
        /// </summary>
        private Form mZone;
        /// <summary>
        /// Indexed first by page, then by item position on that page. The buttons are built once,
        /// so ShowPage reuses them and their state survives page changes.
        /// </summary>
        private TTTwoStateButton[][] mButtons;

        public frmMain() : this(Path.Combine(Application.StartupPath, "GUI Data/GUI.xml"))
        {
        }

        public frmMain(string designFile)
        {
            mTable = new XMLReader(designFile).Read();
            if (mTable == null)
                throw new Exception("The house design " + designFile + " could not be read.");
            if (mTable.GetValue() && mTable.GetEvaluation() < 0)
                throw new Exception("The evaluation period of this demo design has ended.");
            this.Menu = new MainMenu();
            this.ClientSize = new Size(mTable.mBreedte, mTable.mHoogte);
            this.AutoScroll = true;
            mPortrait = mTable.mHoogte > mTable.mBreedte;
            // For example, a 240 x 320 design has 320 as its larger side and gets QVGA, while 800
            // x 480 has 800 and gets VGA.
            mResolution = Math.Max(mTable.mBreedte, mTable.mHoogte) >= 640 ? ImageSelector.RES_VGA : ImageSelector.RES_QVGA;
            if (mTable.mFullscreen)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            mImages = new ImageSelector(mResolution);
            mTable.BuildReferenceList();
            mButtons = new TTTwoStateButton[mTable.mPages.Count][];
            for (int i = 0; i < mTable.mPages.Count; i++)
            {
                // Each pass needs its own copy because the for variable i is shared by every pass.
                // A delegate capturing i would see mPages.Count after the loop, and ShowPage would
                // index past the end.
                int page = i;
                this.Menu.MenuItems.Add(mTable.mPages[i].mName, delegate { ShowPage(page); });
                mButtons[i] = new TTTwoStateButton[mTable.mPages[i].mItems.Count];
                for (int j = 0; j < mButtons[i].Length; j++)
                {
                    mButtons[i][j] = NewButton(mTable.mPages[i], mTable.mPages[i].mItems[j]);
                    mButtons[i][j].Click += Item_Click;
                }
            }
            ShowPage(0);
            // Creates the window handle now. Receive posts reports with BeginInvoke, which needs a
            // handle, and the reader thread starts in the next call, before the form has been
            // shown.
            this.CreateHandle();
            Connect();
        }

        private void Connect()
        {
            if (mTable.mSerialPort)
            {
                // The design's port number picks the COM port, so 3 opens COM3; over TCP the same
                // number is the server port.
                SerialPort port = new SerialPort("COM" + mTable.mPortNr);
                port.Open();
                mConnection = port.BaseStream;
            }
            else
            {
                mConnection = new TcpClient(mTable.mServerName, mTable.mPortNr).GetStream();
            }
            Thread reader = new Thread(Receive);
            reader.IsBackground = true;
            reader.Start(mConnection);
        }

        /// <summary>
        /// Writes one 4-byte command: centrale, function, logical device, level. Each value keeps
        /// only its low 8 bits, so a level of 300 goes out as 44.
        /// </summary>
        internal static void Send(int cen, int fnc, int ld, int level)
        {
            mConnection.Write(new byte[] { (byte)cen, (byte)fnc, (byte)ld, (byte)level }, 0, 4);
        }

        /// <summary>
        /// Reads frames made of a 5-byte header and then as many data bytes as header byte 4 says
        /// (0 to 255). Header bytes 0 to 2 form the address that Route looks up. The loop stops
        /// quietly at end of stream, on a frame cut short, or on any exception.
        /// </summary>
        private void Receive(object connection)
        {
            Stream stream = (Stream)connection;
            byte[] head = new byte[5];
            try
            {
                while (ReadFully(stream, head))
                {
                    byte[] data = new byte[head[4]];
                    if (!ReadFully(stream, data))
                        return;
                    // BeginInvoke runs Route on the UI thread, which owns the buttons, and returns
                    // without waiting, so this thread goes on reading.
                    this.BeginInvoke(new Action<ReportMessage>(Route), new ReportMessage(head[0], head[1], head[2], head[3], data));
                }
            }
            catch (Exception)
            {
                // the connection or the window has closed
            }
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than requested, so this loops until buf is full. For
        /// example, 7 bytes arriving as 3 then 4 give n = 3, then n = 7, and the result is true. A
        /// read of 0 means the stream has ended and gives false. An empty buf returns true without
        /// reading.
        /// </summary>
        private static bool ReadFully(Stream stream, byte[] buf)
        {
            for (int n = 0, r; n < buf.Length; n += r)
            {
                r = stream.Read(buf, n, buf.Length - n);
                if (r <= 0)
                    return false;
            }
            return true;
        }

        private void Route(ReportMessage msg)
        {
            // Reports are keyed by centrale, function and logical device; an address with no entry
            // comes back null and the report is dropped.
            ArrayList items = (ArrayList)mTable.mIRefs[new HashKey(msg.mCen, msg.mFnc, msg.mLd)];
            if (items == null)
                return;
            // Buttons on every page are updated, not only those on screen, so a page shows its
            // current state when it is opened.
            foreach (TTTwoStateButton[] page in mButtons)
            foreach (TTTwoStateButton button in page)
            {
                if (!items.Contains(button.mItem))
                    continue;
                button.UpdateData(msg);
                // NewZone stores the owning button in Tag, so only the zone opened for this button
                // is refreshed.
                if (mZone == null || mZone.Tag != button)
                    continue;
                foreach (Control z in mZone.Controls)
                {
                    if (z is SensorZoneControl)
                        ((SensorZoneControl)z).UpdateData();
                    else if (z is AudioZoneControl)
                        ((AudioZoneControl)z).UpdateData();
                }
            }
        }

        /// <summary>
        /// Stacks the page's buttons from the top in item order, so heights of 40, 40 and 40 place
        /// them at y = 0, 40 and 80. Clear removes the old buttons without disposing them, so they
        /// can be shown again later.
        /// </summary>
        internal void ShowPage(int index)
        {
            Page page = mTable.mPages[index];
            this.Text = page.mName;
            this.BackColor = page.mBackColor;
            this.SuspendLayout();
            this.Controls.Clear();
            // Scrolls back to the top first, because with AutoScroll a Location set while scrolled
            // is taken relative to the scrolled view.
            this.AutoScrollPosition = new Point(0, 0);
            int y = 0;
            foreach (TTTwoStateButton button in mButtons[index])
            {
                button.Location = new Point(0, y);
                this.Controls.Add(button);
                y += button.Height;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// A sensor or audio item gets its own class only when the design has a model at its
        /// centrale and logical device; otherwise it falls through to the plain button. Each camera
        /// item gets a new Camera, which is also added to the page's mCams. Every button is as wide
        /// as the client area.
        /// </summary>
        private TTTwoStateButton NewButton(Page page, Item it)
        {
            int breedte = this.ClientSize.Width;
            TTAdres adres = new TTAdres(it.mCentrale, it.mLd);
            if (it.mFnc == NbtConstants.FNC_SENSOR && mTable.mSensors.ContainsKey(adres))
                return new TTSensor((Sensor)mTable.mSensors[adres], it, mImages, breedte);
            if (it.mFnc == NbtConstants.FNC_AUDZONE && mTable.mAudio.ContainsKey(adres))
                return new TTAudio((Audio)mTable.mAudio[adres], it, mImages, breedte);
            if (it.mFnc == NbtConstants.FNC_CAM)
            {
                Camera cam = new Camera(it.mTarget, it.mName);
                page.mCams.Add(cam);
                return new TTCamera(cam, it, mImages, breedte);
            }
            return new TTTwoStateButton(it, null, mImages, breedte);
        }

        /// <summary>
        /// Button type is tested first. Other buttons go to the item's target page, open its link,
        /// or else toggle. On Unix the link is passed to xdg-open in quotes, so a target with
        /// spaces stays one argument.
        /// </summary>
        internal void Item_Click(object sender, EventArgs e)
        {
            TTTwoStateButton button = (TTTwoStateButton)sender;
            if (button is TTSensor)
            {
                // The zone is stored in mZone before SendLevel below, so any later report for this
                // button is routed into these controls.
                Form zone = NewZone(button);
                foreach (int option in new int[] { NbtConstants.FNC_SENSLVL, NbtConstants.FNC_TEMPSETDAG, NbtConstants.FNC_TEMPSPAUTO,
                    NbtConstants.FNC_TEMPUP, NbtConstants.FNC_TEMPDOWN, NbtConstants.FNC_TEMPPRESET, NbtConstants.FNC_TEMPDAG,
                    NbtConstants.FNC_TEMPNACHT, NbtConstants.FNC_TEMPSTANDBY, NbtConstants.FNC_TEMPMODE, NbtConstants.FNC_TEMPONOFF })
                {
                    SensorZoneControl control = new SensorZoneControl((TTSensor)button, option, true);
                    zone.Controls.Add(control);
                    control.BerekenLocatie();
                    control.Click += delegate { if (control.mFullControl) control.BeginWaiting(); };
                }
                // Sends the button's address with the function constant FNC_SENSLVL as the level
                // byte.
                button.SendLevel(NbtConstants.FNC_SENSLVL);
            }
            else if (button is TTAudio)
            {
                Form zone = NewZone(button);
                // Twenty-six options, the last being 0, each getting one control in this order.
                // The control is declared inside the loop, so each Click delegate keeps its own
                // control.
                foreach (int option in new int[] { NbtConstants.FNC_AUDZONE, NbtConstants.FNC_AUDIOUP, NbtConstants.FNC_AUDIODOWN,
                    NbtConstants.FNC_AUDIOON, NbtConstants.FNC_AUDIOSRC1_FM, NbtConstants.FNC_AUDIOSRC2_CD, NbtConstants.FNC_AUDIOSRC3_HDD,
                    NbtConstants.FNC_AUDIOSRC4_MP3, NbtConstants.FNC_AUDIOSRC5_DVD, NbtConstants.FNC_AUDIOLSRC1_FM,
                    NbtConstants.FNC_AUDIOSRC6_VID, NbtConstants.FNC_AUDIOSRC7_SAT, NbtConstants.FNC_AUDIOSRC8_AUX,
                    NbtConstants.FNC_AUDIOLSRC8_AUX, NbtConstants.FNC_AUDIOMUTE, NbtConstants.FNC_AUDIOKEY0, NbtConstants.FNC_AUDIOKEY1,
                    NbtConstants.FNC_AUDIOKEY2, NbtConstants.FNC_AUDIOKEY3, NbtConstants.FNC_AUDIOKEY4, NbtConstants.FNC_AUDIOKEY5,
                    NbtConstants.FNC_AUDIOKEY6, NbtConstants.FNC_AUDIOKEY7, NbtConstants.FNC_AUDIOKEY8, NbtConstants.FNC_AUDIOKEY9, 0 })
                {
                    AudioZoneControl control = new AudioZoneControl((TTAudio)button, option, true);
                    zone.Controls.Add(control);
                    control.BerekenLocatie();
                    control.Click += delegate { control.HandleClick(); };
                }
                button.SendLevel(NbtConstants.FNC_AUDZONE);
            }
            else if (button is TTCamera)
            {
                // The picture fills the zone and is scaled with its aspect ratio kept. It loads in
                // the background from Tag's text, and nothing loads when Tag is null.
                PictureBox picture = ((TTCamera)button).performClick();
                picture.Dock = DockStyle.Fill;
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                NewZone(button).Controls.Add(picture);
                if (picture.Tag != null)
                    picture.LoadAsync(picture.Tag.ToString());
            }
            else if (button.mItem.mFnc == NbtConstants.FNC_GUIGOTOPAGE)
                ShowPage(button.mItem.mPageTarget);
            else if (button.mItem.mFnc == NbtConstants.FNC_URL && Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + button.mItem.mTarget + "\"");
            else if (button.mItem.mFnc == NbtConstants.FNC_URL)
                Process.Start(button.mItem.mTarget);
            else
                button.Switch();
        }

        /// <summary>
        /// The zone window has the same size and position as the main one. It is owned by the main
        /// window, so it stays in front of it.
        /// </summary>
        private Form NewZone(TTTwoStateButton button)
        {
            Form zone = new Form();
            zone.Text = button.mItem.mName;
            zone.Tag = button;
            zone.ClientSize = this.ClientSize;
            zone.BackColor = Color.Black;
            zone.StartPosition = FormStartPosition.Manual;
            zone.Location = this.Location;
            // Clears mZone only if it still points to this zone, so closing an older zone after a
            // newer one has opened keeps the newer one.
            zone.FormClosed += delegate { if (mZone == zone) mZone = null; };
            zone.Show(this);
            return mZone = zone;
        }
    }
}
