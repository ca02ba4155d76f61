/*
 * Holds a name and two flags, mOn and mUp, both starting false.
 */
namespace Cyladex.SmartLogic
{
    public class Motor
    {
        public string mName;
        public bool mOn;
        public bool mUp;
        
        public Motor(string name) {
            mName = name;
        }
    }
}
