/*
 * Checks that XMLReader turns an encoded design into a GuiTable, and that GuiTable's own logic
 * works: the demo mark, the evaluation days and the address index. Most tests edit the sample XML
 * as text, encode it with Design.Write and read it back through Read; the others build a GuiTable
 * by hand. Port and creation date come from Design.Sample, so assertions on them echo the
 * arguments passed there.
 */
using System;
using System.Collections;
using System.Linq;
using Cyladex.SmartLogic;
using Xunit;

namespace SmartGui5.Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Round trip through a temp file; demo sets which first check byte is written, and
        /// GetValue reports it: false by default, true for demo.
        /// </summary>
        private static GuiTable Read(string xml, bool demo = false)
        {
            return new XMLReader(Design.Write(xml, demo)).Read();
        }

        [Fact]
        public void ReadFillsTheTableFromTheDesign()
        {
            // The first Replace puts a license and an analog zone at centrale 2, logical device 4
            // in front of the first MOTOR element. The second puts an item of function 0 before
            // the GOTO back to page 0, and the Dining room page still lists only two items below.
            string xml = Design.Sample(4001, new DateTime(2026, 3, 14))
                .Replace("<MOTOR ", "<LICENSE lic=\"L1\" pc=\"P1\" act=\"A1\" />"
                    + "<SENSORZONE name=\"Tank\" type=\"7\" cen=\"2\" ld=\"4\" fnc0=\"20\" fnc1=\"0\" ld10=\"4\" ld11=\"0\" ld20=\"0\" ld21=\"0\" ld30=\"0\" ld31=\"0\" min=\"0\" max=\"100\" unit=\"%\" dec=\"1\" sign=\"2\" /><MOTOR ")
                .Replace("<GOTO target=\"0\"", "<ITEM cen=\"1\" fnc=\"0\" ld=\"8\" lvl=\"0\" opt=\"0\" icon=\"0\" pic=\"\" showpic=\"false\" scalepic=\"false\" imgwidth=\"0\" imgheight=\"0\" xpos=\"0\" ypos=\"0\" width=\"0\" height=\"0\" name=\"None\" text=\"0\" defopen=\"false\" dispx=\"0\" dispy=\"0\" dispwidth=\"0\" dispheight=\"0\" readonly=\"false\" pwdprotect=\"false\" /><GOTO target=\"0\"");
            GuiTable table = Read(xml);

            Assert.False(table.GetValue());
            Assert.False(table.mSerialPort);
            Assert.Equal("127.0.0.1", table.mServerName);
            Assert.Equal(4001, table.mPortNr);
            Assert.Equal(240, table.mBreedte);
            Assert.Equal(320, table.mHoogte);
            Assert.Equal(new DateTime(2026, 3, 14), table.mCreationDate);
            Assert.Equal(0, table.mHeader);
            // With no header the top edge is 42; the fullscreen test below gets 24 more.
            Assert.Equal(42, table.mBoven);
            Assert.Equal("A1", table.mLicenses.Single().mActCode);

            Assert.Equal(new[] { "Home", "Dining room", "Regimes" }, table.mPages.Select(p => p.mName));
            Page home = table.mPages[0];
            // Function values of the Home items in design order; item 3 keeps its URL and item 4
            // its page target.
            Assert.Equal(new[] { 20, 31, 1, 1003, 1002 }, home.mItems.Select(i => i.mFnc));
            Assert.Equal("http://127.0.0.1:10080/camera.png", home.mItems[3].mTarget);
            Assert.Equal(1, home.mItems[4].mPageTarget);
            Assert.Equal(32, home.mItems[0].mImgWidth);
            Assert.Equal(new[] { 2, 1002 }, table.mPages[1].mItems.Select(i => i.mFnc));
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, table.mPages[2].mItems.Select(i => i.mLd));
            Assert.All(table.mPages[2].mItems, i => Assert.Equal(NbtConstants.FNC_REGIME, i.mFnc));

            Assert.Equal("Living room", ((Sensor)table.mSensors[new TTAdres(1, 3)]).mName);
            Sensor tank = (Sensor)table.mSensors[new TTAdres(2, 4)];
            // With sign 2, max 100 and one decimal, a raw 450 is half the range, 50.0%.
            Assert.Equal("50.0%", tank.GetDisplayVal(450));
            Assert.Equal("Kitchen audio", ((Audio)table.mAudio[new TTAdres(1, 1)]).mName);
            Assert.Equal("Sunscreen", ((Motor)table.mMotors[new TTAdres(1, 9)]).mName);
        }

        [Fact]
        public void ASerialPortDesignHasNoServerAndFullscreenKeepsTheHeader()
        {
            GuiTable table = Read(Design.Sample(3, DateTime.Today)
                .Replace("serialport=\"false\"", "serialport=\"true\"").Replace("fullscreen=\"false\"", "fullscreen=\"true\""));
            Assert.True(table.mSerialPort);
            // A serial port design reads no server name, yet its port number is still kept.
            Assert.Null(table.mServerName);
            Assert.Equal(3, table.mPortNr);
            Assert.Equal(24, table.mHeader);
            // The top edge moves down by the 24-pixel header: 42 + 24 = 66.
            Assert.Equal(66, table.mBoven);
        }

        [Fact]
        public void MatchingCheckBytesMarkADemoDesign()
        {
            Assert.True(Read(Design.Sample(1, DateTime.Today), true).GetValue());
        }

        [Fact]
        public void EvaluationCountsTheDaysLeftOfFour()
        {
            GuiTable table = new GuiTable(true);
            // Each pair is the design's age in days and the days left: half a day leaves 3, 3.5
            // days leave 0, and past four days or a future date give -1.
            foreach (var c in new[] { Tuple.Create(0.5, 3), Tuple.Create(1.5, 2), Tuple.Create(2.5, 1), Tuple.Create(3.5, 0), Tuple.Create(4.5, -1), Tuple.Create(-1.0, -1) })
            {
                table.mCreationDate = DateTime.Now.AddDays(-c.Item1);
                Assert.Equal(c.Item2, table.GetEvaluation());
            }
        }

        [Fact]
        public void ReferenceListIndexesItemsByAddress()
        {
            GuiTable table = new GuiTable(false);
            Page page = new Page("P", "", System.Drawing.Color.White);
            // Arguments used here: centrale 1, then function, logical device, level and option;
            // the rest stay empty.
            Func<int, int, int, int, Item> item = (fnc, ld, lvl, opt) => new Item(1, fnc, ld, lvl, opt, 0, "", false, false, 0, 0, 0, 0, 0, 0, "", 0, false, new System.Drawing.Rectangle(), false, false, "", -1);
            page.mItems.Add(item(1, 5, 0, 0));
            page.mItems.Add(item(1, 5, 0, 0));
            // For the RGB item, logical device 10, level 12 and option 11 give the three keys
            // checked below.
            page.mItems.Add(item(NbtConstants.FNC_RGB, 10, 12, 11));
            page.mItems.Add(item(NbtConstants.FNC_DIM, 7, 0, 0));
            table.mPages.Add(page);
            table.BuildReferenceList();

            // Two items at one key share one list instead of replacing each other.
            Assert.Equal(2, ((ArrayList)table.mIRefs[new HashKey(1, 1, 5)]).Count);
            foreach (int ld in new[] { 10, 11, 12 })
            {
                Assert.Same(page.mItems[2], ((ArrayList)table.mIRefs[new HashKey(1, 2, ld)])[0]);
                // The RGB item is indexed in both tables under function 2 for each of 10, 11 and
                // 12, the same function the dimmer gets below.
                Assert.Same(page.mItems[2], ((ArrayList)table.mRGBRefs[new HashKey(1, 2, ld)])[0]);
            }
            Assert.Same(page.mItems[3], ((ArrayList)table.mIRefs[new HashKey(1, 2, 7)])[0]);
            // The dimmer's 7 and the RGB item's 10, 11 and 12.
            Assert.Equal(new[] { 7, 10, 11, 12 }, table.mDimmers.Keys.Cast<int>().OrderBy(k => k));
            // A key for another centrale is missing, and the Hashtable indexer gives null for it.
            Assert.Null(table.mIRefs[new HashKey(2, 1, 5)]);
        }
    }
}
