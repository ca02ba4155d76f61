/*
 * Holds a zone name and an integer mSource that starts at 0.
 */
namespace Cyladex.SmartLogic
{
    public class Audio
    {
        public int mSource;
        public string mName;
        public Audio(string name) {
            mName = name;
        }
    }
}
