/*
 * Pairs mCen and mNr with value equality and a matching hash, so equal pairs find the same entry
 * in the Hashtables that XMLReader fills.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class TTAdres
    {
        public int mCen;
        public int mNr;

        public TTAdres(int cen, int nr){
            mCen = cen;
            mNr = nr;
        }

        /// <summary>
        /// Objects of exactly the same type compare both fields; anything else falls back to
        /// reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() == this.GetType())
            {
                TTAdres kk = (TTAdres)obj;
                if (kk.mCen == mCen && kk.mNr == mNr)
                    return true;
                else
                    return false;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Example: cen 2 and nr 5 give 0x02000005.
            return (mCen << 24 | mNr);
        }
    }
}
