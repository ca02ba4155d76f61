/*
 * Checks Sensor's formatting and conversions directly, without a window. The tests cover how a raw
 * value becomes text for each sensor type, analog signal and decimal count, and which raw codes
 * show as error words. They also cover the climate mode names and the static conversions between
 * device values and units.
 */
using System.Globalization;
using System.Threading;
using Cyladex.SmartLogic;
using Xunit;

namespace SmartGui5.Tests
{
    public class SensorTests
    {
        /// <summary>
        /// Zone sensor with all-zero arrays; only the type varies between cases.
        /// </summary>
        private static Sensor Zone(int type)
        {
            return new Sensor("Zone", type, new int[2], new int[2], new int[2], new int[2]);
        }

        /// <summary>
        /// Analog sensor of type 7 with min 0, unit V, and the given max, decimals and signal kind.
        /// </summary>
        private static Sensor Analog(int signal, int dec, float max)
        {
            return new Sensor("Tank", 7, new int[2], new int[2], new int[2], new int[2], 0, max, "V", dec, signal);
        }

        public SensorTests()
        {
            // Invariant culture makes the formatted decimals use a point on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void DisplayValueFollowsTheSensorType()
        {
            // Types 1, 6 and 101 all show temperature: 2930 is 20.0°C and 2695 is -3.5°C, so 235
            // raw units span 23.5 degrees, 10 units per degree.
            Assert.Equal("20.0°C", Zone(1).GetDisplayVal(2930));
            Assert.Equal("-3.5°C", Zone(6).GetDisplayVal(2695));
            Assert.Equal("20.0°C", Zone(101).GetDisplayVal(2930));
            Assert.Equal("55%", Zone(2).GetDisplayVal(55));
            // A humidity above 100 shows as 0%.
            Assert.Equal("0%", Zone(2).GetDisplayVal(101));
            Assert.Equal("0Lux", Zone(3).GetDisplayVal(0));
            Assert.Equal("0.12Lux", Zone(3).GetDisplayVal(2));
            Assert.Equal("9Lux", Zone(3).GetDisplayVal(40));
            Assert.Equal("999999L", Zone(5).GetDisplayVal(240));
        }

        [Fact]
        public void AnalogValueFollowsSignalAndDecimals()
        {
            // Signal 1 reaches max at 1023; signals 0, 2 and 3 reach half at 511, 450 and 540. The
            // decimal count sets the digits after the point.
            Assert.Equal("10.0V", Analog(1, 1, 10).GetDisplayVal(1023));
            Assert.Equal("5.0V", Analog(0, 1, 10).GetDisplayVal(511));
            Assert.Equal("5.00V", Analog(2, 2, 10).GetDisplayVal(450));
            Assert.Equal("5V", Analog(3, 0, 10).GetDisplayVal(540));
            // A full scale of 1000 with two decimals shows OVERFL instead of a number.
            Assert.Equal("OVERFL", Analog(1, 2, 1000).GetDisplayVal(1023));
        }

        [Fact]
        public void ErrorCodesShowInsteadOfAValue()
        {
            Sensor zone = Zone(1);
            // Each code near 32767 maps to its own word; 16128 gives the generic Error.
            Assert.Equal("Data?", zone.GetDisplayVal(32767));
            Assert.Equal("Sens?", zone.GetDisplayVal(32766));
            Assert.Equal("Power?", zone.GetDisplayVal(32764));
            Assert.Equal("Wait.", zone.GetDisplayVal(32763));
            Assert.Equal("Loop?", zone.GetDisplayVal(32762));
            Assert.Equal("Error", zone.GetDisplayVal(16128));
        }

        [Fact]
        public void ModeStringNamesTheClimateMode()
        {
            Sensor zone = Zone(1);
            // Each mode code beside its name; any other code, 0 here, falls back to MODE.
            int[] modes = { 94, 95, 96, 105, 106, 107, 0 };
            string[] names = { "AUTO", "HEAT", "COOL", "VENT", "STOP", "HEAT +", "MODE" };
            for (int i = 0; i < modes.Length; i++)
            {
                zone.mMode = modes[i];
                Assert.Equal(names[i], zone.getModeString());
            }
        }

        [Fact]
        public void ConversionsBetweenDeviceValuesAndUnits()
        {
            // 127 and 128 both give 50%, and 50% converts back to 127.
            Assert.Equal(50, Sensor.ConvertDimValToPerc(127));
            Assert.Equal(255, Sensor.ConvertDimValToPerc(3));
            Assert.Equal(50, Sensor.ConvertDimValToPerc(128));
            Assert.Equal(127, Sensor.ConvertPercToDimVal(50));
            Assert.Equal(3, Sensor.ConvertPercToDimVal(255));
            Assert.Equal(0, Sensor.ConvertPercToDimVal(101));
            Assert.Equal(20.0, Sensor.ConvertSensValToTemp(2930), 6);
            // 32765 comes back unchanged instead of converted.
            Assert.Equal(32765.0, Sensor.ConvertSensValToTemp(32765));
            Assert.Equal(80, Sensor.ConvertTempToSensVal(0));
            // Inputs out of range give 0, such as 81 degrees, -1 humidity, raw lux 241 or -1 lux,
            // while 1000000 lux caps at 240.
            Assert.Equal(0, Sensor.ConvertTempToSensVal(81));
            Assert.Equal(56, Sensor.ConvertHumToSensVal(55.6));
            Assert.Equal(0, Sensor.ConvertHumToSensVal(-1));
            Assert.Equal(0, Sensor.ConvertSensValToLux(241));
            Assert.Equal(40, Sensor.ConvertLuxToSensVal(9));
            Assert.Equal(240, Sensor.ConvertLuxToSensVal(1000000));
            Assert.Equal(0, Sensor.ConvertLuxToSensVal(-1));
        }
    }
}
