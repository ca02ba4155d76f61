/*
 * Loads an encoded configuration file into a GuiTable. The constructor reads the file as a list of
 * ints and inverts the bits of each value to recover the XML. It also sets mDemo when a
 * three-value trailer matches values derived from the decoded bytes, then loads doc; any failure
 * leaves doc null and shows the message. Read builds a GuiTable carrying mDemo and fills it from
 * the HUIS, LICENSE, PAGE, SENSORZONE, AUDIOZONE and MOTOR elements. It then appends a fixed
 * Regimes page and returns null on failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Cyladex.SmartLogic
{
    public class XMLReader
    {
        /// <summary>
        /// doc stays null when the file cannot be read or decoded, and Read tests it first.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Set only by getDecodedBuf when the trailer matches, then passed to the GuiTable
        /// constructor.
        /// </summary>
        private bool mDemo;

        /// <summary>
        /// Reads, decodes and parses in one pass. An error from any step lands in the catch, which
        /// nulls doc; that includes the negative array size a file shorter than three bytes
        /// produces.
        /// </summary>
        public XMLReader(string fileName)
        {
            try
            {
                List<int> fileBut = getFileStreamList(fileName);
                // A null list means getFileStreamList has already shown its error, so the
                // constructor returns with doc still null.
                if (fileBut == null)
                    return;
                byte[] deBuf = getDecodedBuf(fileBut);
                // XmlDocument.Load reads the decoded bytes from memory, not from the file.
                MemoryStream ms = new MemoryStream(deBuf);
                
                doc = new XmlDocument();
                doc.Load(ms);
            }
            catch (Exception e)
            {
                doc = null;
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Reads the file one byte at a time into ints. ReadByte returns -1 at end of stream and
        /// that -1 is appended too, so the list holds the file length plus one. getDecodedBuf
        /// relies on that when it strips four entries. On failure this shows the message and
        /// returns null.
        /// </summary>
        private List<int> getFileStreamList(String fileName)
        {

            List<int> fileByte = null;
            try
            {
                FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, FileAccess.Read);
                fileByte = new List<int>();
                int b = 0;
                while (b >= 0)
                {
                    b = fs.ReadByte();
                    fileByte.Add(b);
                }
                fs.Close();
                return fileByte;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Every list entry except the last four, which are the three trailer values and the -1 end
        /// marker, is inverted with XOR 255 into deBuf. Meanwhile calc sums the decoded bytes but
        /// subtracts those at indexes 0, 7, 14 and so on. It is clamped at 0 and reset to 1000000
        /// whenever it tops 10000000000.
        /// </summary>
        private byte[] getDecodedBuf(List<int> list)
        {

            byte val = 0;
            byte mod = 0;
            byte idt = 0;
            Int64 calc = 0;
            byte[] deBuf = new byte[list.Count - 4];
            int i = 0;
            for (i = 0; i < (list.Count - 4); i++)
            {
                deBuf[i] = (byte)(list[i] ^ 255);
                if (i % 7 == 0)
                {
                    calc -= deBuf[i];
                }
                else
                {
                    calc += deBuf[i];
                }
                if (calc < 0)
                {
                    calc = 0;
                }
                if (calc > 10000000000L)
                {
                    calc = 1000000;
                }
            }
            // calc is multiplied by 27 until it reaches at least 1000000, then split by the buffer
            // length into val and mod, and idt is derived from both. Each byte cast keeps only the
            // low eight bits. Example: calc 1000000 with length 10 gives quotient 100000, so val
            // is 160 and mod is 0. idt is then (1600 + 0) / 2 = 800, which becomes 32.
            while (calc < 1000000)
            {
                calc = calc * 27;
            }
            val = (byte)(calc / (deBuf.Length));
            mod = (byte)(calc % (deBuf.Length));
            idt = (byte)((val * 10 + mod * 7) / 2);
            // After the loop i equals deBuf.Length, so list[i], list[i + 1] and list[i + 2] are
            // the three trailer values, each inverted before comparing. Only an exact match of all
            // three sets mDemo.
            if (val == (byte)(list[i] ^ 255) && mod == ((byte)(list[i + 1] ^ 255)) && idt == ((byte)(list[i + 2] ^ 255)))
            {
                mDemo = true;
            }
            return deBuf;
        }

        /// <summary>
        /// Order matters: readPages indexes tabel.mPages by PAGE position, so the list must be
        /// empty when it starts, and readXMLGUITable adds no pages. The Regimes page is added last,
        /// so it follows every loaded page.
        /// </summary>
        public GuiTable Read()
        {
            if (doc == null)
                return null;
            try 
            {
            GuiTable tabel = new GuiTable(mDemo);
            readXMLGUITable(tabel);
            readPages(tabel);

            Page p = new Page("Regimes", " ", Color.White);
            // Six fixed items on centrale 1, one per REG_ constant, each labelled with its regime
            // name.
            p.mItems.Add(new Item(1, NbtConstants.FNC_REGIME, NbtConstants.REG_AUTO, 0, 0, 8, "AUTO", true, true, 0, 0, 0, 0, 0, 0, "AUTO", 0, false, new Rectangle(), false, false, "", 0));
            p.mItems.Add(new Item(1, NbtConstants.FNC_REGIME, NbtConstants.REG_WORK, 0, 0, 8, "WORKDAY", true, true, 0, 0, 0, 0, 0, 0, "WORKDAY", 0, false, new Rectangle(), false, false, "", 0));
            p.mItems.Add(new Item(1, NbtConstants.FNC_REGIME, NbtConstants.REG_WKND, 0, 0, 8, "WEEKEND", true, true, 0, 0, 0, 0, 0, 0, "WEEKEND", 0, false, new Rectangle(), false, false, "", 0));
            p.mItems.Add(new Item(1, NbtConstants.FNC_REGIME, NbtConstants.REG_PSIM, 0, 0, 8, "PRES. SIMULATION", true, true, 0, 0, 0, 0, 0, 0, "PRES. SIMULATION", 0, false, new Rectangle(), false, false, "", 0));
            p.mItems.Add(new Item(1, NbtConstants.FNC_REGIME, NbtConstants.REG_NONE, 0, 0, 8, "NONE", true, true, 0, 0, 0, 0, 0, 0, "NONE", 0, false, new Rectangle(), false, false, "", 0));
            p.mItems.Add(new Item(1, NbtConstants.FNC_REGIME, NbtConstants.REG_CUST, 0, 0, 8, "CUSTOM", true, true, 0, 0, 0, 0, 0, 0, "CUSTOM", 0, false, new Rectangle(), false, false, "", 0));
            tabel.mPages.Add(p);
            return tabel;
            }
            catch (Exception ex)
            {
                // Any exception while building, such as a missing required attribute or a
                // duplicate table key, is shown, and Read returns null instead of a partial table.
                MessageBox.Show(ex.Message);
            }

            return null;
        }


        private void readPages(GuiTable tabel)
        {
            // GetElementsByTagName returns every PAGE element in document order. Page i becomes
            // tabel.mPages[i] because each page is added before its items are read.
            XmlNodeList tableNodes = doc.GetElementsByTagName("PAGE");
            
            for (int i = 0; i < tableNodes.Count; i++)
            {
                XmlNode tableNode = tableNodes[i];
                XmlNamedNodeMap tableProp = tableNode.Attributes;
                // For a missing page attribute GetNamedItem returns null and .Value throws;
                // nothing here catches that, so it ends Read.
                string name = tableProp.GetNamedItem("naam").Value;
                string src = tableProp.GetNamedItem("src").Value;
                int red = int.Parse(tableProp.GetNamedItem("red").Value);
                int green = int.Parse(tableProp.GetNamedItem("green").Value);
                int blue = int.Parse(tableProp.GetNamedItem("blue").Value);

                tabel.mPages.Add(new Page(name, src, Color.FromArgb(red, green, blue)));

                // Called on the page element, this finds ITEM descendants at any depth, but only
                // under this page.
                XmlNodeList itemNodes = ((XmlElement)tableNode).GetElementsByTagName("ITEM");
                for (int j = 0; j < itemNodes.Count; j++)
                {
                    XmlNode itemNode = itemNodes[j];
                    XmlNamedNodeMap itemProp = itemNode.Attributes;
                    // Only NullReferenceException, from a missing attribute, is caught, so such an
                    // item is skipped silently. A FormatException from a malformed number still
                    // escapes to Read.
                    try
                    {
                        // The cen value is cut to a byte: 300 becomes 44.
                        byte cen = (byte)int.Parse(itemProp.GetNamedItem("cen").Value);
                        int fnc = int.Parse(itemProp.GetNamedItem("fnc").Value);
                        int ld = int.Parse(itemProp.GetNamedItem("ld").Value);
                        int lvl = int.Parse(itemProp.GetNamedItem("lvl").Value);
                        int opt = int.Parse(itemProp.GetNamedItem("opt").Value);
                        int iconIndex = int.Parse(itemProp.GetNamedItem("icon").Value);
                        string picSrc = itemProp.GetNamedItem("pic").Value;
                        bool showPic = bool.Parse(itemProp.GetNamedItem("showpic").Value);
                        bool scalePic = bool.Parse(itemProp.GetNamedItem("scalepic").Value);
                        int imgWidth = int.Parse(itemProp.GetNamedItem("imgwidth").Value);
                        // A width or height of 0 falls back to 32 for ITEM entries only; URL and
                        // GOTO entries keep 0.
                        if (imgWidth == 0) imgWidth = 32;
                        int imgHeight = int.Parse(itemProp.GetNamedItem("imgheight").Value);
                        if (imgHeight == 0) imgHeight = 32;
                        int xpos = int.Parse(itemProp.GetNamedItem("xpos").Value);
                        int ypos = int.Parse(itemProp.GetNamedItem("ypos").Value);
                        int width = int.Parse(itemProp.GetNamedItem("width").Value);
                        int height = int.Parse(itemProp.GetNamedItem("height").Value);
                        string name1 = itemProp.GetNamedItem("name").Value;
                        int text = int.Parse(itemProp.GetNamedItem("text").Value);
                        bool def = bool.Parse(itemProp.GetNamedItem("defopen").Value);
                        int dispX = int.Parse(itemProp.GetNamedItem("dispx").Value);
                        int dispY = int.Parse(itemProp.GetNamedItem("dispy").Value);
                        int dispWidth = int.Parse(itemProp.GetNamedItem("dispwidth").Value);
                        int dispHeight = int.Parse(itemProp.GetNamedItem("dispheight").Value);
                        bool ro = bool.Parse(itemProp.GetNamedItem("readonly").Value);
                        bool pwd = bool.Parse(itemProp.GetNamedItem("pwdprotect").Value);
                        Rectangle popup = new Rectangle(dispX, dispY, dispWidth, dispHeight);

                        // Items whose fnc is 0 (GEEN) are parsed but not added.
                        if (fnc != HSConstants.GEEN)
                        {
                            tabel.mPages[i].mItems.Add(new Item(cen, fnc, ld, lvl, opt, iconIndex,
                                                                picSrc, showPic, scalePic, imgWidth, imgHeight,
                                                                xpos, ypos, width, height, name1, text, def, popup, ro, pwd, "",-1));
                        }
                    }
                    catch (NullReferenceException)
                    {
                    }
                }

                // URL elements become items on centrale 1 with ld, lvl and opt all 0, and they
                // carry their target string. Like ITEM entries, they pass -1 as the last argument.
                itemNodes = ((XmlElement)tableNode).GetElementsByTagName("URL");
                for (int j = 0; j < itemNodes.Count; j++)
                {
                    XmlNode itemNode = itemNodes[j];
                    XmlNamedNodeMap itemProp = itemNode.Attributes;
                    try
                    {
                        int fnc = int.Parse(itemProp.GetNamedItem("fnc").Value);
                        string target = itemProp.GetNamedItem("target").Value;
                        int iconIndex = int.Parse(itemProp.GetNamedItem("icon").Value);
                        string picSrc = itemProp.GetNamedItem("pic").Value;
                        bool showPic = bool.Parse(itemProp.GetNamedItem("showpic").Value);
                        bool scalePic = bool.Parse(itemProp.GetNamedItem("scalepic").Value);
                        int imgWidth = int.Parse(itemProp.GetNamedItem("imgwidth").Value);
                        int imgHeight = int.Parse(itemProp.GetNamedItem("imgheight").Value);
                        int xpos = int.Parse(itemProp.GetNamedItem("xpos").Value);
                        int ypos = int.Parse(itemProp.GetNamedItem("ypos").Value);
                        int width = int.Parse(itemProp.GetNamedItem("width").Value);
                        int height = int.Parse(itemProp.GetNamedItem("height").Value);
                        string name1 = itemProp.GetNamedItem("name").Value;
                        int text = int.Parse(itemProp.GetNamedItem("text").Value);
                        bool def = bool.Parse(itemProp.GetNamedItem("defopen").Value);
                        int dispX = int.Parse(itemProp.GetNamedItem("dispx").Value);
                        int dispY = int.Parse(itemProp.GetNamedItem("dispy").Value);
                        int dispWidth = int.Parse(itemProp.GetNamedItem("dispwidth").Value);
                        int dispHeight = int.Parse(itemProp.GetNamedItem("dispheight").Value);
                        bool ro = bool.Parse(itemProp.GetNamedItem("readonly").Value);
                        bool pwd = bool.Parse(itemProp.GetNamedItem("pwdprotect").Value);
                        Rectangle popup = new Rectangle(dispX, dispY, dispWidth, dispHeight);

                        tabel.mPages[i].mItems.Add(new Item(1, fnc, 0, 0, 0, iconIndex,
                                                            picSrc, showPic, scalePic, imgWidth, imgHeight,
                                                            xpos, ypos, width, height, name1, text, def, popup, ro, pwd, target,-1));
                    }
                    catch (NullReferenceException)
                    {
                    }
                }

                // GOTO elements become FNC_GUIGOTOPAGE items whose integer target goes in the last
                // argument. They read no popup or protection attributes and get an empty Rectangle
                // and false flags.
                itemNodes = ((XmlElement)tableNode).GetElementsByTagName("GOTO");
                for (int j = 0; j < itemNodes.Count; j++)
                {
                    XmlNode itemNode = itemNodes[j];
                    XmlNamedNodeMap itemProp = itemNode.Attributes;
                    try
                    {
                        int target = int.Parse(itemProp.GetNamedItem("target").Value);
                        int iconIndex = int.Parse(itemProp.GetNamedItem("icon").Value);
                        string picSrc = itemProp.GetNamedItem("pic").Value;
                        bool showPic = bool.Parse(itemProp.GetNamedItem("showpic").Value);
                        bool scalePic = bool.Parse(itemProp.GetNamedItem("scalepic").Value);
                        int imgWidth = int.Parse(itemProp.GetNamedItem("imgwidth").Value);
                        int imgHeight = int.Parse(itemProp.GetNamedItem("imgheight").Value);
                        int xpos = int.Parse(itemProp.GetNamedItem("xpos").Value);
                        int ypos = int.Parse(itemProp.GetNamedItem("ypos").Value);
                        int width = int.Parse(itemProp.GetNamedItem("width").Value);
                        int height = int.Parse(itemProp.GetNamedItem("height").Value);
                        string name1 = itemProp.GetNamedItem("name").Value;
                        int text = int.Parse(itemProp.GetNamedItem("text").Value);
                        tabel.mPages[i].mItems.Add(new Item(1, NbtConstants.FNC_GUIGOTOPAGE, 0, 0, 0, iconIndex,
                                                            picSrc, showPic, scalePic, imgWidth, imgHeight,
                                                            xpos, ypos, width, height, name1, text, false, new Rectangle(), false, false, "", target));
                    }
                    catch (NullReferenceException)
                    {
                    }
                }
            }

            // Sensor zones are keyed by TTAdres(cen, ld), and Hashtable.Add throws on a second
            // zone with the same pair, which ends Read. Attribute errors in this loop are not
            // caught.
            tableNodes = doc.GetElementsByTagName("SENSORZONE");

            for (int i = 0; i < tableNodes.Count; i++)
            {
                XmlNode sensNode = tableNodes[i];
                XmlNamedNodeMap sensProp = sensNode.Attributes;
                string name = sensProp.GetNamedItem("name").Value;
                int[] fnc = new int[2];
                int[] ld1 = new int[2];
                int[] ld2 = new int[2];
                int[] ld3 = new int[2];
                int type = int.Parse(sensProp.GetNamedItem("type").Value);
                int cen = int.Parse(sensProp.GetNamedItem("cen").Value);
                fnc[0] = int.Parse(sensProp.GetNamedItem("fnc0").Value);
                fnc[1] = int.Parse(sensProp.GetNamedItem("fnc1").Value);
                ld1[0] = int.Parse(sensProp.GetNamedItem("ld10").Value);
                ld1[1] = int.Parse(sensProp.GetNamedItem("ld11").Value);
                ld2[0] = int.Parse(sensProp.GetNamedItem("ld20").Value);
                ld2[1] = int.Parse(sensProp.GetNamedItem("ld21").Value);
                ld3[0] = int.Parse(sensProp.GetNamedItem("ld30").Value);
                ld3[1] = int.Parse(sensProp.GetNamedItem("ld31").Value);
                int ld = int.Parse(sensProp.GetNamedItem("ld").Value);
                // Only ANALOG and WIND zones read min, max, unit, dec and sign and use the longer
                // Sensor constructor. float.Parse reads min and max using the current culture.
                if (type == NbtConstants.ANALOG || type == NbtConstants.WIND)
                {
                    float min;
                    float max;
                    string unit;
                    int dec;
                    int sign;
                    min = float.Parse(sensProp.GetNamedItem("min").Value);
                    max = float.Parse(sensProp.GetNamedItem("max").Value);
                    unit = sensProp.GetNamedItem("unit").Value;
                    dec = int.Parse(sensProp.GetNamedItem("dec").Value);
                    sign = int.Parse(sensProp.GetNamedItem("sign").Value);
                    tabel.mSensors.Add(new TTAdres(cen, ld), new Sensor(name, type, fnc, ld1, ld2, ld3, min, max, unit, dec, sign));
                }
                else
                    tabel.mSensors.Add(new TTAdres(cen, ld), new Sensor(name, type, fnc, ld1, ld2, ld3));
            }

            // Audio zones and motors follow the same pattern: they are keyed by TTAdres(cen, ld),
            // and duplicates fail the same way.
            tableNodes = doc.GetElementsByTagName("AUDIOZONE");

            for (int i = 0; i < tableNodes.Count; i++)
            {
                XmlNode audioNode = tableNodes[i];
                XmlNamedNodeMap audioProp = audioNode.Attributes;
                string name = audioProp.GetNamedItem("name").Value;
                int cen = int.Parse(audioProp.GetNamedItem("cen").Value);
                int ld = int.Parse(audioProp.GetNamedItem("ld").Value);
                tabel.mAudio.Add(new TTAdres(cen, ld), new Audio(name));
            }

            tableNodes = doc.GetElementsByTagName("MOTOR");

            for (int i = 0; i < tableNodes.Count; i++)
            {
                XmlNode motorNode = tableNodes[i];
                XmlNamedNodeMap motorProp = motorNode.Attributes;
                string name = motorProp.GetNamedItem("name").Value;
                int cen = int.Parse(motorProp.GetNamedItem("cen").Value);
                int ld = int.Parse(motorProp.GetNamedItem("ld").Value);
                tabel.mMotors.Add(new TTAdres(cen, ld), new Motor(name));
            }
        }

        /// <summary>
        /// Reads only the first HUIS element; without one, tableNodes[0] is null and the next line
        /// throws, which ends Read.
        /// </summary>
        private void readXMLGUITable(GuiTable tabel)
        {
            XmlNodeList tableNodes = doc.GetElementsByTagName("HUIS");
            
            XmlNode tableNode = tableNodes[0];
            XmlNamedNodeMap tableProp = tableNode.Attributes;
            tabel.mSerialPort = bool.Parse(tableProp.GetNamedItem("serialport").Value);
            if (!tabel.mSerialPort)
            {
                // ipaddress is read only when serialport is false; otherwise mServerName stays
                // null.
                tabel.mServerName = tableProp.GetNamedItem("ipaddress").Value;
            }
            tabel.mPortNr = int.Parse(tableProp.GetNamedItem("portnr").Value);
            tabel.mFullscreen = bool.Parse(tableProp.GetNamedItem("fullscreen").Value);
            tabel.mBreedte = int.Parse(tableProp.GetNamedItem("width").Value);
            tabel.mHoogte = int.Parse(tableProp.GetNamedItem("height").Value);
            int d = int.Parse(tableProp.GetNamedItem("dag").Value);
            int m = int.Parse(tableProp.GetNamedItem("maand").Value);
            int j = int.Parse(tableProp.GetNamedItem("jaar").Value);
            // An impossible combination of day, month and year throws here; the resulting date is
            // what GetEvaluation measures from.
            tabel.mCreationDate = new DateTime(j, m, d);
            try
            {
                // audiofb is the one optional setting: if it is missing or malformed, the error is
                // shown and the flag defaults to true.
                tabel.mAudioFB = bool.Parse(tableProp.GetNamedItem("audiofb").Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                tabel.mAudioFB = true;
            }
            // Outside fullscreen, the header height is removed from the top offset: with the
            // defaults mBoven 66 and mHeader 24, mBoven becomes 42 and mHeader becomes 0.
            if (!tabel.mFullscreen)
            {
                tabel.mBoven -= tabel.mHeader;
                tabel.mHeader = 0;
            }
            tabel.mProsoftVersion = tableProp.GetNamedItem("prosoftversion").Value;
            tabel.mCentrales = tableProp.GetNamedItem("centrales").Value;

            // Licenses are collected from every LICENSE element in the document, not only those
            // inside HUIS.
            XmlNodeList licNodes = doc.GetElementsByTagName("LICENSE");
            for (int i = 0; i < licNodes.Count; i++)
            {
                XmlNode licNode = licNodes.Item(i);
                XmlNamedNodeMap licProp = licNode.Attributes;
                string lic = licProp.GetNamedItem("lic").Value;
                string pc = licProp.GetNamedItem("pc").Value;
                string act = licProp.GetNamedItem("act").Value;

                tabel.mLicenses.Add(new License(lic, pc, act));
            }

        }
    }
}
