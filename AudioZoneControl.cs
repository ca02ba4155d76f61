/*
 * Implements one button of an audio screen as a self-painted control, whose kind is set by an
 * option code from NbtConstants. The constructor picks bitmaps by screen resolution (QVGA or not)
 * and orientation, adds a short label for source and key buttons, and sizes the control to its
 * main image. OnPaint draws into the off-screen Buffer the image that matches the selected and
 * waiting flags and the level held by the shared TTAudio item, then copies it to the screen.
 * BerekenLocatie places the control inside its Parent, which must already be set. HandleClick
 * turns a click into a SendLevel call on the TTAudio object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cyladex.SmartLogic;
using SmartGui5.Properties;

namespace SmartGui5
{
	public class AudioZoneControl : UserControl
	{
		/// <summary>
		/// option decides the images here and, later, the paint, layout and click behaviour. It
		/// must be one of the codes listed below, because Size is taken from mImage at the end.
		/// wait sets the starting waiting state only for options that load waiting images.
		/// </summary>
		public AudioZoneControl(TTAudio aud, int option, bool wait)
		{
			this.InitializeComponent();
			this.mAudio = aud;
			this.mOption = option;
			// Both branches handle the same cases in the same way and differ only in which bitmaps
			// they load.
			if (Cyladex.SmartGUI.frmMain.mResolution == ImageSelector.RES_QVGA)
			{
				switch (this.mOption)
				{
				case 0:
					this.mImage = Resources.dHq5GLHew();
					break;
				case NbtConstants.FNC_AUDZONE:
					// In portrait the zone image becomes a 1x1 bitmap, which makes the control 1x1
					// and which OnPaint skips through its Width > 1 test.
					if (Cyladex.SmartGUI.frmMain.mPortrait)
					{
						this.mImage = new Bitmap(1, 1);
					}
					else
					{
						this.mImage = Resources.Y34eSpaOtY();
					}
					break;
				case NbtConstants.FNC_AUDIOUP:
					this.mImage = Resources.JQYkjtm5U6();
					this.mImageSelected = Resources.af();
					break;
				case NbtConstants.FNC_AUDIODOWN:
					this.mImage = Resources.ae();
					this.mImageSelected = Resources.oGxkobaaR6();
					break;
				// The on/off button has three image pairs: normal, alternate for any level other
				// than FNC_AUDIOOFF, and waiting. Each pair has a selected variant.
				case NbtConstants.FNC_AUDIOON:
					this.mImage = Resources.tsB9gNMMTC();
					this.mImageSelected = Resources.R869GyuexI();
					this.mImageAlt = Resources.syV9WOktvB();
					this.mImageAltSelected = Resources.z();
					this.mImageWaiting = Resources.m5d9y81pBF();
					this.mImageWaitingSelected = Resources.q279Fm3TTJ();
					this.mWaiting = wait;
					break;
				case NbtConstants.FNC_AUDIOSRC1_FM:
					// Sources that differ only by label share the generic image set from
					// SetButtonImages.
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RgBNAA==");
					break;
				// CD and HDD load their own images but follow the same four-image pattern as
				// SetButtonImages.
				case NbtConstants.FNC_AUDIOSRC2_CD:
					this.mImage = Resources.cPdxTVygD();
					this.mImageSelected = Resources.ufSodqk5L();
					this.mImageWaiting = Resources.hlWwfcFv4();
					this.mImageWaitingSelected = Resources.tmKLUgVer();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("QwBEAA==");
					break;
				case NbtConstants.FNC_AUDIOSRC3_HDD:
					this.mImage = Resources.rHOPIbV7k();
					this.mImageSelected = Resources.msIRE1oOb();
					this.mImageWaiting = Resources.gksroZfr5();
					this.mImageWaitingSelected = Resources.tYU33l6b0();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("SABEAEQA");
					break;
				case NbtConstants.FNC_AUDIOSRC4_MP3:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("TQBQADMA");
					break;
				case NbtConstants.FNC_AUDIOSRC5_DVD:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RABWAEQA");
					break;
				case NbtConstants.FNC_AUDIOLSRC1_FM:
					this.mImage = Resources.bZI9Rl6jAT();
					this.mImageSelected = Resources.AJy9qCxijH();
					break;
				case NbtConstants.FNC_AUDIOSRC6_VID:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("VgBJAEQA");
					break;
				case NbtConstants.FNC_AUDIOSRC7_SAT:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("UwBBAFQA");
					break;
				case NbtConstants.FNC_AUDIOSRC8_AUX:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("QQBVAFgA");
					break;
				case NbtConstants.FNC_AUDIOLSRC8_AUX:
					this.mImage = Resources.GFUkkSFCUs();
					this.mImageSelected = Resources.ac();
					break;
				case NbtConstants.FNC_AUDIOMUTE:
					this.mImage = Resources.lQs9Li1yYy();
					this.mImageSelected = Resources.KhN9jfeV9F();
					break;
				// Key buttons take their image pair from selectAudioKeyImage, and OnPaint draws
				// the label over it.
				case NbtConstants.FNC_AUDIOKEY0:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MAA=");
					break;
				case NbtConstants.FNC_AUDIOKEY1:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MQA=");
					break;
				case NbtConstants.FNC_AUDIOKEY2:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MgA=");
					break;
				case NbtConstants.FNC_AUDIOKEY3:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MwA=");
					break;
				case NbtConstants.FNC_AUDIOKEY4:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NAA=");
					break;
				case NbtConstants.FNC_AUDIOKEY5:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NQA=");
					break;
				case NbtConstants.FNC_AUDIOKEY6:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NgA=");
					break;
				case NbtConstants.FNC_AUDIOKEY7:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NwA=");
					break;
				case NbtConstants.FNC_AUDIOKEY8:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OAA=");
					break;
				case NbtConstants.FNC_AUDIOKEY9:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OQA=");
					break;
				}
			}
			else
			{
				switch (this.mOption)
				{
				case 0:
					this.mImage = Resources.mmhUCGImE();
					break;
				case NbtConstants.FNC_AUDZONE:
					if (Cyladex.SmartGUI.frmMain.mPortrait)
					{
						this.mImage = new Bitmap(1, 1);
					}
					else
					{
						this.mImage = Resources.Rqb5unU7oA();
					}
					break;
				case NbtConstants.FNC_AUDIOUP:
					this.mImage = Resources.TJKkMTFr2q();
					this.mImageSelected = Resources.o2qkwTYRip();
					break;
				case NbtConstants.FNC_AUDIODOWN:
					this.mImage = Resources.y42kL4WELg();
					this.mImageSelected = Resources.wyFkThMkXD();
					break;
				case NbtConstants.FNC_AUDIOON:
					this.mImage = Resources.aa();
					this.mImageSelected = Resources.gi49cUCnkj();
					this.mImageAlt = Resources.vZX9SJQAgc();
					this.mImageAltSelected = Resources.PPb9NbsyWV();
					this.mImageWaiting = Resources.ab();
					this.mImageWaitingSelected = Resources.Gap9KhdBKa();
					this.mWaiting = wait;
					break;
				case NbtConstants.FNC_AUDIOSRC1_FM:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RgBNAA==");
					break;
				case NbtConstants.FNC_AUDIOSRC2_CD:
					this.mImage = Resources.dBDfHWsrK();
					this.mImageSelected = Resources.N9pTRF15T();
					this.mImageWaiting = Resources.Yr2MsT0U2();
					this.mImageWaitingSelected = Resources.ClljUut5f();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("QwBEAA==");
					break;
				case NbtConstants.FNC_AUDIOSRC3_HDD:
					this.mImage = Resources.OsmW1NsEt();
					this.mImageSelected = Resources.OofqqHtOP();
					this.mImageWaiting = Resources.fPeNSixUK();
					this.mImageWaitingSelected = Resources.Ue3m6hLNP();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("SABEAEQA");
					break;
				case NbtConstants.FNC_AUDIOSRC4_MP3:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("TQBQADMA");
					break;
				case NbtConstants.FNC_AUDIOSRC5_DVD:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RABWAEQA");
					break;
				case NbtConstants.FNC_AUDIOLSRC1_FM:
					this.mImage = Resources.y();
					this.mImageSelected = Resources.c6493WHQtf();
					break;
				case NbtConstants.FNC_AUDIOSRC6_VID:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("VgBJAEQA");
					break;
				case NbtConstants.FNC_AUDIOSRC7_SAT:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("UwBBAFQA");
					break;
				case NbtConstants.FNC_AUDIOSRC8_AUX:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("QQBVAFgA");
					break;
				case NbtConstants.FNC_AUDIOLSRC8_AUX:
					this.mImage = Resources.b4AkuNYLL5();
					this.mImageSelected = Resources.bhmk5kFjD4();
					break;
				case NbtConstants.FNC_AUDIOMUTE:
					this.mImage = Resources.E2H9wQSmTm();
					this.mImageSelected = Resources.icV9fagHAM();
					break;
				case NbtConstants.FNC_AUDIOKEY0:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MAA=");
					break;
				case NbtConstants.FNC_AUDIOKEY1:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MQA=");
					break;
				case NbtConstants.FNC_AUDIOKEY2:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MgA=");
					break;
				case NbtConstants.FNC_AUDIOKEY3:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MwA=");
					break;
				case NbtConstants.FNC_AUDIOKEY4:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NAA=");
					break;
				case NbtConstants.FNC_AUDIOKEY5:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NQA=");
					break;
				case NbtConstants.FNC_AUDIOKEY6:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NgA=");
					break;
				case NbtConstants.FNC_AUDIOKEY7:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NwA=");
					break;
				case NbtConstants.FNC_AUDIOKEY8:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OAA=");
					break;
				case NbtConstants.FNC_AUDIOKEY9:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OQA=");
					break;
				}
			}
			// Buffer must match Size so that OnPaint can draw every image at 0,0. mWidth defaults
			// to this width and is the width used to centre the label.
			this.Size = this.mImage.Size;
			this.Buffer = new Bitmap(this.Width, this.Height);
			this.mWidth = this.Width;
		}

		/// <summary>
		/// Does all the base constructor work, then overrides only mWidth. Size and Buffer stay at
		/// the image size, while label centring and the CD/HDD offsets in BerekenLocatie use w.
		/// </summary>
		public AudioZoneControl(TTAudio aud, int option, bool wait, int w) : this(aud, option, wait)
		{
			this.mWidth = w;
		}

		/// <summary>
		/// Releases the buffer and both brushes, which this control creates itself. The Resources
		/// images are not disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			if (disposing)
			{
				this.Buffer.Dispose();
				this.mActiveBrush.Dispose();
				this.mTextBrush.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.AutoScaleMode = AutoScaleMode.Dpi;
		}

		/// <summary>
		/// Loads the generic source-button images for the current resolution and stores the waiting
		/// flag. Unlike selectAudioKeyImage, it ignores orientation.
		/// </summary>
		private void SetButtonImages(bool waiting)
		{
			if (Cyladex.SmartGUI.frmMain.mResolution == ImageSelector.RES_QVGA)
			{
				this.mImage = Resources.pHm98twbSV();
				this.mImageSelected = Resources.fOX9k0WSkD();
				this.mImageWaiting = Resources.tp59UyRL42();
				this.mImageWaitingSelected = Resources.p4d95ugLDY();
			}
			else
			{
				this.mImage = Resources.sIn9aCOJek();
				this.mImageSelected = Resources.PuM9Cv2x2p();
				this.mImageWaiting = Resources.Vo19xBbwAE();
				this.mImageWaitingSelected = Resources.IAt9u4h9hc();
			}
			this.mWaiting = waiting;
		}

		/// <summary>
		/// In landscape this reuses the generic images from SetButtonImages; in portrait it loads
		/// separate ones. No waiting images are set, and OnPaint gives key buttons no waiting
		/// state.
		/// </summary>
		public void selectAudioKeyImage()
		{
			if (Cyladex.SmartGUI.frmMain.mResolution == ImageSelector.RES_QVGA)
			{
				if (Cyladex.SmartGUI.frmMain.mPortrait)
				{
					this.mImage = Resources.DLlSJoLJH();
					this.mImageSelected = Resources.Df3gkR7wW();
				}
				else
				{
					this.mImage = Resources.pHm98twbSV();
					this.mImageSelected = Resources.fOX9k0WSkD();
				}
			}
			else
			{
				if (Cyladex.SmartGUI.frmMain.mPortrait)
				{
					this.mImage = Resources.UPpcUhL6V();
					this.mImageSelected = Resources.ig0GHGpP4();
				}
				else
				{
					this.mImage = Resources.sIn9aCOJek();
					this.mImageSelected = Resources.PuM9Cv2x2p();
				}
			}
		}

		/// <summary>
		/// The whole frame is built in Buffer and copied with one DrawImage, and OnPaintBackground
		/// is left empty, so the screen is never cleared between frames. For an option missing from
		/// this switch, Buffer keeps whatever was drawn last.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = Graphics.FromImage(this.Buffer);
			switch (this.mOption)
			{
			case 0:
				graphics.DrawImage(this.mImage, 0, 0);
				break;
			case NbtConstants.FNC_AUDZONE:
				// A width of 1 marks the portrait placeholder, so nothing is drawn and Buffer
				// keeps its previous content.
				if (this.mImage.Width > 1)
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				break;
			case NbtConstants.FNC_AUDIOON:
				// Waiting takes priority over the on/off state. Otherwise any level other than
				// FNC_AUDIOOFF counts as on and shows the alternate image.
				if (this.mSelected)
				{
					if (this.mWaiting)
					{
						graphics.DrawImage(this.mImageWaitingSelected, 0, 0);
					}
					else if (this.mAudio.mItem.mLvl != NbtConstants.FNC_AUDIOOFF)
					{
						graphics.DrawImage(this.mImageAltSelected, 0, 0);
					}
					else
					{
						graphics.DrawImage(this.mImageSelected, 0, 0);
					}
				}
				else if (this.mWaiting)
				{
					graphics.DrawImage(this.mImageWaiting, 0, 0);
				}
				else if (this.mAudio.mItem.mLvl != NbtConstants.FNC_AUDIOOFF)
				{
					graphics.DrawImage(this.mImageAlt, 0, 0);
				}
				else
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				break;
			case NbtConstants.FNC_AUDIOUP:
			case NbtConstants.FNC_AUDIODOWN:
			case NbtConstants.FNC_AUDIOLSRC1_FM:
			case NbtConstants.FNC_AUDIOLSRC8_AUX:
			case NbtConstants.FNC_AUDIOMUTE:
				if (this.mSelected)
				{
					graphics.DrawImage(this.mImageSelected, 0, 0);
				}
				else
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				break;
			case NbtConstants.FNC_AUDIOSRC1_FM:
			case NbtConstants.FNC_AUDIOSRC2_CD:
			case NbtConstants.FNC_AUDIOSRC3_HDD:
			case NbtConstants.FNC_AUDIOSRC4_MP3:
			case NbtConstants.FNC_AUDIOSRC5_DVD:
			case NbtConstants.FNC_AUDIOSRC6_VID:
			case NbtConstants.FNC_AUDIOSRC7_SAT:
			case NbtConstants.FNC_AUDIOSRC8_AUX:
				// While waiting, only the waiting image is shown and the label is hidden.
				if (this.mWaiting)
				{
					if (this.mSelected)
					{
						graphics.DrawImage(this.mImageWaitingSelected, 0, 0);
					}
					else
					{
						graphics.DrawImage(this.mImageWaiting, 0, 0);
					}
				}
				else
				{
					// The label is measured on every paint. mWidth / 2 is integer division, so
					// with mWidth 81 and text 30 wide, mTextX = 40 - 15 = 25.
					this.mTextSize = graphics.MeasureString(this.mText, this.Font);
					if (this.mOption == NbtConstants.FNC_AUDIOSRC3_HDD)
					{
						// The HDD label is placed from the right edge. With Width 100, mWidth 80
						// and text 30 wide, mTextX = 100 - (30 + 25) = 45, so the text ends 25
						// pixels from the right instead of starting 25 from the left.
						this.mTextX = this.Width - (int)(this.mTextSize.Width + (this.mWidth / 2 - this.mTextSize.Width / 2f));
					}
					else
					{
						this.mTextX = (int)(this.mWidth / 2 - this.mTextSize.Width / 2f);
					}
					// Vertical centring uses the control Height, not mWidth.
					this.mTextY = (int)(this.Height / 2 - this.mTextSize.Height / 2f);
					if (this.mSelected)
					{
						graphics.DrawImage(this.mImageSelected, 0, 0);
					}
					else
					{
						graphics.DrawImage(this.mImage, 0, 0);
					}
					// The label is green when this source is the active level and white otherwise.
					if (this.mAudio.mItem.mLvl == this.mOption)
					{
						graphics.DrawString(this.mText, this.Font, this.mActiveBrush, this.mTextX, this.mTextY);
					}
					else
					{
						graphics.DrawString(this.mText, this.Font, this.mTextBrush, this.mTextX, this.mTextY);
					}
				}
				break;
			case NbtConstants.FNC_AUDIOKEY0:
			case NbtConstants.FNC_AUDIOKEY1:
			case NbtConstants.FNC_AUDIOKEY2:
			case NbtConstants.FNC_AUDIOKEY3:
			case NbtConstants.FNC_AUDIOKEY4:
			case NbtConstants.FNC_AUDIOKEY5:
			case NbtConstants.FNC_AUDIOKEY6:
			case NbtConstants.FNC_AUDIOKEY7:
			case NbtConstants.FNC_AUDIOKEY8:
			case NbtConstants.FNC_AUDIOKEY9:
				// Key labels are centred like source labels but are always drawn with the white
				// brush.
				this.mTextSize = graphics.MeasureString(this.mText, this.Font);
				this.mTextX = (int)(this.mWidth / 2 - this.mTextSize.Width / 2f);
				this.mTextY = (int)(this.Height / 2 - this.mTextSize.Height / 2f);
				if (this.mSelected)
				{
					graphics.DrawImage(this.mImageSelected, 0, 0);
				}
				else
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				graphics.DrawString(this.mText, this.Font, this.mTextBrush, this.mTextX, this.mTextY);
				break;
			}
			// The buffer is copied before its Graphics is disposed. The Buffer bitmap itself lives
			// until Dispose.
			e.Graphics.DrawImage(this.Buffer, 0, 0);
			graphics.Dispose();
		}

		/// <summary>
		/// Left empty on purpose: OnPaint covers the control with Buffer, and erasing first would
		/// add a blank flash.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		public bool getSelected()
		{
			return this.mSelected;
		}

		/// <summary>
		/// Refresh repaints at once, and DoEvents then handles pending messages, so the change is
		/// on screen before the caller continues.
		/// </summary>
		public void SetSelected(bool sel)
		{
			this.mSelected = sel;
			this.Refresh();
			Application.DoEvents();
		}

		public bool GetWaiting()
		{
			return this.mWaiting;
		}

		/// <summary>
		/// Works like SetSelected, but for the waiting image.
		/// </summary>
		public void SetWaiting(bool waiting)
		{
			this.mWaiting = waiting;
			this.Refresh();
			Application.DoEvents();
		}

		/// <summary>
		/// Needs Parent to be set. Positions form a grid measured in this control's own Width and
		/// Height. A parent taller than it is wide gets the portrait layout. In landscape most
		/// buttons move in from the sides by margin. An option not listed keeps its location.
		/// </summary>
		public void BerekenLocatie()
		{
			int margin;
			if (this.Parent.Height > this.Parent.Width)
			{
				switch (this.mOption)
				{
				case 0:
					this.Location = new Point(this.Width, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDZONE:
					// In portrait the zone picture is moved to a fixed position far from every
					// other button.
					this.Location = new Point(1000, 1000);
					return;
				case NbtConstants.FNC_AUDIOUP:
					this.Location = new Point(2 * this.Width, 0);
					return;
				case NbtConstants.FNC_AUDIODOWN:
					this.Location = new Point(0, 0);
					return;
				case NbtConstants.FNC_AUDIOON:
					// Centred horizontally, half a button height below the top. This is the same
					// in both layouts.
					this.Location = new Point(this.Parent.Width / 2 - this.Width / 2, this.Height / 2);
					return;
				case NbtConstants.FNC_AUDIOSRC1_FM:
					this.Location = new Point(0, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC2_CD:
					this.Location = new Point(this.mWidth, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC3_HDD:
					// HDD mirrors CD: CD starts mWidth from the left edge, and HDD ends mWidth
					// from the right edge.
					this.Location = new Point(this.Parent.Width - this.Width - this.mWidth, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC4_MP3:
					this.Location = new Point(this.Parent.Width - this.Width, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC5_DVD:
					this.Location = new Point(0, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOLSRC1_FM:
					this.Location = new Point(this.Parent.Width - this.Width, this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC6_VID:
					this.Location = new Point(this.Width, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC7_SAT:
					this.Location = new Point(this.Parent.Width - 2 * this.Width, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC8_AUX:
					this.Location = new Point(this.Parent.Width - this.Width, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOLSRC8_AUX:
					this.Location = new Point(0, this.Height);
					return;
				case NbtConstants.FNC_AUDIOMUTE:
					this.Location = new Point(this.Width, 0);
					return;
				// Portrait keypad: keys 1 to 5 fill row 4 in columns 0 to 4, and keys 6, 7, 8, 9
				// and then 0 fill row 5.
				case NbtConstants.FNC_AUDIOKEY0:
					this.Location = new Point(4 * this.Width, 5 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY1:
					this.Location = new Point(0, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY2:
					this.Location = new Point(this.Width, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY3:
					this.Location = new Point(2 * this.Width, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY4:
					this.Location = new Point(3 * this.Width, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY5:
					this.Location = new Point(4 * this.Width, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY6:
					this.Location = new Point(0, 5 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY7:
					this.Location = new Point(this.Width, 5 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY8:
					this.Location = new Point(2 * this.Width, 5 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY9:
					this.Location = new Point(3 * this.Width, 5 * this.Height);
					return;
				}
			}
			else
			{
				// The landscape margin is 40 pixels, or 80 at VGA resolution.
				margin = 40;
				if (Cyladex.SmartGUI.frmMain.mResolution == ImageSelector.RES_VGA)
				{
					margin = 80;
				}
				switch (this.mOption)
				{
				case 0:
					this.Location = new Point(this.Width + margin, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDZONE:
					this.Location = new Point(this.Parent.Width / 2 - this.Width / 2, this.Height * 4);
					return;
				case NbtConstants.FNC_AUDIOUP:
					this.Location = new Point(2 * this.Width + margin, 0);
					return;
				case NbtConstants.FNC_AUDIODOWN:
					this.Location = new Point(margin, 0);
					return;
				case NbtConstants.FNC_AUDIOON:
					this.Location = new Point(this.Parent.Width / 2 - this.Width / 2, this.Height / 2);
					return;
				case NbtConstants.FNC_AUDIOSRC1_FM:
					this.Location = new Point(margin, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC2_CD:
					this.Location = new Point(this.mWidth + margin, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC3_HDD:
					this.Location = new Point(this.Parent.Width - this.Width - this.mWidth - margin, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC4_MP3:
					this.Location = new Point(this.Parent.Width - this.Width - margin, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC5_DVD:
					this.Location = new Point(margin, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOLSRC1_FM:
					this.Location = new Point(this.Parent.Width - this.Width - margin, this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC6_VID:
					this.Location = new Point(this.Width + margin, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC7_SAT:
					this.Location = new Point(this.Parent.Width - 2 * this.Width - margin, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOSRC8_AUX:
					this.Location = new Point(this.Parent.Width - this.Width - margin, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOLSRC8_AUX:
					this.Location = new Point(margin, this.Height);
					return;
				case NbtConstants.FNC_AUDIOMUTE:
					this.Location = new Point(this.Width + margin, 0);
					return;
				// Landscape keypad, without margin: keys 1 to 5 form a column on the left edge in
				// rows 0 to 4, keys 6 to 9 form a column on the right edge in rows 0 to 3, and key
				// 0 sits below them in row 4.
				case NbtConstants.FNC_AUDIOKEY0:
					this.Location = new Point(this.Parent.Width - this.Width, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY1:
					this.Location = new Point(0, 0);
					return;
				case NbtConstants.FNC_AUDIOKEY2:
					this.Location = new Point(0, this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY3:
					this.Location = new Point(0, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY4:
					this.Location = new Point(0, 3 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY5:
					this.Location = new Point(0, 4 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY6:
					this.Location = new Point(this.Parent.Width - this.Width, 0);
					return;
				case NbtConstants.FNC_AUDIOKEY7:
					this.Location = new Point(this.Parent.Width - this.Width, this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY8:
					this.Location = new Point(this.Parent.Width - this.Width, 2 * this.Height);
					return;
				case NbtConstants.FNC_AUDIOKEY9:
					this.Location = new Point(this.Parent.Width - this.Width, 3 * this.Height);
					return;
				}
			}
		}

		/// <summary>
		/// Clears the waiting state and repaints, so the button shows whatever level mAudio now
		/// holds. It is virtual so that subclasses can extend it.
		/// </summary>
		internal virtual void UpdateData()
		{
			this.mWaiting = false;
			this.Refresh();
		}

		/// <summary>
		/// Maps a click to a level sent through mAudio.SendLevel. Options that return at once, or
		/// that are not listed, send nothing.
		/// </summary>
		internal void HandleClick()
		{
			switch (this.mOption)
			{
			case NbtConstants.FNC_AUDIOUP:
			case NbtConstants.FNC_AUDIODOWN:
			case NbtConstants.FNC_AUDIOMUTE:
			case NbtConstants.FNC_AUDIOKEY0:
			case NbtConstants.FNC_AUDIOKEY1:
			case NbtConstants.FNC_AUDIOKEY2:
			case NbtConstants.FNC_AUDIOKEY3:
			case NbtConstants.FNC_AUDIOKEY4:
			case NbtConstants.FNC_AUDIOKEY5:
			case NbtConstants.FNC_AUDIOKEY6:
			case NbtConstants.FNC_AUDIOKEY7:
			case NbtConstants.FNC_AUDIOKEY8:
			case NbtConstants.FNC_AUDIOKEY9:
				this.mAudio.SendLevel(this.mOption);
				return;
			case NbtConstants.FNC_AUDIOSWITCH:
			case NbtConstants.FNC_AUDIOLSRC5_DVD:
			case NbtConstants.FNC_AUDIOOFF:
			case NbtConstants.FNC_AUDIOLSRC4_MP3:
			case NbtConstants.FNC_AUDIOKEY:
			case NbtConstants.FNC_AUDIOLON:
			case NbtConstants.FNC_AUDIOLOFF:
			case NbtConstants.FNC_AUDIOLSRC6_VID:
			case NbtConstants.FNC_AUDIOLSRC7_SAT:
				return;
			// The on/off button sends FNC_AUDIOSWITCH instead of its own code. Refresh runs before
			// the send so the waiting image appears first, and it stays until UpdateData or
			// SetWaiting clears it.
			case NbtConstants.FNC_AUDIOON:
				this.mWaiting = true;
				this.Refresh();
				this.mAudio.SendLevel(NbtConstants.FNC_AUDIOSWITCH);
				Application.DoEvents();
				return;
			case NbtConstants.FNC_AUDIOSRC1_FM:
			case NbtConstants.FNC_AUDIOSRC2_CD:
			case NbtConstants.FNC_AUDIOSRC3_HDD:
			case NbtConstants.FNC_AUDIOSRC4_MP3:
			case NbtConstants.FNC_AUDIOSRC5_DVD:
			case NbtConstants.FNC_AUDIOSRC6_VID:
			case NbtConstants.FNC_AUDIOSRC7_SAT:
			case NbtConstants.FNC_AUDIOSRC8_AUX:
				// The waiting image appears only when switching to a different source. Pressing
				// the active source again resends its code with no waiting image.
				if (this.mAudio.mItem.mLvl != this.mOption)
				{
					this.mWaiting = true;
					this.Refresh();
				}
				this.mAudio.SendLevel(this.mOption);
				return;
			case NbtConstants.FNC_AUDIOLSRC1_FM:
			{
				// Resends the current level only if it falls in SRC1_FM..SRC5_DVD or
				// SRC6_VID..SRC8_AUX. These range tests depend on the numeric order of the
				// constants, and any other level sends nothing.
				int level = this.mAudio.mItem.mLvl;
				if (level >= NbtConstants.FNC_AUDIOSRC1_FM && level <= NbtConstants.FNC_AUDIOSRC5_DVD)
				{
					this.mAudio.SendLevel(this.mAudio.mItem.mLvl);
				}
				else if (level >= NbtConstants.FNC_AUDIOSRC6_VID && level <= NbtConstants.FNC_AUDIOSRC8_AUX)
				{
					this.mAudio.SendLevel(this.mAudio.mItem.mLvl);
				}
				return;
			}
			case NbtConstants.FNC_AUDIOLSRC8_AUX:
				// Turns the active source code into its matching LSRC code, so SRC3_HDD sends
				// LSRC3_HDD. If no source level is active, nothing is sent.
				switch (this.mAudio.mItem.mLvl)
				{
				case NbtConstants.FNC_AUDIOSRC1_FM:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC1_FM);
					return;
				case NbtConstants.FNC_AUDIOSRC2_CD:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC2_CD);
					return;
				case NbtConstants.FNC_AUDIOSRC3_HDD:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC3_HDD);
					return;
				case NbtConstants.FNC_AUDIOSRC4_MP3:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC4_MP3);
					return;
				case NbtConstants.FNC_AUDIOSRC5_DVD:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC5_DVD);
					return;
				case NbtConstants.FNC_AUDIOSRC6_VID:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC6_VID);
					return;
				case NbtConstants.FNC_AUDIOSRC7_SAT:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC7_SAT);
					return;
				case NbtConstants.FNC_AUDIOSRC8_AUX:
					this.mAudio.SendLevel(NbtConstants.FNC_AUDIOLSRC8_AUX);
					return;
				}
				return;
			}
		}

		private IContainer components;

		/// <summary>
		/// An off-screen bitmap the size of the control, redrawn on every paint.
		/// </summary>
		private Bitmap Buffer;

		private bool mSelected = false;

		private bool mWaiting = false;

		/// <summary>
		/// The width used to centre labels and to offset the CD and HDD buttons. It can differ from
		/// the control Width.
		/// </summary>
		private int mWidth;

		/// <summary>
		/// The NbtConstants code that sets this button's kind. Paint, layout and click handling all
		/// switch on it.
		/// </summary>
		public int mOption;

		public string mText;

		private int mTextX = 0;

		private int mTextY = 0;

		private SizeF mTextSize = default(SizeF);

		protected TTAudio mAudio;

		/// <summary>
		/// Used for the label of the active source. mTextBrush is used for all other labels.
		/// </summary>
		private Brush mActiveBrush = new SolidBrush(Color.FromArgb(0, 255, 0));

		private Brush mTextBrush = new SolidBrush(Color.FromArgb(255, 255, 255));

		private Image mImageAlt;

		private Image mImage;

		private Image mImageAltSelected;

		private Image mImageSelected;

		private Image mImageWaiting;

		private Image mImageWaitingSelected;
	}
}
