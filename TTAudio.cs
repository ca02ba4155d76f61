/*
 * Audio row button that stores report data byte 0 as its item's level before the base class reads
 * that byte as on or off.
 */
using Cyladex.SmartLogic;

namespace SmartGui5
{
    public class TTAudio : TTTwoStateButton
    {
        public TTAudio(Audio aud, Item it, ImageSelector images, int breedte)
            : base(it, aud, images, breedte)
        {
        }

        internal override void UpdateData(ReportMessage msg)
        {
            mItem.mLvl = msg.mData[0];
            base.UpdateData(msg);
        }
    }
}
