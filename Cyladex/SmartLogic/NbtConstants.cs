namespace Cyladex.SmartLogic
{
    /// <summary>
    /// Holds only const fields. Their values are copied into callers at compile time, so changing
    /// one means rebuilding every assembly that uses it.
    /// </summary>
    public class NbtConstants
    {
        /// <summary>
        /// Button codes start at 1, so 0 is never a button.
        /// </summary>
        public const int BTN_UP = 1;
        public const int BTN_DOWN = 2;
        public const int BTN_MENU = 3;
        public const int BTN_ONOFF = 4;
        public const int BTN_MODE = 5;
        public const int BTN_SPEED = 6;
        public const int BTN_DAY = 7;
        public const int BTN_NIGHT = 8;
        public const int BTN_STANDBY = 9;

        /// <summary>
        /// This is also the default value of Item.mFnc, so an unset function reads as FNC_NO.
        /// </summary>
        public const int FNC_NO = 0;        //does not exist
        public const int FNC_REL = 1;       //on/off relay
        public const int FNC_DIM = 2;       //dimmer %                40  (ld=dimmer)
        public const int FNC_PROCES = 3;    //virtual group           40  (ld=group)
        public const int FNC_IFELSE = 4;    //logic evaluator         40  (ld=logic)
        public const int FNC_TIMED = 5;     //timed relay             40 (ld=timer, opt=sec)
        public const int FNC_MTRSTARTSTOP = 6;    //motor 1 relay
        public const int FNC_FAN = 7;       //fan                     40 (ld=fan)
        public const int FNC_LMD = 8;       //01                      40 (ld=logic)
        public const int FNC_TLM = 9;       //timer logic module      40 (ld=timer, opt=sec)
        public const int FNC_GMD = 10;       //07                      40 (ld=group)
        public const int FNC_TRANS = 11;     //15                      40
        public const int FNC_MOTION = 12;     //14                      40
        public const int FNC_REGIME = 14;
        public const int FNC_FLAG = 15;     //eventflag
        public const int FNC_DIMUPDOWN = 16;
        public const int FNC_DIMUP = 18;     //dim up                  40 (ld=dimmer)
        public const int FNC_DIMDOWN = 19;   //dim down                40 (ld=dimmer)
        public const int FNC_SENSOR = 20;    //sensor                  40 (ld=sensor)
        public const int FNC_TEMPUP = 21;    //temp up                 40 (ld=temp)
        public const int FNC_TEMPDOWN = 22;  //temp down               40 (ld=temp)
        public const int FNC_TEMPDAYNIGHT = 23;
        public const int FNC_TEMPFROST = 24;
        public const int FNC_TEMPNACHT = 25;
        public const int FNC_TEMPDAG = 26;
        public const int FNC_TEMPSETNACHT = 27;
        public const int FNC_SENSLVL = 28;
        public const int FNC_TEMPSETDAG = 29;
        public const int FNC_LCD = 30;
        /// <summary>
        /// Shares 30 with FNC_LCD, so the value alone cannot tell the two apart, and one switch
        /// cannot carry case labels for both.
        /// </summary>
        public const int FNC_TEMPMODE = 30;
        public const int FNC_AUDZONE = 31;   //TeleVolt
        public const int FNC_AUDIOUP = 32;   //TeleVolt
        public const int FNC_AUDIODOWN = 33;   //TeleVolt
        public const int FNC_AUDIOSWITCH = 34;   //TeleVolt
        public const int FNC_AUDIOLSRC5_DVD = 35;   //TeleVolt
        public const int FNC_AUDIOON = 36;   //TeleVolt
        public const int FNC_AUDIOOFF = 37;   //TeleVolt
        public const int FNC_AUDIOSRC1_FM = 38;   //TeleVolt
        public const int FNC_AUDIOSRC2_CD = 39;   //TeleVolt
        public const int FNC_AUDIOSRC3_HDD = 40;   //TeleVolt
        public const int FNC_AUDIOSRC4_MP3 = 41;   //TeleVolt
        public const int FNC_AUDIOSRC5_DVD = 42;   //TeleVolt
        public const int FNC_AUDIOLSRC4_MP3 = 43;   //TeleVolt
        public const int FNC_AUDIOKEY = 44;   //TeleVolt
        public const int FNC_AUDIOLON = 45;   //TeleVolt
        public const int FNC_AUDIOLOFF = 46;   //TeleVolt
        public const int FNC_AUDIOLSRC1_FM = 47;   //TeleVolt
        public const int FNC_AUDIOLSRC2_CD = 48;   //TeleVolt
        public const int FNC_AUDIOLSRC3_HDD = 49;   //TeleVolt
        public const int FNC_TPBEEP = 51;                          //touchpanel
        public const int FNC_TPKEY = 52;  //touchpanel key
        public const int FNC_SERVICE = 53;  //diagnostics access
        public const int FNC_TPDISP = 54;  //touchpanel screen selectie
        public const int FNC_MTRUPDOWN = 55;
        public const int FNC_SPEEDAND = 56;
        public const int FNC_SPEEDOR = 57;
        public const int FNC_AIRZONE = 58;
        public const int FNC_COND = 60;
        public const int FNC_SECZONE1 = 61;
        public const int FNC_TEMPPRESET = 64;
        public const int FNC_SENSEXT = 65;  //sensor with = or < comparison logic
        public const int FNC_AUDEXT = 66;
        public const int FNC_OPTION = 67;
        public const int FNC_TPLCDS = 68;  //touchpanel pictogram
        public const int FNC_CLKFNC = 69;   //timer for state of relay (for disco for instance)
        public const int FNC_SERVUS = 70;
        public const int FNC_AUDIOSRC6_VID = 71;
        public const int FNC_AUDIOSRC7_SAT = 72;
        public const int FNC_AUDIOSRC8_AUX = 73;
        public const int FNC_AUDIOLSRC6_VID = 74;
        public const int FNC_AUDIOLSRC7_SAT = 75;
        public const int FNC_AUDIOLSRC8_AUX = 76;
        public const int FNC_AUDIOMUTE = 77;
        public const int FNC_AUDIOKEY0 = 78;
        public const int FNC_AUDIOKEY1 = 79;
        public const int FNC_AUDIOKEY2 = 80;
        public const int FNC_AUDIOKEY3 = 81;
        public const int FNC_AUDIOKEY4 = 82;
        public const int FNC_AUDIOKEY5 = 83;
        public const int FNC_AUDIOKEY6 = 84;
        public const int FNC_AUDIOKEY7 = 85;
        public const int FNC_AUDIOKEY8 = 86;
        public const int FNC_AUDIOKEY9 = 87;
        public const int FNC_TEMPSETSTANDBY = 88;
        public const int FNC_TEMPSPAUTO = 89;
        public const int FNC_TEMPDAYSTANDBY = 90;
        public const int FNC_TEMPSTANDBYNIGHT = 91;
        public const int FNC_TEMPWINDOWOPEN = 92;
        public const int FNC_TEMPSTANDBY = 93;
        public const int FNC_TEMPAUTO = 94;
        public const int FNC_TEMPHEAT = 95;
        public const int FNC_TEMPCOOL = 96;
        public const int FNC_TEMPSPLOW = 97;
        public const int FNC_TEMPSPMED = 98;
        public const int FNC_TEMPSPHIGH = 99;

        public const int FNC_IINTERF = 100; //input interface
        public const int FNC_ROOM = 101; //room (for heating/cooling)
        public const int FNC_LOAD = 102; //heating/cooling load
        public const int FNC_MOTORREL = 103; //heating/cooling reel motor
        public const int FNC_TEMPONOFF = 104; //all on/off commands
        /// <summary>
        /// Shares 104 with FNC_TEMPONOFF, with the same limits as FNC_TEMPMODE and FNC_LCD.
        /// </summary>
        public const int FNC_READERS = 104; //out of memory (dual assign 104) (38 rfid reader functions currently excluded)
        public const int FNC_OINTERF = 105; //output interface
        /// <summary>
        /// Shares 105 with FNC_OINTERF; a switch can hold a case for only one of them.
        /// </summary>
        public const int FNC_TEMPVENT = 105; //out of memory (dual assign 105)
        public const int FNC_TEMPSTOP = 106;
        public const int FNC_TEMPHEATP = 107; //not used
        public const int FNC_TEMPON = 108;
        public const int FNC_TEMPOFF = 109;
        public const int MAX_SENS = 16128;

        /// <summary>
        /// Codes from 1002 up stay clear of the 0..109 device codes, but unlike those they no
        /// longer fit in a byte.
        /// </summary>
        public const int FNC_GUIGOTOPAGE = 1002;
        public const int FNC_CAM = 1003;
        public const int FNC_RGB = 1004;
        public const int FNC_URL = 1005;

        //  sensor
        public const int TEMP = 1; //temperature
        /// <summary>
        /// Sensor kinds 1..7 form their own number space. TEMP, DIM and the rest reuse BTN_ and
        /// FNC_ values, so only the context tells which set a number belongs to.
        /// </summary>
        public const int VOCHT = 2; //moisture
        public const int DARK = 3; //luminosite
        public const int DIM = 4; //intensity	
        public const int SUN = 5; //solar
        public const int AIRZ = 6; //airspeed
        public const int ANALOG = 7; //analog


        //  fan
        public const int DAIKIN = 101;
        /// <summary>
        /// Fan kinds 101 and 102 equal FNC_ROOM and FNC_LOAD; again only the context separates
        /// them.
        /// </summary>
        public const int WIND = 102;

        //  timer , ez , bs
        public const int ERROR_NODATA = 0x7FFF;
        /// <summary>
        /// Error codes count down from 0x7FFF (32767) to 0x7FFA (32762), the top of the signed
        /// 16-bit range, so each still fits in a short.
        /// </summary>
        public const int ERROR_NOSENS = 0x7FFE;
        public const int ERROR_ERROR = 0x7FFD;
        public const int ERROR_NOPOWER = 0x7FFC;
        public const int ERROR_NOMESS = 0x7FFB;
        public const int ERROR_NOLOOP = 0x7FFA;

        //  analog
        public const byte SIGNAL_0_5V = 0;
        /// <summary>
        /// Signal ranges are byte codes 0..3 in this order.
        /// </summary>
        public const byte SIGNAL_0_10V = 1;
        public const byte SIGNAL_0_20mA = 2;
        public const byte SIGNAL_4_20mA = 3;

        //  regime
        public const byte REG_AUTO = 0;/* Automatic run by time-table */
        /// <summary>
        /// Regime codes run 0..5 without gaps, starting with REG_AUTO.
        /// </summary>
        public const byte REG_WORK = 1;/* Day work run */
        public const byte REG_WKND = 2;/* Day away/week-end run */
        public const byte REG_PSIM = 3;/* Presence simulation run */
        public const byte REG_NONE = 4;/* Nobody at home run */
        public const byte REG_CUST = 5;/* Customer defined run.  */
    }
}
