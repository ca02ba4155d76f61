/*
 * Holds three strings taken from a LICENSE element's lic, pc and act attributes, one object per
 * element.
 */
namespace Cyladex.SmartLogic
{
    public class License
    {
        public string mLicCode;
        public string mActCode;
        public string mPcCode;
        public License(string lic, string pc, string act) 
        {
            mLicCode = lic;
            mPcCode = pc;
            mActCode = act;
        }
    }
}
