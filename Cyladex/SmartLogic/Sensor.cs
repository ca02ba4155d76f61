/*
 * Holds one sensor zone's configuration plus caller-set fields, and turns raw integer values into
 * display text. GetDisplayVal first screens error codes at or above MAX_SENS, then picks a
 * converter by mType: temperature, humidity, analog scaling through GetAnalogDisplayVal, or lux
 * for every other type. Analog scaling uses mMin, mMax, mSignal, mDecimals and mUnit. The static
 * methods convert between raw values and physical units or percentages and use no instance state.
 * Of the caller-set fields only mMode is read here, by getModeString.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class Sensor
    {
        public string mName;
        public string mUnit;
        public int mType;
        public int mSignal;    /* 0 = OFF  1 = 0-10V 2 = 0-5V 3 = 4-20mA*/
        public int mDecimals;  

        /// <summary>
        /// mMin and mMax are set only by the longer constructor; the shorter one leaves both at 0,
        /// so analog scaling would give 0.
        /// </summary>
        private float mMin; 
        private float mMax;

        /// <summary>
        /// Each array is the caller's own instance, stored without copying; XMLReader passes
        /// two-element arrays.
        /// </summary>
        public int[] mFnc;
        public int[] mLd1;
        public int[] mLd2;
        public int[] mLd3;
        public int mLevel;
        public int mMode;
        public int mPreset;
        public int mTarget;
        public int mValue;

        public Sensor(string name, int type, int[] fnc, int[] ld1, int[] ld2, int[] ld3)
        {
            mName = name;
            mType = type;
            mFnc = fnc;
            mLd1 = ld1;
            mLd2 = ld2;
            mLd3 = ld3;
        }
        /// <summary>
        /// XMLReader uses this constructor for ANALOG and WIND zones; sign selects the input range
        /// that GetAnalogDisplayVal applies.
        /// </summary>
        public Sensor(string name, int type, int[] fnc, int[] ld1, int[] ld2, int[] ld3, float min, float max, string unit, int dec, int sign)
        {
            mName = name;
            mType = type;
            mFnc = fnc;
            mLd1 = ld1;
            mLd2 = ld2;
            mLd3 = ld3;
            mMax = max;
            mMin = min;
            mUnit = unit;
            mDecimals = dec;
            mSignal = sign;
        }

        /// <summary>
        /// Maps mMode to a short label; any value that is not one of the six FNC_TEMP constants
        /// shows "MODE".
        /// </summary>
        public string getModeString()
        {
            switch (mMode)
            {
                case NbtConstants.FNC_TEMPHEATP:
                    return "HEAT +";
                case NbtConstants.FNC_TEMPHEAT:
                    return "HEAT";
                case NbtConstants.FNC_TEMPVENT:
                    return "VENT";
                case NbtConstants.FNC_TEMPCOOL:
                    return "COOL";
                case NbtConstants.FNC_TEMPAUTO:
                    return "AUTO";
                case NbtConstants.FNC_TEMPSTOP:
                    return "STOP";
                default:
                    return "MODE";
            }
        }

        /// <summary>
        /// Values at or above MAX_SENS are treated as error codes and shown as a short marker, with
        /// "Error" for unknown codes; otherwise mType picks the conversion.
        /// </summary>
        public string GetDisplayVal(int value)
        {
            string disVal = "";
            if (value >= NbtConstants.MAX_SENS) //error
            {
                switch (value)
                {
                    case NbtConstants.ERROR_NODATA:
                        disVal = "Data?";
                        break;
                    case NbtConstants.ERROR_NOLOOP:
                        disVal = "Loop?";
                        break;
                    case NbtConstants.ERROR_NOMESS:
                        disVal = "Wait.";
                        break;
                    case NbtConstants.ERROR_NOSENS:
                        disVal = "Sens?";
                        break;
                    case NbtConstants.ERROR_NOPOWER:
                        disVal = "Power?";
                        break;
                    default:
                        disVal = "Error";
                        break;
                }
                return disVal;
            }
            switch (mType)
            {
                case NbtConstants.TEMP:
                case NbtConstants.AIRZ:
                case NbtConstants.DAIKIN:
                    // Example: raw 2950 becomes 295.0 - 273 = 22.0 and displays as "22.0°C".
                    disVal = ConvertSensValToTemp(value).ToString("0.0") + "°C";
                    break;
                case NbtConstants.VOCHT:
                    disVal = ConvertSensValToHum(value) + "%";
                    break;
                case NbtConstants.ANALOG:
                case NbtConstants.WIND:
                    disVal = GetAnalogDisplayVal(value);
                    break;
                default:
                    // The lux value is already rounded by ConvertSensValToLux and is rounded again
                    // to the same steps here. Readings above 10000 switch the unit to the shorter
                    // "L", and a zero reading keeps the text "0".
                    double lux = ConvertSensValToLux(value);
                    string Unit = "Lux";
                    string res = "" + lux;
                    if (lux > 10000) Unit = "L";
                    try
                    {
                        if (lux > 20)
                        {
                            res = "" + Math.Round(lux, 0);
                        }
                        else if (lux >= 1)
                        {
                            res = "" + Math.Round(lux, 1);
                        }
                        else if (lux == 0)
                        {
                            lux = 0;
                        }
                        else
                        {
                            res = "" + Math.Round(lux, 2);
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    disVal = res + Unit;
                    break;
            }
            return disVal;
        }

        /// <summary>
        /// Scales a raw reading linearly from mMin to mMax over a span chosen by mSignal. The span
        /// is 1023 for 0-10V and for OFF, 900 for 0-5V, and 720 above an offset of 180 for 4-20mA.
        /// Any other mSignal leaves disVal at 0.
        /// </summary>
        public string GetAnalogDisplayVal(int value)
        {
            float disVal = 0;

            if (mSignal == 1 || mSignal == 0) //0-10V  //OFF defaults to 0-10V
            {
                // Example: with mMin 0 and mMax 100, raw 512 gives 100 / 1023 * 512 = 50.05.
                disVal = (((mMax - mMin) / 1023) * value) + mMin;
            }
            else if (mSignal == 2) //0-5V
            {
                disVal = (((mMax - mMin) / 900) * value) + mMin;
            }
            else if (mSignal == 3) //4-20mA
            {
                // Raw 180 maps to mMin and raw 900 maps to mMax.
                disVal = (((mMax - mMin) / 720) * (value - 180)) + mMin;
            }
            // Math.Round throws when mDecimals is outside 0 to 15. Only 1 and 2 get fixed decimal
            // formats; every other count is cut to an integer.
            double res = Math.Round(disVal, mDecimals);
            string val = "";
            if (mDecimals == 2)
            {
                val = res.ToString("0.00");
            }
            else if (mDecimals == 1)
            {
                val = res.ToString("0.0");
            }
            else
            {
                val = ((int)res) + "";
            }
            val += mUnit;
            // Text longer than six characters, unit included, is replaced by "OVERFL": "50.05%"
            // fits, but "100.00%" does not.
            if (val.Length > 6) val = "OVERFL";
            return val;

        }

        /// <summary>
        /// Returns the index of the first table entry equal to val, so table values map back to
        /// 0..100. The value 3 maps to 255, and any other value is scaled proportionally. Example:
        /// 127 sits at index 50, giving 50; 128 is not in the table, so 128 / 255 * 100 rounds to
        /// 50.
        /// </summary>
        public static int ConvertDimValToPerc(int val)
        {
            int[] V_DIM_PERC = new int[]{ 0, 2,    5,     7,     10,    12,    15,    17,    20,    22,    25,    28,    30,    33,    35,    38,    40,    43,    45,    48,    51,    53,    56,    58,  
                        61,    63,    66,    68,    71,    73,    76,    79,    81,    84,    86,    89,    91,    94,    96,    99,    102,	  104,   107,	   109,	  112,	 114,	117,   119,
                        122,   124,   127,   130,   132,   135,   137,   140,   142,   145,   147,   150,   153,   155,   158,   160,   163,	  165,	 168,	 170,	173,	175,	178,	181,
                        183,   186,   188,   191,   193,   196,   198,   201,   204,   206,   209,   211,   214,   216,   219,   221,   224,	  226,	 229,	 232,	234,	237,	239,	242,	244,
                        247,   249,   252,   255};
            for (int i = 0; i < V_DIM_PERC.Length; i++)
            {
                if (val == V_DIM_PERC[i]) return i;
            }
            if (val == 3) return 255;
            return (int)Math.Round(((double)val / 255.0) * 100, 0);

        }
        /// <summary>
        /// The reverse lookup: 0..100 index the table directly, so 50 gives 127. The value 255
        /// gives 3, and anything else gives 0.
        /// </summary>
        public static int ConvertPercToDimVal(int val)
        {
            int[] V_PERC_DIM = new int[]{ 0,2,  5,     7,     10,    12,    15,    17,    20,    22,    25,    28,    30,    33,    35,    38,    40,    43,    45,    48,    51,    53,    56,    58,
                        61,    63,    66,    68,    71,    73,    76,    79,    81,    84,    86,    89,    91,    94,    96,    99,    102,	  104,   107,	   109,	  112,	 114,	117,   119,
                        122,   124,   127,   130,   132,   135,   137,   140,   142,   145,   147,   150,   153,   155,   158,   160,   163,	  165,	 168,	 170,	173,	175,	178,	181,
                        183,   186,   188,   191,   193,   196,   198,   201,   204,   206,   209,   211,   214,   216,   219,   221,   224,	  226,	 229,	 232,	234,	237,	239,	242,	244,
                        247,   249,   252,  255,   3};
            if (val >= 0 && val <= 100)
            {
                return V_PERC_DIM[val];
            }
            else if (val == 255)
            {
                return 3;
            }
            return 0;

        }


        /// <summary>
        /// Raw values below ERROR_ERROR are divided by 10, then 273 is subtracted; other values are
        /// returned unchanged.
        /// </summary>
        public static double ConvertSensValToTemp(int val)
        {
            if (val < NbtConstants.ERROR_ERROR)
            {
                return ((double)val) / 10 - 273;
            }
            return val;
        }
        /// <summary>
        /// Maps -40 to 80 onto (t + 40) * 2, truncated, and returns 0 for input outside that range.
        /// Example: 20.0 gives 120.
        /// </summary>
        public static int ConvertTempToSensVal(double val)
        {
            if (val < -40.0 || val > 80.0)
            {
                return 0;
            }
            return (int)((val + 40.0) * 2);
        }

        /// <summary>
        /// Raw values up to 100 are returned as the percentage itself; higher values show as 0.
        /// </summary>
        public static int ConvertSensValToHum(int val)
        {
            if (val <= 100) return val;
            return 0;
        }
        public static int ConvertHumToSensVal(double val)
        {
            if (val < 0 || val > 100) return 0;
            return (int)Math.Round(val, 0);
        }

        /// <summary>
        /// Raw values 0 to 240 follow 10^(raw / 40) - 1. The result is rounded to whole units above
        /// 20, to one decimal from 1 up, and to two decimals below 1; raw values above 240 give 0.
        /// Example: raw 80 gives 100 - 1 = 99.
        /// </summary>
        public static double ConvertSensValToLux(int val)
        {
            double res = 0;
            if (val <= 240)
            {
                res = Math.Pow(10, ((double)val / 40)) - 1;
                if (res == 255) res = 254;

                if (res > 20)
                {
                    res = Math.Round(res, 0);
                }
                else if (res >= 1)
                {
                    res = Math.Round(res, 1);
                }
                else
                {
                    res = Math.Round(res, 2);
                }


            }
            return res;
        }
        /// <summary>
        /// The truncated inverse of ConvertSensValToLux: 99 gives log10(100) * 40 = 80. Negative
        /// input gives 0, and anything above 999999 caps at 240.
        /// </summary>
        public static int ConvertLuxToSensVal(double val)
        {
            if (val < 0) return 0;
            if (val > 999999) return 240;
            return (int)(Math.Log10(val + 1) * 40);
        }
    }
}
