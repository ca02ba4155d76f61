/*
 * Holds the settings for one displayed item as public fields: position and size, an optional image
 * and whether to scale it, access flags, and a target name and page number. The constructor sets
 * every field except mLabel. Equality looks only at mCentrale, mFnc and mLd, so items that differ
 * in position, name or image still compare equal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyladex.SmartLogic
{
    public class Item
    {
        public int mTextLoc = 0;
        public int mFnc = 0;
        public int mLd = 0;
        public int mLvl = 0;
        public int mOpt = 0;
        public int mIcon = 0;
        public int Xpos = 0;
        public int Ypos = 0;
        public int mWidth = 0;
        public int mHeight = 0;
        public int mImgWidth = 0;
        public int mImgHeight = 0;
        public int mPageTarget = 0;
        public string mTarget = "";
        public string mName = "";
        public string mImageName = "";
        public byte mCentrale = 0;
        public bool mShowPopup = false;
        public bool mReadOnly = false;
        public bool mPwdProtect = false;
        public bool mDefaultOpen = false;
        public bool mScaleImage = false;
        public bool mShowImage = false;
        public Rectangle mDisplayRect;
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public Label mLabel;

        public Item(byte cen, int fnc, int ld, int lvl, int opt, int icon, string img, bool showpic, bool scalepic, int imgWidth, int imgHeight, int xp, int yp, int width, int height, string name, int text, bool defopen, Rectangle display, bool readOnly, bool pwdprotect, string target, int pagetarget)
        {
            mCentrale = cen;
            mFnc = fnc;
            mLd = ld;
            mLvl = lvl;
            mOpt = opt;
            mIcon = icon;
            // Removes every occurrence of "GUI Data/", so "GUI Data/lamp.png" is stored as
            // "lamp.png"; a null img throws here.
            mImageName = img.Replace("GUI Data/", "");
            mShowImage = showpic;
            mScaleImage = scalepic;
            mImgWidth = imgWidth;
            mImgHeight = imgHeight;
            Xpos = xp;
            Ypos = yp;
            mWidth = width;
            mHeight = height;
            mName = name;
            mTextLoc = text;
            mDefaultOpen = defopen;
            mDisplayRect = display;
            mReadOnly = readOnly;
            mPwdProtect = pwdprotect;
            mTarget = target;
            mPageTarget = pagetarget;
        }

        public override bool Equals(object obj)
        {
            // Gives false for null, and for any object that is not an Item.
            if (obj is Item)
            {
                Item n = (Item)obj;
                if (n.mFnc == mFnc && n.mLd == mLd && n.mCentrale == mCentrale)
                    return true;
            }
            return false;
        }
    }
}
