/*
 * A full-width row control showing an item's name and, at its right edge, an on, off or waiting
 * image. Switch marks the button as waiting, repaints it, and sends 0 when on or 255 when off
 * through frmMain.Send. UpdateData, called for a routed report, clears waiting and takes the on
 * state from data byte 0, where any nonzero value means on. Painting is drawn into a bitmap the
 * size of the control and then copied to the screen in one step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cyladex.SmartGUI;
using Cyladex.SmartLogic;

namespace SmartGui5
{
    public class TTTwoStateButton : UserControl
    {
        public Item mItem;
        private ImageSelector mImages;
        private Image mBuffer;
        internal Boolean mOn;
        internal Boolean mWaiting;
        Brush myBrushWhite = new SolidBrush(Color.White);

        public TTTwoStateButton(Item it, object model, ImageSelector images, int breedte)
        {
            mItem = it;
            mImages = images;
            this.Size = new Size(breedte, images.ItemHeight);
            mBuffer = new Bitmap(this.Width, this.Height);
        }

        public void SendLevel(int level)
        {
            frmMain.Send(mItem.mCentrale, mItem.mFnc, mItem.mLd, level);
        }

        internal void Switch()
        {
            mWaiting = true;
            this.Refresh();
            SendLevel(mOn ? 0 : 255);
        }

        internal virtual void UpdateData(ReportMessage msg)
        {
            mWaiting = false;
            mOn = msg.mData[0] != 0;
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics fast = Graphics.FromImage(mBuffer);
            Image state = mWaiting ? mImages.imgWaitNormal : (mOn ? mImages.imgOnNormal : mImages.imgOffNormal);
            fast.DrawImage(mImages.imgNormal, 0, 0, this.Width, this.Height);
            // The state image is aligned to the right edge: on a 240-wide row, a 48-wide image
            // starts at x = 192.
            fast.DrawImage(state, this.Width - state.Width, 0);
            SizeF dimensies = fast.MeasureString(mItem.mName, this.Font);
            fast.DrawString(mItem.mName, this.Font, myBrushWhite, 4, (this.Height - dimensies.Height) / 2);
            e.Graphics.DrawImage(mBuffer, 0, 0);
            fast.Dispose();
        }

        /// <summary>
        /// Leaving this empty means the background is never erased before OnPaint, whose buffer
        /// already covers the whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
