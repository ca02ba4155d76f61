/*
 * Holds one page: its name, source string and background colour, its item and camera lists, and a
 * Hashtable of popups. The lists and the table start empty and callers fill them.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Cyladex.SmartLogic
{
    public class Page
    {
        public string mName;
        public string mSrc;

        public List<Item> mItems = new List<Item>();
        public List<Camera> mCams = new List<Camera>();

        public Color mBackColor;

        public System.Collections.Hashtable pnlPopUps = new System.Collections.Hashtable();

        public Page(string name, string src, Color c)
        {
            mName = name;
            mSrc = src;
            mBackColor = c;
        }
    }
}
