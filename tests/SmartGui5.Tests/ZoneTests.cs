/*
 * Opens the zone views of the sample design's sensor and audio items, then checks their layout and
 * their exchange with the central unit. A click on an item opens one owned form whose controls
 * each carry an option code. A click on a control sends a command whose last byte is that code or
 * one derived from it. Controls that wait stay marked until Touchpanel.Report delivers the zone's
 * answer.
 */
using System.Drawing;
using System.Linq;
using Cyladex.SmartGUI;
using Xunit;

namespace SmartGui5.Tests
{
    public class ZoneTests
    {
        private static T[] Open<T>(Touchpanel panel, string item)
        {
            Touchpanel.Click(panel.Button<TTTwoStateButton>(item));
            // The zone view is the main window's single owned form; only its controls of type T
            // are returned.
            return panel.Form.OwnedForms.Single().Controls.OfType<T>().ToArray();
        }

        [Fact]
        public void ClimateZoneOpensWithItsControlsAndAsksForTheStatus()
        {
            using (Touchpanel panel = new Touchpanel())
            {
                SensorZoneControl[] controls = Open<SensorZoneControl>(panel, "Living room");
                // Option codes of the climate controls in form order.
                Assert.Equal(new[] { 28, 29, 89, 21, 22, 64, 26, 25, 93, 30, 104 }, controls.Select(c => c.mOption));
                // a clean grid of four columns by four rows: the centre of each cell lies in one control
                Size cell = controls.Single(c => c.mOption == 21).Size;
                for (int column = 0; column < 4; column++)
                    for (int row = 0; row < 4; row++)
                        Assert.Single(controls, c => c.Bounds.Contains(cell.Width * column + cell.Width / 2, cell.Height * row + cell.Height / 2));
                // Opening the zone sends option 28 at once and marks the first control waiting.
                Assert.Equal(new byte[] { 1, 20, 3, 28 }, panel.Command());
                Assert.True(controls[0].GetWaiting());
                panel.Report(1, 20, 3, 1, 94, 26, 0x0B, 0x7C, 0x0B, 0x72);
                Touchpanel.WaitFor(() => !controls[0].GetWaiting());
                // One report clears the wait of every control, not only the first.
                Assert.All(controls, c => Assert.False(c.GetWaiting()));
                Assert.Equal(2930, panel.Button<TTSensor>("Living room").mSensor.mValue);
            }
        }

        [Fact]
        public void ClimateCommandsWaitUntilTheCentralUnitAnswers()
        {
            using (Touchpanel panel = new Touchpanel())
            {
                SensorZoneControl[] controls = Open<SensorZoneControl>(panel, "Living room");
                // Takes the request sent on opening, so the next Command returns the click's.
                panel.Command();
                SensorZoneControl up = controls.Single(c => c.mOption == 21);
                Touchpanel.Click(up);
                Assert.True(up.GetWaiting());
                Assert.Equal(new byte[] { 1, 20, 3, 21 }, panel.Command());
                panel.Report(1, 20, 3, 1, 94, 26, 0x0B, 0x81, 0x0B, 0x72);
                Touchpanel.WaitFor(() => !up.GetWaiting());
                // The report's target pair 0x0B81 reads as 2945.
                Assert.Equal(2945, panel.Button<TTSensor>("Living room").mSensor.mTarget);

                // the status line and the target value only show: a click on them sends nothing
                foreach (int option in new[] { 28, 29, 89, 64 })
                    Touchpanel.Click(controls.Single(c => c.mOption == option));
                // Had any display-only click sent something, this Command would read that instead
                // of 104.
                Touchpanel.Click(controls.Single(c => c.mOption == 104));
                Assert.Equal(new byte[] { 1, 20, 3, 104 }, panel.Command());
            }
        }

        [Fact]
        public void AudioZoneOpensWithItsControlsAndAsksForItsState()
        {
            using (Touchpanel panel = new Touchpanel())
            {
                AudioZoneControl[] controls = Open<AudioZoneControl>(panel, "Kitchen audio");
                // All 26 keys of the audio view are present.
                Assert.Equal(26, controls.Length);
                AudioZoneControl vid = controls.Single(c => c.mOption == 71);
                // The hit test at option 71's centre returns that control, so no other control
                // covers it.
                Assert.Same(vid, vid.Parent.GetChildAtPoint(new Point(vid.Left + vid.Width / 2, vid.Top + vid.Height / 2)));
                // Opening sends option 31 as a state request.
                Assert.Equal(new byte[] { 1, 31, 1, 31 }, panel.Command());
                panel.Report(1, 31, 1, 37);
                Touchpanel.WaitFor(() => panel.Button<TTAudio>("Kitchen audio").mItem.mLvl == 37);
            }
        }

        [Fact]
        public void AudioSourceChangesWaitAndOtherKeysSendAtOnce()
        {
            using (Touchpanel panel = new Touchpanel())
            {
                AudioZoneControl[] controls = Open<AudioZoneControl>(panel, "Kitchen audio");
                panel.Command();
                System.Func<int, AudioZoneControl> control = option => controls.Single(c => c.mOption == option);
                TTAudio audio = panel.Button<TTAudio>("Kitchen audio");

                // Source key 36 sends 34, not its own code, and waits for the answer.
                Touchpanel.Click(control(36));
                Assert.True(control(36).GetWaiting());
                Assert.Equal(new byte[] { 1, 31, 1, 34 }, panel.Command());
                panel.Report(1, 31, 1, 38);
                Touchpanel.WaitFor(() => !control(36).GetWaiting());
                // The reported 38 becomes the item's level.
                Assert.Equal(38, audio.mItem.mLvl);

                // Key 38 sends at once without waiting; key 39 below waits for its report.
                Touchpanel.Click(control(38));
                Assert.False(control(38).GetWaiting());
                Assert.Equal(38, panel.Command()[3]);
                Touchpanel.Click(control(39));
                Assert.True(control(39).GetWaiting());
                Assert.Equal(39, panel.Command()[3]);
                panel.Report(1, 31, 1, 39);
                Touchpanel.WaitFor(() => !control(39).GetWaiting());

                // the local source key of CD, the current source again, volume, mute and a number key
                foreach (int[] sent in new[] { new[] { 76, 48 }, new[] { 47, 39 }, new[] { 32, 32 }, new[] { 33, 33 }, new[] { 77, 77 }, new[] { 78, 78 }, new[] { 87, 87 } })
                {
                    // Option 0 is clicked before each key; each pair is the option clicked and the
                    // byte that must be sent.
                    Touchpanel.Click(control(0));
                    Touchpanel.Click(control(sent[0]));
                    Assert.Equal(sent[1], panel.Command()[3]);
                }
            }
        }
    }
}
