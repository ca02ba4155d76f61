/*
 * Row button for a sensor. Before the base class reads byte 0 as on or off, it copies seven report
 * data bytes into its Sensor: level, mode, preset, then a big-endian target and value.
 */
using Cyladex.SmartLogic;

namespace Cyladex.SmartGUI
{
    public class TTSensor : SmartGui5.TTTwoStateButton
    {
        public Sensor mSensor;

        public TTSensor(Sensor sens, Item it, SmartGui5.ImageSelector images, int breedte)
            : base(it, sens, images, breedte)
        {
            mSensor = sens;
        }

        internal override void UpdateData(ReportMessage msg)
        {
            mSensor.mLevel = msg.mData[0];
            mSensor.mMode = msg.mData[1];
            mSensor.mPreset = msg.mData[2];
            // Two bytes make one 16-bit value, because << binds tighter than |; for example, 11
            // and 124 give 11 << 8 | 124 = 2940.
            mSensor.mTarget = msg.mData[3] << 8 | msg.mData[4];
            mSensor.mValue = msg.mData[5] << 8 | msg.mData[6];
            base.UpdateData(msg);
        }
    }
}
