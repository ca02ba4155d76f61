/*
 * Bundles mCen, mFnc, mLd, mErr and the mData byte array exactly as passed to the constructor; the
 * array reference is stored, not copied.
 */
namespace Cyladex.SmartLogic
{
    /// <summary>
    /// == TTAdres + data
    /// </summary>
    public class ReportMessage
    {
        public int mFnc;
        public int mLd;
        public int mCen;
        public int mErr;
        public byte[] mData;
        public ReportMessage(int cen, int fnc, int ld, int err, byte[] data)
        {
            mFnc = fnc;
            mLd = ld;
            mCen = cen;
            mErr = err;
            mData = data;
        }
    }
}
