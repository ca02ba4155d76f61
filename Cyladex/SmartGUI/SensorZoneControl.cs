/*
 * Draws one sensor zone tile as a user control whose look depends on an option code, a sensor
 * object and three flags (active, selected, waiting). The constructor picks resource images for
 * the option code and screen resolution, sizes the control to the main image and allocates an
 * off-screen bitmap of that size. BerekenLocatie then places the tile on its parent using
 * multiples of its own size. Callers change the flags through the setters, UpdateData and
 * BeginWaiting, which call Refresh (SetEnabled only on a change, SetWaiting only when mFullControl
 * is set). OnPaint picks one image from those flags and the sensor's fields, draws it into the
 * bitmap and copies the bitmap to the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartGui5;
using Cyladex.SmartLogic;

namespace Cyladex.SmartGUI
{
    /// <summary>
    /// Each instance is bound to one TTSensor and one option code for its whole life. The option
    /// code picks the images in the constructor, the position in BerekenLocatie and the drawing
    /// rules in OnPaint, so a new code needs a case in all three.
    /// </summary>
    public class SensorZoneControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// When false, SetWaiting is ignored and option 30 draws no mode text. The constructor
        /// clears it for options 29, 89, 64 and 28, and for sensor types other than 1, 6 and 101
        /// under options 30 and 93.
        /// </summary>
        public Boolean mFullControl = true;
        /// <summary>
        /// The image fields hold whatever resource the constructor assigns for the option code, and
        /// their names do not describe that resource: for option 26, mItImgOff holds
        /// preset26OnCurrent and mItImg holds preset26On. Read the constructor's assignments before
        /// changing OnPaint. Fields that an option does not assign stay null.
        /// </summary>
        private Image mItImg;
        private Image mItImgOff;
        private Image mItImgSelected;
        private Image mItImgOnSelected;
        private Image mItImgOffSelected;
        private Image mItImgMidden;
        private Image mItImgMiddenSelected;
        private Image mItImgResetOff;
        private Image mItImgResetOn;
        private Image mItImgResetOffSelected;
        private Image mItImgResetOnSelected;
        private Image mItImgResetMidden;
        /// <summary>
        /// Set only through SetSelected; OnPaint then uses the selected image variants.
        /// </summary>
        private Boolean mSelected;
        /// <summary>
        /// Option code from the constructor. For options 25, 26 and 93 it is also compared with the
        /// sensor's mPreset to mark the tile of the current preset, and BeginWaiting passes it to
        /// SendLevel.
        /// </summary>
        public int mOption;
        /// <summary>
        /// Its inner mSensor supplies mLevel, mType, mPreset, mValue, mTarget and mName. These are
        /// read on every paint and by UpdateData rather than being cached here.
        /// </summary>
        protected TTSensor mSensor;
        /// <summary>
        /// White text goes on active images and gray text on inactive ones (options 64 and 30).
        /// Option 28 always uses white.
        /// </summary>
        Brush myBrushWhite = new SolidBrush(Color.White);
        Brush myBrushGray = new SolidBrush(Color.FromArgb(150, 150, 150));
        /// <summary>
        /// Off-screen bitmap sized to the control in the constructor. OnPaint draws into it and
        /// then copies it to the screen in a single DrawImage call.
        /// </summary>
        private Image mBuffer;
        /// <summary>
        /// Text and its top-left point, recomputed inside OnPaint right before each use.
        /// </summary>
        private string mOptionString = "";
        private int stringX;
        private int stringY;
        /// <summary>
        /// Set from the sensor level in the constructor and in UpdateData, or by SetEnabled. Option
        /// 104 ignores it and reads the level directly.
        /// </summary>
        private Boolean mActive;
        /// <summary>
        /// Shown with a waiting image by options 104, 64, 25, 26, 93 and 30. BeginWaiting and
        /// SetWaiting set it, and UpdateData clears it.
        /// </summary>
        private Boolean mWaiting;

        /// <summary>
        /// opt must be one of the codes handled below, because the control's size is read from
        /// mItImg, which only those cases assign. sens must not be null, since its inner sensor is
        /// read straight away. wait reaches mWaiting only for options that can show a waiting
        /// image; option 28 always starts waiting and the others start not waiting.
        /// </summary>
        public SensorZoneControl(TTSensor sens, int opt, Boolean wait)
        {
            mSensor = sens;
            // A level above zero starts the tile active. Zero or a negative level leaves mActive
            // at its default of false.
            if (mSensor.mSensor.mLevel > 0)
            {
                mActive = true;
            }
            mOption = opt;
            InitializeComponent();
            // The resolution check chooses between two parallel resource sets with the same
            // per-option structure. A change to one branch's option handling needs the same change
            // in the other.
            if (frmMain.mResolution == ImageSelector.RES_QVGA)
            {
                switch (mOption)
                {
                    // Options 29 and 89 have only an active and an inactive image and never wait.
                    case 29:
                    case 89:
                        mItImgResetOff = SmartGui5.Properties.Resources.titleOff;
                        mItImg = SmartGui5.Properties.Resources.title;
                        mFullControl = false;
                        break;
                    // Four images cover active or inactive by selected or unselected. mWaiting
                    // stays false, and OnPaint never reads it for options 21 and 22.
                    case 21:
                        mItImgResetOff = SmartGui5.Properties.Resources.sensor21Off;
                        mItImgOnSelected = SmartGui5.Properties.Resources.sensor21OffSelected;
                        mItImg = SmartGui5.Properties.Resources.sensor21On;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.sensor21OnSelected;
                        break;
                    // Only unselected images are set: OnPaint ignores selection for option 64 and
                    // switches between the waiting images and the target-value images.
                    case 64:
                        mItImgResetMidden = SmartGui5.Properties.Resources.heatingWaitingOff;
                        mItImgResetOff = SmartGui5.Properties.Resources.heatingOff;
                        mItImgMidden = SmartGui5.Properties.Resources.heatingWaiting;
                        mItImg = SmartGui5.Properties.Resources.heating;
                        mFullControl = false;
                        mWaiting = wait;
                        break;
                    case 22:
                        mItImgResetOff = SmartGui5.Properties.Resources.sensor22Off;
                        mItImgOnSelected = SmartGui5.Properties.Resources.sensor22OffSelected;
                        mItImg = SmartGui5.Properties.Resources.sensor22On;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.sensor22OnSelected;
                        break;
                    // Twelve images cover active or inactive, by selected or unselected, by three
                    // sub-states: waiting, current preset and other preset. Options 25 and 93 use
                    // the same layout, and the waiting images are the shared waiting resources.
                    case 26:
                        mItImgResetOff = SmartGui5.Properties.Resources.preset26Off;
                        mItImgOnSelected = SmartGui5.Properties.Resources.preset26OffSelected;
                        mItImgResetOn = SmartGui5.Properties.Resources.preset26OffCurrent;
                        mItImgResetOnSelected = SmartGui5.Properties.Resources.preset26OffCurrentSelected;
                        mItImg = SmartGui5.Properties.Resources.preset26On;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.preset26OnSelected;
                        mItImgOff = SmartGui5.Properties.Resources.preset26OnCurrent;
                        mItImgOffSelected = SmartGui5.Properties.Resources.preset26OnCurrentSelected;
                        mItImgMidden = SmartGui5.Properties.Resources.waiting;
                        mItImgSelected = SmartGui5.Properties.Resources.waitingSelected;
                        mItImgResetMidden = SmartGui5.Properties.Resources.waitingOff;
                        mItImgMiddenSelected = SmartGui5.Properties.Resources.waitingOffSelected;
                        mWaiting = wait;
                        break;
                    case 25:
                        mItImgResetOff = SmartGui5.Properties.Resources.preset25Off;
                        mItImgOnSelected = SmartGui5.Properties.Resources.preset25OffSelected;
                        mItImgResetOn = SmartGui5.Properties.Resources.preset25OffCurrent;
                        mItImgResetOnSelected = SmartGui5.Properties.Resources.preset25OffCurrentSelected;
                        mItImg = SmartGui5.Properties.Resources.preset25On;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.preset25OnSelected;
                        mItImgOff = SmartGui5.Properties.Resources.preset25OnCurrent;
                        mItImgOffSelected = SmartGui5.Properties.Resources.preset25OnCurrentSelected;
                        mItImgMidden = SmartGui5.Properties.Resources.waiting;
                        mItImgSelected = SmartGui5.Properties.Resources.waitingSelected;
                        mItImgResetMidden = SmartGui5.Properties.Resources.waitingOff;
                        mItImgMiddenSelected = SmartGui5.Properties.Resources.waitingOffSelected;
                        mWaiting = wait;
                        break;
                    case 93:
                        // Only sensor types 1, 6 and 101 get the full preset-style image set. Any
                        // other type falls back to the two title images, without full control and
                        // without waiting.
                        switch (mSensor.mSensor.mType)
                        {
                            case 1:
                            case 6:
                            case 101:
                                mItImgResetOff = SmartGui5.Properties.Resources.spaOff;
                                mItImgOnSelected = SmartGui5.Properties.Resources.spaOffSelected;
                                mItImgResetOn = SmartGui5.Properties.Resources.spaOffCurrent;
                                mItImgResetOnSelected = SmartGui5.Properties.Resources.spaCurrentSelected;
                                mItImg = SmartGui5.Properties.Resources.spaOn;
                                mItImgResetOffSelected = SmartGui5.Properties.Resources.spaOnSelected;
                                mItImgOff = SmartGui5.Properties.Resources.spaOnCurrent;
                                mItImgOffSelected = SmartGui5.Properties.Resources.spaCurrentSelected;
                                mItImgMidden = SmartGui5.Properties.Resources.waiting;
                                mItImgSelected = SmartGui5.Properties.Resources.waitingSelected;
                                mItImgResetMidden = SmartGui5.Properties.Resources.waitingOff;
                                mItImgMiddenSelected = SmartGui5.Properties.Resources.waitingOffSelected;
                                mWaiting = wait;
                                break;
                            default:
                                mItImgResetOff = SmartGui5.Properties.Resources.titleOff;
                                mItImg = SmartGui5.Properties.Resources.title;
                                mWaiting = false;
                                mFullControl = false;
                                break;
                        }
                        break;
                    case 30:
                        // The type switch adds selected and waiting images only for sensor types
                        // 1, 6 and 101. The active and inactive base images after it are set for
                        // every type.
                        switch (mSensor.mSensor.mType)
                        {
                            case 1:
                            case 6:
                            case 101:
                                mItImgOnSelected = SmartGui5.Properties.Resources.heatingOffSelected;
                                mItImgResetOffSelected = SmartGui5.Properties.Resources.heatingSelected;
                                mItImgMidden = SmartGui5.Properties.Resources.heatingWaiting;
                                mItImgSelected = SmartGui5.Properties.Resources.heatingWaitingSelected;
                                mItImgResetMidden = SmartGui5.Properties.Resources.heatingWaitingOff;
                                mItImgMiddenSelected = SmartGui5.Properties.Resources.heatingWaitingOffSelected;
                                mWaiting = wait;
                                break;
                            default:
                                mWaiting = false;
                                mFullControl = false;
                                break;
                        }
                        mItImgResetOff = SmartGui5.Properties.Resources.heatingOff;
                        mItImg = SmartGui5.Properties.Resources.heating;
                        break;
                    // Here mItImg holds the gas off image and mItImgOff the gas on image. OnPaint
                    // picks between them by the sensor level, not by mActive.
                    case 104:
                        mItImg = SmartGui5.Properties.Resources.gasOff;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.gasOffSelected;
                        mItImgOff = SmartGui5.Properties.Resources.gasOn;
                        mItImgOffSelected = SmartGui5.Properties.Resources.gasOnSelected;
                        mItImgMidden = SmartGui5.Properties.Resources.waiting;
                        mItImgSelected = SmartGui5.Properties.Resources.waitingSelected;
                        mWaiting = wait;
                        break;
                    // mWaiting starts true, but OnPaint ignores it for this option and SetWaiting
                    // cannot change it because mFullControl is false. UpdateData still clears it.
                    case 28:
                        mItImg = SmartGui5.Properties.Resources.temperatureStatus;
                        mFullControl = false;
                        mWaiting = true;
                        break;
                }
            }
            else
            {
                // Same option handling as the branch above, using the resource variants with the
                // Qvga suffix.
                switch (mOption)
                {
                    case 29:
                    case 89:
                        mItImgResetOff = SmartGui5.Properties.Resources.titleOffQvga;
                        mItImg = SmartGui5.Properties.Resources.titleQvga;
                        mFullControl = false;
                        break;
                    case 21:
                        mItImgResetOff = SmartGui5.Properties.Resources.sensor21OffQvga;
                        mItImgOnSelected = SmartGui5.Properties.Resources.sensor21OffSelectedQvga;
                        mItImg = SmartGui5.Properties.Resources.sensor21OnQvga;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.sensor21OnSelectedQvga;
                        break;
                    case 64:
                        mItImgResetMidden = SmartGui5.Properties.Resources.heatingWaitingOffQvga;
                        mItImgResetOff = SmartGui5.Properties.Resources.heatingOffQvga;
                        mItImgMidden = SmartGui5.Properties.Resources.heatingWaitingQvga;
                        mItImg = SmartGui5.Properties.Resources.heatingQvga;
                        mFullControl = false;
                        mWaiting = wait;
                        break;
                    case 22:
                        mItImgResetOff = SmartGui5.Properties.Resources.sensor22OffQvga;
                        mItImgOnSelected = SmartGui5.Properties.Resources.sensor22OffSelectedQvga;
                        mItImg = SmartGui5.Properties.Resources.sensor22OnQvga;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.sensor22OnSelectedQvga;
                        break;
                    case 26:
                        mItImgResetOff = SmartGui5.Properties.Resources.preset26OffQvga;
                        mItImgOnSelected = SmartGui5.Properties.Resources.preset26OffSelectedQvga;
                        mItImgResetOn = SmartGui5.Properties.Resources.preset26OffCurrentQvga;
                        mItImgResetOnSelected = SmartGui5.Properties.Resources.preset26OffCurrentSelectedQvga;
                        mItImg = SmartGui5.Properties.Resources.preset26OnQvga;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.preset26OnSelectedQvga;
                        mItImgOff = SmartGui5.Properties.Resources.preset26OnCurrentQvga;
                        mItImgOffSelected = SmartGui5.Properties.Resources.preset26OnCurrentSelectedQvga;
                        mItImgMidden = SmartGui5.Properties.Resources.waitingQvga;
                        mItImgSelected = SmartGui5.Properties.Resources.waitingSelectedQvga;
                        mItImgResetMidden = SmartGui5.Properties.Resources.waitingOffQvga;
                        mItImgMiddenSelected = SmartGui5.Properties.Resources.waitingOffSelectedQvga;
                        mWaiting = wait;
                        break;
                    case 25:
                        mItImgResetOff = SmartGui5.Properties.Resources.preset25OffQvga;
                        mItImgOnSelected = SmartGui5.Properties.Resources.preset25OffSelectedQvga;
                        mItImgResetOn = SmartGui5.Properties.Resources.preset25OffCurrentQvga;
                        mItImgResetOnSelected = SmartGui5.Properties.Resources.preset25OffCurrentSelectedQvga;
                        mItImg = SmartGui5.Properties.Resources.preset25OnQvga;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.preset25OnSelectedQvga;
                        mItImgOff = SmartGui5.Properties.Resources.preset25OnCurrentQvga;
                        mItImgOffSelected = SmartGui5.Properties.Resources.preset25OnCurrentSelectedQvga;
                        mItImgMidden = SmartGui5.Properties.Resources.waitingQvga;
                        mItImgSelected = SmartGui5.Properties.Resources.waitingSelectedQvga;
                        mItImgResetMidden = SmartGui5.Properties.Resources.waitingOffQvga;
                        mItImgMiddenSelected = SmartGui5.Properties.Resources.waitingOffSelectedQvga;
                        mWaiting = wait;
                        break;
                    case 93:
                        switch (mSensor.mSensor.mType)
                        {
                            case 1:
                            case 6:
                            case 101:
                                mItImgResetOff = SmartGui5.Properties.Resources.spaOffQvga;
                                mItImgOnSelected = SmartGui5.Properties.Resources.spaOffSelectedQvga;
                                mItImgResetOn = SmartGui5.Properties.Resources.spaOffCurrentQvga;
                                mItImgResetOnSelected = SmartGui5.Properties.Resources.spaCurrentSelectedQvga;
                                mItImg = SmartGui5.Properties.Resources.spaOnQvga;
                                mItImgResetOffSelected = SmartGui5.Properties.Resources.spaOnSelectedQvga;
                                mItImgOff = SmartGui5.Properties.Resources.spaOnCurrentQvga;
                                mItImgOffSelected = SmartGui5.Properties.Resources.spaCurrentSelectedQvga;
                                mItImgMidden = SmartGui5.Properties.Resources.waitingQvga;
                                mItImgSelected = SmartGui5.Properties.Resources.waitingSelectedQvga;
                                mItImgResetMidden = SmartGui5.Properties.Resources.waitingOffQvga;
                                mItImgMiddenSelected = SmartGui5.Properties.Resources.waitingOffSelectedQvga;
                                mWaiting = wait;
                                break;
                            default:
                                mItImgResetOff = SmartGui5.Properties.Resources.titleOffQvga;
                                mItImg = SmartGui5.Properties.Resources.titleQvga;
                                mWaiting = false;
                                mFullControl = false;
                                break;
                        }
                        break;
                    case 30:
                        switch (mSensor.mSensor.mType)
                        {
                            case 1:
                            case 6:
                            case 101:
                                mItImgOnSelected = SmartGui5.Properties.Resources.heatingOffSelectedQvga;
                                mItImgResetOffSelected = SmartGui5.Properties.Resources.heatingSelectedQvga;
                                mItImgMidden = SmartGui5.Properties.Resources.heatingWaitingQvga;
                                mItImgSelected = SmartGui5.Properties.Resources.heatingWaitingSelectedQvga;
                                mItImgResetMidden = SmartGui5.Properties.Resources.heatingWaitingOffQvga;
                                mItImgMiddenSelected = SmartGui5.Properties.Resources.heatingWaitingOffSelectedQvga;
                                mWaiting = wait;
                                break;
                            default:
                                mWaiting = false;
                                mFullControl = false;
                                break;
                        }
                        mItImgResetOff = SmartGui5.Properties.Resources.heatingOffQvga;
                        mItImg = SmartGui5.Properties.Resources.heatingQvga;
                        break;
                    case 104:
                        mItImg = SmartGui5.Properties.Resources.gasOffQvga;
                        mItImgResetOffSelected = SmartGui5.Properties.Resources.gasOffSelectedQvga;
                        mItImgOff = SmartGui5.Properties.Resources.gasOnQvga;
                        mItImgOffSelected = SmartGui5.Properties.Resources.gasOnSelectedQvga;
                        mItImgMidden = SmartGui5.Properties.Resources.waitingQvga;
                        mItImgSelected = SmartGui5.Properties.Resources.waitingSelectedQvga;
                        mWaiting = wait;
                        break;
                    case 28:
                        mItImg = SmartGui5.Properties.Resources.temperatureStatusQvga;
                        mFullControl = false;
                        mWaiting = true;
                        break;
                }
            }
            // Every image is drawn at (0, 0) into a buffer of this size, so an image of an option
            // that is larger than mItImg is clipped.
            this.Size = mItImg.Size;
            // The buffer is allocated only once, so a later resize of the control does not change
            // its size.
            mBuffer = new Bitmap(this.Width, this.Height);
        }

        
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Called from the constructor before the images are chosen, so an override runs before any
        /// derived constructor body. It only sets the control's Name from a decoded string.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = TextCodec.DecodeBase64Unicode("WgBvAG4AZQBDAG8AbgB0AHIAbwBsAA==");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads Parent, so call it only after the control has been added to a container.
        /// </summary>
        public void BerekenLocatie()
        {
            int knopbreedte;
            // On a parent taller than wide, positions are multiples of the tile's own width and
            // height, so the grid lines up only when all tiles share one size. Options 64 and 30
            // sit half a tile in. With a 60×50 tile, option 93 goes to (60, 100) and option 30 to
            // (30, 150).
            if (this.Parent.Height > this.Parent.Width)
            {
                switch (mOption)
                {
                    case 89:
                        this.Location = new Point(0, this.Height * 3);
                        break;
                    case 29:
                        this.Location = new Point(this.Width * 3, this.Height * 2);
                        break;
                    case 21:
                        this.Location = new Point(this.Width * 3, this.Height);
                        break;
                    case 64:
                        this.Location = new Point(this.Width / 2, this.Height);
                        break;
                    case 22:
                        this.Location = new Point(0, this.Height);
                        break;
                    case 26:
                        this.Location = new Point(0, this.Height * 2);
                        break;
                    case 25:
                        this.Location = new Point(this.Width * 2, this.Height * 2);
                        break;
                    case 93:
                        this.Location = new Point(this.Width, this.Height * 2);
                        break;
                    case 30:
                        this.Location = new Point(this.Width / 2, this.Height * 3);
                        break;
                    case 104:
                        this.Location = new Point(this.Width * 3, this.Height * 3);
                        break;
                    case 28:
                        this.Location = new Point(0, 0);
                        break;
                    // Codes 23, 24 and 27 leave Location as it is.
                    case 23:

                        break;
                    case 24:

                        break;
                    case 27:

                        break;
                }
                // Returning here keeps the landscape offset below from also applying.
                return;
            }
            // On a wide parent every x gets an extra left offset of knopbreedte, 40 pixels or 80
            // under RES_VGA. For example, option 25 with a 60×50 tile on a wide VGA parent lands
            // at (2·60+80, 2·50) = (200, 100).
            knopbreedte = 40;
            if (frmMain.mResolution == ImageSelector.RES_VGA)
            {
                knopbreedte = 80;
            }
            switch (mOption)
            {
                case 89:
                    this.Location = new Point(knopbreedte, this.Height * 3);
                    break;
                case 29:
                    this.Location = new Point((this.Width * 3) + knopbreedte, this.Height * 2);
                    break;
                case 21:
                    this.Location = new Point((this.Width * 3) + knopbreedte, this.Height);
                    break;
                case 64:
                    this.Location = new Point((this.Width / 2) + knopbreedte, this.Height);
                    break;
                case 22:
                    this.Location = new Point(knopbreedte, this.Height);
                    break;
                case 26:
                    this.Location = new Point(knopbreedte, this.Height * 2);
                    break;
                case 25:
                    this.Location = new Point((this.Width * 2) + knopbreedte, this.Height * 2);
                    break;
                case 93:
                    this.Location = new Point((this.Width) + knopbreedte, this.Height * 2);
                    break;
                case 30:
                    this.Location = new Point((this.Width / 2) + knopbreedte, this.Height * 3);
                    break;
                case 104:
                    this.Location = new Point((this.Width * 3) + knopbreedte, this.Height * 3);
                    break;
                case 28:
                    this.Location = new Point(knopbreedte, 0);
                    break;
                case 23:

                    break;
                case 24:

                    break;
                case 27:

                    break;
            }
        }

        public Boolean getSelected()
        {
            return mSelected;
        }

        /// <summary>
        /// Repaints even when the flag does not change. Refresh paints synchronously, and DoEvents
        /// then handles other pending messages before returning.
        /// </summary>
        public void SetSelected(Boolean sel)
        {
            mSelected = sel;
            this.Refresh();
            Application.DoEvents();
        }


        /// <summary>
        /// Repaints only on an actual change. UpdateData can later overwrite this flag from the
        /// sensor level.
        /// </summary>
        public void SetEnabled(Boolean enabled)
        {
            if (mActive != enabled)
            {
                mActive = enabled;
                this.Refresh();
                Application.DoEvents();
            }
        }

        public Boolean GetWaiting()
        {
            return mWaiting;
        }

        /// <summary>
        /// Silently ignored when mFullControl is false. BeginWaiting sets the flag without this
        /// check.
        /// </summary>
        public void SetWaiting(Boolean waiting)
        {
            if (!mFullControl)
                return;
            mWaiting = waiting;
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Ends any waiting state whatever mFullControl is, then resyncs mActive from the level.
        /// Unlike the setters, no DoEvents follows the Refresh.
        /// </summary>
        internal virtual void UpdateData()
        {
            mWaiting = false;
            switch (mOption)
            {
                // Option 104 keeps mActive as it is, because its paint path reads the level
                // directly.
                case 104:
                    break;
                default:
                    // Level zero means inactive and any other value, negative included, means
                    // active. The constructor, by contrast, treats only levels above zero as
                    // active.
                    if (mSensor.mSensor.mLevel == 0)
                    {
                        mActive = false;
                    }
                    else
                    {
                        mActive = true;
                    }
                    break;
            }
            this.Refresh();
        }
        /// <summary>
        /// Each case draws one image at (0, 0), plus text for some options, over the previous
        /// buffer content without clearing it first, so the chosen image must cover the whole
        /// control. Option codes with no case here redraw whatever the buffer already held.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // A Graphics over the buffer is created on each paint and disposed after the copy to
            // the screen.
            Graphics fast = Graphics.FromImage(mBuffer);
            switch (mOption)
            {
                // A four-way choice on mActive and mSelected; no waiting image exists for these
                // options.
                case 21:
                case 22:
                    if (mActive)
                    {
                        if (mSelected)
                        {
                            fast.DrawImage(mItImgResetOffSelected, 0, 0);
                        }
                        else
                        {
                            fast.DrawImage(mItImg, 0, 0);
                        }
                    }
                    else
                    {
                        if (mSelected)
                        {
                            fast.DrawImage(mItImgOnSelected, 0, 0);
                        }
                        else
                        {
                            fast.DrawImage(mItImgResetOff, 0, 0);
                        }
                    }
                    break;
                // Waiting comes first. Otherwise level zero picks mItImg or its selected variant
                // (off resources), and any other level picks mItImgOff or its selected variant (on
                // resources).
                case 104:
                    if (mWaiting)
                    {
                        if (mSelected)
                        {
                            fast.DrawImage(mItImgSelected, 0, 0);
                        }
                        else
                        {
                            fast.DrawImage(mItImgMidden, 0, 0);
                        }
                    }
                    else
                    {
                        if (mSensor.mSensor.mLevel == 0)
                        {
                            if (mSelected)
                            {
                                fast.DrawImage(mItImgResetOffSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImg, 0, 0);
                            }
                        }
                        else
                        {
                            if (mSelected)
                            {
                                fast.DrawImage(mItImgOffSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgOff, 0, 0);
                            }
                        }
                    }

                    break;
                case 28:
                    // The text is rebuilt on every paint from the sensor name, a decoded string
                    // and the current value formatted by GetDisplayVal.
                    mOptionString = mSensor.mSensor.mName + TextCodec.DecodeBase64Unicode("OgAgAA==") + mSensor.mSensor.GetDisplayVal(mSensor.mSensor.mValue);
                    SizeF dimensies = fast.MeasureString(mOptionString, this.Font);
                    // Centres the text with integer halving of the size. With a width of 121 and a
                    // text 60.5 wide, 121/2 is 60, minus 30.25 gives 29.75, and the cast truncates
                    // it to 29.
                    stringX = (int)((this.Width / 2) - (dimensies.Width / 2));
                    stringY = (int)((this.Height / 2) - (dimensies.Height / 2));
                    // The image is drawn before the string so the text lands on top.
                    fast.DrawImage(mItImg, 0, 0);
                    fast.DrawString(mOptionString, this.Font, myBrushWhite, stringX, stringY);
                    break;
                // Waiting replaces the text with a waiting image. Otherwise the sensor's target
                // value is drawn centred, white on the active image or gray on the inactive one.
                // Selection is not shown for this option.
                case 64:
                    if (mWaiting == true)
                    {
                        if (mActive)
                        {
                            fast.DrawImage(mItImgMidden, 0, 0);
                        }
                        else
                        {
                            fast.DrawImage(mItImgResetMidden, 0, 0);
                        }
                    }
                    else
                    {
                        mOptionString = mSensor.mSensor.GetDisplayVal(mSensor.mSensor.mTarget);
                        SizeF dimensiestweede = fast.MeasureString(mOptionString, this.Font);
                        stringX = (int)((this.Width / 2) - (dimensiestweede.Width / 2));
                        stringY = (int)((this.Height / 2) - (dimensiestweede.Height / 2));
                        if (mActive)
                        {
                            fast.DrawImage(mItImg, 0, 0);
                            fast.DrawString(mOptionString, this.Font, myBrushWhite, stringX, stringY);
                        }
                        else
                        {
                            fast.DrawImage(mItImgResetOff, 0, 0);
                            fast.DrawString(mOptionString, this.Font, myBrushGray, stringX, stringY);
                        }
                    }
                    break;
                // The order of checks is active, then selected, then waiting before current preset
                // before other preset. Example: with sensor mPreset 26, active, unselected and not
                // waiting, the option 26 tile draws mItImgOff (preset26OnCurrent) and the option
                // 25 tile draws mItImg (preset25On).
                case 25:
                case 26:
                case 93:    
                    if (mActive) //state active or inactive
                    {
                        if (mSelected) //button selected or not
                        {
                            if (mWaiting == true) {
                                fast.DrawImage(mItImgSelected, 0, 0);
                            } else if (mSensor.mSensor.mPreset == mOption){
                                fast.DrawImage(mItImgOffSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgResetOffSelected, 0, 0);
                            }
                        }
                        else
                        {
                            if (mWaiting == true)
                            {
                                fast.DrawImage(mItImgMidden, 0, 0);
                            }
                            else if (mSensor.mSensor.mPreset == mOption)
                            {
                                fast.DrawImage(mItImgOff, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImg, 0, 0);
                            }
                        }
                    }
                    else {
                        if (mSelected)
                        {
                            if (mWaiting == true)
                            {
                                fast.DrawImage(mItImgMiddenSelected, 0, 0);
                            }
                            else if (mSensor.mSensor.mPreset == mOption)
                            {
                                fast.DrawImage(mItImgResetOnSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgOnSelected, 0, 0);
                            }
                        }
                        else
                        {
                            if (mWaiting == true)
                            {
                                fast.DrawImage(mItImgResetMidden, 0, 0);
                            }
                            else if (mSensor.mSensor.mPreset == mOption)
                            {
                                fast.DrawImage(mItImgResetOn, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgResetOff, 0, 0);
                            }
                        }
                    }
                    break;
                // Waiting takes precedence over everything. When not waiting and mFullControl is
                // set, the sensor's mode string is measured first so it can be drawn on top of
                // whichever base image follows.
                case 30:
                    if (mWaiting == true)
                    {
                        if (mActive)
                        {
                            if (mSelected)
                            {
                                fast.DrawImage(mItImgSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgMidden, 0, 0);
                            }
                        }
                        else
                        {
                            if (mSelected)
                            {
                                fast.DrawImage(mItImgMiddenSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgResetMidden, 0, 0);
                            }
                        }
                    }
                    else
                    {
                        if (mFullControl)
                        {
                            mOptionString = mSensor.mSensor.getModeString();
                            SizeF dimensiesderde = fast.MeasureString(mOptionString, this.Font);
                            stringX = (int)((this.Width / 2) - (dimensiesderde.Width / 2));
                            stringY = (int)((this.Height / 2) - (dimensiesderde.Height / 2));
                        }
                        if (mActive)
                        {
                            if (mSelected)
                            {
                                fast.DrawImage(mItImgResetOffSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImg, 0, 0);
                            }
                            if (mFullControl)
                            {
                                fast.DrawString(mOptionString, this.Font, myBrushWhite, stringX, stringY);
                            }
                        }
                        else
                        {
                            if (mSelected)
                            {
                                fast.DrawImage(mItImgOnSelected, 0, 0);
                            }
                            else
                            {
                                fast.DrawImage(mItImgResetOff, 0, 0);
                            }
                            if (mFullControl)
                            {
                                fast.DrawString(mOptionString, this.Font, myBrushGray, stringX, stringY);
                            }
                        }
                    }
                    break;
                // Title tiles show only an active or an inactive image.
                case 29:
                case 89:
                    if (mActive)
                    {
                        fast.DrawImage(mItImg, 0, 0);
                    }
                    else
                    {
                        fast.DrawImage(mItImgResetOff, 0, 0);
                    }
                    break;
            }
            // The finished buffer reaches the screen in one draw, and only afterwards is the
            // buffer's Graphics disposed.
            e.Graphics.DrawImage(mBuffer, 0, 0);
            fast.Dispose();
        }


        /// <summary>
        /// Left empty so no background is erased before OnPaint, which covers the client area with
        /// the buffer.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shows the waiting image before sending: the flag is set and Refresh paints
        /// synchronously, then SendLevel receives the option code. Unlike SetWaiting, it does not
        /// check mFullControl. UpdateData or SetWaiting(false) clears the flag again.
        /// </summary>
        internal void BeginWaiting()
        {
            mWaiting = true;
            this.Refresh();
            mSensor.SendLevel(mOption);
            Application.DoEvents();
        }

    }
}
