/*
 * Holds everything loaded for one installation: connection and screen settings, the creation date,
 * licenses, pages, and lookup tables of sensors, audio zones, motors and dimmers. XMLReader fills
 * the settings, mPages and the TTAdres-keyed tables. mIRefs, mRGBRefs and mDimmers stay empty
 * until BuildReferenceList walks the filled pages. GetEvaluation grades how many days have passed
 * since mCreationDate, and GetValue returns the flag passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Cyladex.SmartLogic
{
    public class GuiTable
    {
        public string mServerName;
        /// <summary>
        /// mProsoftVersion and mCentrales start as empty strings and are overwritten from the HUIS
        /// element by XMLReader; mRuntimeVersion is not assigned there.
        /// </summary>
        public string mProsoftVersion = "";
        public string mRuntimeVersion = "Runtime V1.9";
        public string mCentrales = "";
        public DateTime mCreationDate;
        public bool mSerialPort;
        public bool mFullscreen;
        public bool mAudioFB;
        private bool mVal;
        public int mPortNr;
        /// <summary>
        /// The 1024 by 768 defaults apply only until readXMLGUITable overwrites them from the width
        /// and height attributes.
        /// </summary>
        public int mBreedte = 1024;
        public int mHoogte = 768;
        /// <summary>
        /// mHeader, mLinks and mBoven are layout integers defaulted here; readXMLGUITable changes
        /// only mHeader and mBoven.
        /// </summary>
        public int mHeader = 24;
        public int mLinks = 57;
        public int mBoven = 66;
        public long mTime = 0;
        public List<License> mLicenses;
        public List<Page> mPages;
        /// <summary>
        /// mSensors, mAudio and mMotors are keyed by TTAdres. mIRefs and mRGBRefs are keyed by
        /// HashKey and hold ArrayLists of items. mDimmers is keyed by the raw address int and holds
        /// 0.
        /// </summary>
        public Hashtable mSensors;
        public Hashtable mAudio;
        public Hashtable mMotors;
        public Hashtable mDimmers;
        public Hashtable mIRefs;
        public Hashtable mRGBRefs;
        public Hashtable mIconRefs;

        /// <summary>
        /// Every collection is created here, so XMLReader and BuildReferenceList can add to them
        /// without null checks; d is only stored in mVal.
        /// </summary>
        public GuiTable(bool d)
        {
            mVal = d;
            mPages = new List<Page>();
            mIRefs = new Hashtable();
            mIconRefs = new Hashtable();
            mSensors = new Hashtable();
            mAudio = new Hashtable();
            mMotors = new Hashtable();
            mRGBRefs = new Hashtable();
            mLicenses = new List<License>();
            mDimmers = new Hashtable();
        }
        public bool GetValue()
        {
            return mVal;
        }
        /// <summary>
        /// Walks every item of every page, in page then item order, and appends the item to an
        /// ArrayList per key in mIRefs, creating the list on first use. Nothing is cleared first,
        /// so a second call adds every item to the same lists again.
        /// </summary>
        public void BuildReferenceList()
        {
            for (int i = 0; i < mPages.Count; i++)
            {
                for(int j =0; j < mPages[i].mItems.Count;j++){
                    int fnc = mPages[i].mItems[j].mFnc;
                    // An RGB item is registered under FNC_DIM three times, once each with its mLd,
                    // mOpt and mLvl addresses, in both mRGBRefs and mIRefs. Updates for any of the
                    // three channels can therefore find the item. Example: an RGB item with mLd 4,
                    // mOpt 5 and mLvl 6 ends up in six lists.
                    if(fnc == NbtConstants.FNC_RGB){
                        CheckRGBRefs(new HashKey(mPages[i].mItems[j].mCentrale,NbtConstants.FNC_DIM,mPages[i].mItems[j].mLd),i,j);
                        CheckRGBRefs(new HashKey(mPages[i].mItems[j].mCentrale,NbtConstants.FNC_DIM,mPages[i].mItems[j].mOpt),i,j);
                        CheckRGBRefs(new HashKey(mPages[i].mItems[j].mCentrale,NbtConstants.FNC_DIM,mPages[i].mItems[j].mLvl),i,j);
                        HashKey key = new HashKey(mPages[i].mItems[j].mCentrale,NbtConstants.FNC_DIM,mPages[i].mItems[j].mLd);
                        HashKey key2 = new HashKey(mPages[i].mItems[j].mCentrale,NbtConstants.FNC_DIM,mPages[i].mItems[j].mLvl);
                        HashKey key3 = new HashKey(mPages[i].mItems[j].mCentrale,NbtConstants.FNC_DIM,mPages[i].mItems[j].mOpt);
                        ArrayList itemList;
                        if (mIRefs.ContainsKey(key))
                        {
                            itemList = (ArrayList)mIRefs[key];
                            itemList.Add(mPages[i].mItems[j]);
                        }
                        else
                        {
                            itemList = new ArrayList();
                            itemList.Add(mPages[i].mItems[j]);
                            mIRefs.Add(key, itemList);
                        }
                        if (mIRefs.ContainsKey(key3))
                        {
                            itemList = (ArrayList)mIRefs[key3];
                            itemList.Add(mPages[i].mItems[j]);
                        }
                        else
                        {
                            itemList = new ArrayList();
                            itemList.Add(mPages[i].mItems[j]);
                            mIRefs.Add(key3, itemList);
                        }
                        if (mIRefs.ContainsKey(key2))
                        {
                            itemList = (ArrayList)mIRefs[key2];
                            itemList.Add(mPages[i].mItems[j]);
                        }
                        else
                        {
                            itemList = new ArrayList();
                            itemList.Add(mPages[i].mItems[j]);
                            mIRefs.Add(key2, itemList);
                        }
                        // mDimmers is keyed by the bare address with no centrale, so the same
                        // address on two centrales shares one entry. The ContainsKey checks keep
                        // Add from throwing on repeats.
                        if (!mDimmers.ContainsKey(mPages[i].mItems[j].mLd))
                        {
                            mDimmers.Add(mPages[i].mItems[j].mLd, 0);
                        }
                        if (!mDimmers.ContainsKey(mPages[i].mItems[j].mOpt))
                        {
                            mDimmers.Add(mPages[i].mItems[j].mOpt, 0);
                        }
                        if (!mDimmers.ContainsKey(mPages[i].mItems[j].mLvl))
                        {
                            mDimmers.Add(mPages[i].mItems[j].mLvl, 0);
                        }
                    }
                    else
                    {
                        // Any other item is keyed by its own centrale, function and mLd; items
                        // with an equal key share one list.
                        HashKey key = new HashKey(mPages[i].mItems[j].mCentrale,fnc,mPages[i].mItems[j].mLd);
                        ArrayList itemList;
                        if (mIRefs.ContainsKey(key))
                        {
                            itemList = (ArrayList)mIRefs[key];
                            itemList.Add(mPages[i].mItems[j]);
                        }
                        else
                        {
                            itemList = new ArrayList();
                            itemList.Add(mPages[i].mItems[j]);
                            mIRefs.Add(key, itemList);
                        }
                        // Only plain dimmer items also reserve an mDimmers entry.
                        if (fnc == NbtConstants.FNC_DIM)
                        {
                            if (!mDimmers.ContainsKey(mPages[i].mItems[j].mLd))
                            {
                                mDimmers.Add(mPages[i].mItems[j].mLd, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same get-or-create pattern as mIRefs, but for mRGBRefs; p and i index mPages
        /// and that page's mItems.
        /// </summary>
        private void CheckRGBRefs(HashKey key,int p, int i)
        {
            ArrayList itemList;
            if (mRGBRefs.ContainsKey(key))
            {
                itemList = (ArrayList)mRGBRefs[key];
                itemList.Add(mPages[p].mItems[i]);
            }
            else
            {
                itemList = new ArrayList();
                itemList.Add(mPages[p].mItems[i]);
                mRGBRefs.Add(key, itemList);
            }
        }
        /// <summary>
        /// Counts whole seconds from mCreationDate to now and maps them to a countdown: 3 in the
        /// first day, 2 in the second, 1 in the third and 0 in the fourth. It returns -1 once four
        /// full days have passed, when the creation date lies in the future, or on any exception.
        /// Example: 36 hours is 129600 seconds, which is below 172800, so the result is 2.
        /// </summary>
        public int GetEvaluation()
        {
            try
            {
                DateTime cur = System.DateTime.Now;
                // A creation date later than now yields -1 here.
                if (cur.CompareTo(mCreationDate) == -1) return -1;
                TimeSpan diff = cur.Subtract(mCreationDate);
                Int64 dif = (Int64)diff.TotalSeconds;
                if (dif < (60 * 60 * 24 * 4))
                {
                    if (dif < 0)
                    {
                        return 3;
                    }
                    else if (dif < (60 * 60 * 24))
                    {
                        return 3;
                    }
                    else if (dif < (60 * 60 * 24 * 2))
                    {
                        return 2;
                    }
                    else if (dif < (60 * 60 * 24 * 3))
                    {
                        return 1;
                    }
                    else return 0;
                }
                else return -1;

            }
            catch (Exception ex)
            {
                return -1;
            }

        }
    }
}
