/*
 * Wraps three integers as one value key: two keys built from the same three numbers are equal and
 * give the same hash code.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class HashKey
    {
        public int mCen = 0;
        public int mFnc = 0;
        public int mLd = 0;

        public HashKey(int cen, int fnc, int ld)
        {
            mCen = cen;
            mFnc = fnc;
            mLd = ld;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain HashKey.
            if (!GetType().Equals(obj.GetType()))
                return false;
            HashKey key = (HashKey)obj;
            if (mCen == key.mCen && mFnc == key.mFnc && mLd == key.mLd)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            // The separators keep different triples apart: (1,23,4) gives "1|23|4" and (12,3,4)
            // gives "12|3|4".
            string output = "" + mCen + "|" + mFnc + "|" + mLd;
            return output.GetHashCode();
        }
    }
}
