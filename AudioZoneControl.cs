using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartGui5.Properties;

namespace SmartGui5
{
	public class AudioZoneControl : UserControl
	{
		public AudioZoneControl(TTAudio aud, int option, bool wait)
		{
			this.InitializeComponent();
			this.mAudio = aud;
			this.mOption = option;
			bool highResolution = Cyladex.SmartGUI.frmMain.mResolution == 2;
			if (highResolution)
			{
				switch (this.mOption)
				{
				case 0:
					this.mImage = Resources.dHq5GLHew();
					break;
				case 31:
					if (Cyladex.SmartGUI.frmMain.mPortrait)
					{
						this.mImage = new Bitmap(1, 1);
					}
					else
					{
						this.mImage = Resources.Y34eSpaOtY();
					}
					break;
				case 32:
					this.mImage = Resources.JQYkjtm5U6();
					this.mImageSelected = Resources.af();
					break;
				case 33:
					this.mImage = Resources.ae();
					this.mImageSelected = Resources.oGxkobaaR6();
					break;
				case 36:
					this.mImage = Resources.tsB9gNMMTC();
					this.mImageSelected = Resources.R869GyuexI();
					this.mImageAlt = Resources.syV9WOktvB();
					this.mImageAltSelected = Resources.z();
					this.mImageWaiting = Resources.m5d9y81pBF();
					this.mImageWaitingSelected = Resources.q279Fm3TTJ();
					this.mWaiting = wait;
					break;
				case 38:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RgBNAA==");
					break;
				case 39:
					this.mImage = Resources.cPdxTVygD();
					this.mImageSelected = Resources.ufSodqk5L();
					this.mImageWaiting = Resources.hlWwfcFv4();
					this.mImageWaitingSelected = Resources.tmKLUgVer();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("QwBEAA==");
					break;
				case 40:
					this.mImage = Resources.rHOPIbV7k();
					this.mImageSelected = Resources.msIRE1oOb();
					this.mImageWaiting = Resources.gksroZfr5();
					this.mImageWaitingSelected = Resources.tYU33l6b0();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("SABEAEQA");
					break;
				case 41:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("TQBQADMA");
					break;
				case 42:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RABWAEQA");
					break;
				case 47:
					this.mImage = Resources.bZI9Rl6jAT();
					this.mImageSelected = Resources.AJy9qCxijH();
					break;
				case 71:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("VgBJAEQA");
					break;
				case 72:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("UwBBAFQA");
					break;
				case 73:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("QQBVAFgA");
					break;
				case 76:
					this.mImage = Resources.GFUkkSFCUs();
					this.mImageSelected = Resources.ac();
					break;
				case 77:
					this.mImage = Resources.lQs9Li1yYy();
					this.mImageSelected = Resources.KhN9jfeV9F();
					break;
				case 78:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MAA=");
					break;
				case 79:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MQA=");
					break;
				case 80:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MgA=");
					break;
				case 81:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MwA=");
					break;
				case 82:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NAA=");
					break;
				case 83:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NQA=");
					break;
				case 84:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NgA=");
					break;
				case 85:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NwA=");
					break;
				case 86:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OAA=");
					break;
				case 87:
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
				case 31:
					if (Cyladex.SmartGUI.frmMain.mPortrait)
					{
						this.mImage = new Bitmap(1, 1);
					}
					else
					{
						this.mImage = Resources.Rqb5unU7oA();
					}
					break;
				case 32:
					this.mImage = Resources.TJKkMTFr2q();
					this.mImageSelected = Resources.o2qkwTYRip();
					break;
				case 33:
					this.mImage = Resources.y42kL4WELg();
					this.mImageSelected = Resources.wyFkThMkXD();
					break;
				case 36:
					this.mImage = Resources.aa();
					this.mImageSelected = Resources.gi49cUCnkj();
					this.mImageAlt = Resources.vZX9SJQAgc();
					this.mImageAltSelected = Resources.PPb9NbsyWV();
					this.mImageWaiting = Resources.ab();
					this.mImageWaitingSelected = Resources.Gap9KhdBKa();
					this.mWaiting = wait;
					break;
				case 38:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RgBNAA==");
					break;
				case 39:
					this.mImage = Resources.dBDfHWsrK();
					this.mImageSelected = Resources.N9pTRF15T();
					this.mImageWaiting = Resources.Yr2MsT0U2();
					this.mImageWaitingSelected = Resources.ClljUut5f();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("QwBEAA==");
					break;
				case 40:
					this.mImage = Resources.OsmW1NsEt();
					this.mImageSelected = Resources.OofqqHtOP();
					this.mImageWaiting = Resources.fPeNSixUK();
					this.mImageWaitingSelected = Resources.Ue3m6hLNP();
					this.mWaiting = wait;
					this.mText = TextCodec.DecodeBase64Unicode("SABEAEQA");
					break;
				case 41:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("TQBQADMA");
					break;
				case 42:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("RABWAEQA");
					break;
				case 47:
					this.mImage = Resources.y();
					this.mImageSelected = Resources.c6493WHQtf();
					break;
				case 71:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("VgBJAEQA");
					break;
				case 72:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("UwBBAFQA");
					break;
				case 73:
					this.SetButtonImages(wait);
					this.mText = TextCodec.DecodeBase64Unicode("QQBVAFgA");
					break;
				case 76:
					this.mImage = Resources.b4AkuNYLL5();
					this.mImageSelected = Resources.bhmk5kFjD4();
					break;
				case 77:
					this.mImage = Resources.E2H9wQSmTm();
					this.mImageSelected = Resources.icV9fagHAM();
					break;
				case 78:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MAA=");
					break;
				case 79:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MQA=");
					break;
				case 80:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MgA=");
					break;
				case 81:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("MwA=");
					break;
				case 82:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NAA=");
					break;
				case 83:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NQA=");
					break;
				case 84:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NgA=");
					break;
				case 85:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("NwA=");
					break;
				case 86:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OAA=");
					break;
				case 87:
					this.selectAudioKeyImage();
					this.mText = TextCodec.DecodeBase64Unicode("OQA=");
					break;
				}
			}
			this.Size = this.mImage.Size;
			this.Buffer = new Bitmap(this.Width, this.Height);
			this.mWidth = this.Width;
		}

		public AudioZoneControl(TTAudio aud, int option, bool wait, int w) : this(aud, option, wait)
		{
			this.mWidth = w;
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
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

		private void SetButtonImages(bool waiting)
		{
			bool highResolution = Cyladex.SmartGUI.frmMain.mResolution == 2;
			if (highResolution)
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

		public void selectAudioKeyImage()
		{
			bool highResolution = Cyladex.SmartGUI.frmMain.mResolution == 2;
			if (highResolution)
			{
				bool portrait = Cyladex.SmartGUI.frmMain.mPortrait;
				if (portrait)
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
				bool portrait = Cyladex.SmartGUI.frmMain.mPortrait;
				if (portrait)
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

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = Graphics.FromImage(this.Buffer);
			switch (this.mOption)
			{
			case 0:
				graphics.DrawImage(this.mImage, 0, 0);
				break;
			case 31:
				if (this.mImage.Width > 1)
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				break;
			case 36:
				if (this.mSelected)
				{
					if (this.mWaiting)
					{
						graphics.DrawImage(this.mImageWaitingSelected, 0, 0);
					}
					else if (this.mAudio.mItem.mLvl != 37)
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
				else if (this.mAudio.mItem.mLvl != 37)
				{
					graphics.DrawImage(this.mImageAlt, 0, 0);
				}
				else
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				break;
			case 32:
			case 33:
			case 47:
			case 76:
			case 77:
				if (this.mSelected)
				{
					graphics.DrawImage(this.mImageSelected, 0, 0);
				}
				else
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				break;
			case 38:
			case 39:
			case 40:
			case 41:
			case 42:
			case 71:
			case 72:
			case 73:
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
					this.mTextSize = graphics.MeasureString(this.mText, this.Font);
					if (this.mOption == 40)
					{
						this.mTextX = this.Width - (int)(this.mTextSize.Width + (this.mWidth / 2 - this.mTextSize.Width / 2f));
					}
					else
					{
						this.mTextX = (int)(this.mWidth / 2 - this.mTextSize.Width / 2f);
					}
					this.mTextY = (int)((float)(this.Height / 2) - this.mTextSize.Height / 2f);
					if (this.mSelected)
					{
						graphics.DrawImage(this.mImageSelected, 0, 0);
					}
					else
					{
						graphics.DrawImage(this.mImage, 0, 0);
					}
					if (this.mAudio.mItem.mLvl == this.mOption)
					{
						graphics.DrawString(this.mText, this.Font, this.mActiveBrush, (float)this.mTextX, (float)this.mTextY);
					}
					else
					{
						graphics.DrawString(this.mText, this.Font, this.mTextBrush, (float)this.mTextX, (float)this.mTextY);
					}
				}
				break;
			case 78:
			case 79:
			case 80:
			case 81:
			case 82:
			case 83:
			case 84:
			case 85:
			case 86:
			case 87:
				this.mTextSize = graphics.MeasureString(this.mText, this.Font);
				this.mTextX = (int)((float)(this.mWidth / 2) - this.mTextSize.Width / 2f);
				this.mTextY = (int)((float)(this.Height / 2) - this.mTextSize.Height / 2f);
				if (this.mSelected)
				{
					graphics.DrawImage(this.mImageSelected, 0, 0);
				}
				else
				{
					graphics.DrawImage(this.mImage, 0, 0);
				}
				graphics.DrawString(this.mText, this.Font, this.mTextBrush, (float)this.mTextX, (float)this.mTextY);
				break;
			}
			e.Graphics.DrawImage(this.Buffer, 0, 0);
			graphics.Dispose();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		public bool getSelected()
		{
			return this.mSelected;
		}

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

		public void SetWaiting(bool waiting)
		{
			this.mWaiting = waiting;
			this.Refresh();
			Application.DoEvents();
		}

		public void BerekenLocatie()
		{
			bool portrait = this.Parent.Height > this.Parent.Width;
			int margin;
			if (portrait)
			{
				switch (this.mOption)
				{
				case 0:
					this.Location = new Point(this.Width, 3 * this.Height);
					return;
				case 31:
					this.Location = new Point(1000, 1000);
					return;
				case 32:
					this.Location = new Point(2 * this.Width, 0);
					return;
				case 33:
					this.Location = new Point(0, 0);
					return;
				case 36:
					this.Location = new Point(this.Parent.Width / 2 - this.Width / 2, this.Height / 2);
					return;
				case 38:
					this.Location = new Point(0, 2 * this.Height);
					return;
				case 39:
					this.Location = new Point(this.mWidth, 2 * this.Height);
					return;
				case 40:
					this.Location = new Point(this.Parent.Width - this.Width - this.mWidth, 2 * this.Height);
					return;
				case 41:
					this.Location = new Point(this.Parent.Width - this.Width, 2 * this.Height);
					return;
				case 42:
					this.Location = new Point(0, 3 * this.Height);
					return;
				case 47:
					this.Location = new Point(this.Parent.Width - this.Width, this.Height);
					return;
				case 71:
					this.Location = new Point(this.Width, 3 * this.Height);
					return;
				case 72:
					this.Location = new Point(this.Parent.Width - 2 * this.Width, 3 * this.Height);
					return;
				case 73:
					this.Location = new Point(this.Parent.Width - this.Width, 3 * this.Height);
					return;
				case 76:
					this.Location = new Point(0, this.Height);
					return;
				case 77:
					this.Location = new Point(this.Width, 0);
					return;
				case 78:
					this.Location = new Point(4 * this.Width, 5 * this.Height);
					return;
				case 79:
					this.Location = new Point(0, 4 * this.Height);
					return;
				case 80:
					this.Location = new Point(this.Width, 4 * this.Height);
					return;
				case 81:
					this.Location = new Point(2 * this.Width, 4 * this.Height);
					return;
				case 82:
					this.Location = new Point(3 * this.Width, 4 * this.Height);
					return;
				case 83:
					this.Location = new Point(4 * this.Width, 4 * this.Height);
					return;
				case 84:
					this.Location = new Point(0, 5 * this.Height);
					return;
				case 85:
					this.Location = new Point(this.Width, 5 * this.Height);
					return;
				case 86:
					this.Location = new Point(2 * this.Width, 5 * this.Height);
					return;
				case 87:
					this.Location = new Point(3 * this.Width, 5 * this.Height);
					return;
				}
			}
			else
			{
				margin = 40;
				bool largeMargin = Cyladex.SmartGUI.frmMain.mResolution == 1;
				if (largeMargin)
				{
					margin = 80;
				}
				switch (this.mOption)
				{
				case 0:
					this.Location = new Point(this.Width + margin, 3 * this.Height);
					return;
				case 31:
					this.Location = new Point(this.Parent.Width / 2 - this.Width / 2, this.Height * 4);
					return;
				case 32:
					this.Location = new Point(2 * this.Width + margin, 0);
					return;
				case 33:
					this.Location = new Point(margin, 0);
					return;
				case 36:
					this.Location = new Point(this.Parent.Width / 2 - this.Width / 2, this.Height / 2);
					return;
				case 38:
					this.Location = new Point(margin, 2 * this.Height);
					return;
				case 39:
					this.Location = new Point(this.mWidth + margin, 2 * this.Height);
					return;
				case 40:
					this.Location = new Point(this.Parent.Width - this.Width - this.mWidth - margin, 2 * this.Height);
					return;
				case 41:
					this.Location = new Point(this.Parent.Width - this.Width - margin, 2 * this.Height);
					return;
				case 42:
					this.Location = new Point(margin, 3 * this.Height);
					return;
				case 47:
					this.Location = new Point(this.Parent.Width - this.Width - margin, this.Height);
					return;
				case 71:
					this.Location = new Point(this.Width + margin, 3 * this.Height);
					return;
				case 72:
					this.Location = new Point(this.Parent.Width - 2 * this.Width - margin, 3 * this.Height);
					return;
				case 73:
					this.Location = new Point(this.Parent.Width - this.Width - margin, 3 * this.Height);
					return;
				case 76:
					this.Location = new Point(margin, this.Height);
					return;
				case 77:
					this.Location = new Point(this.Width + margin, 0);
					return;
				case 78:
					this.Location = new Point(this.Parent.Width - this.Width, 4 * this.Height);
					return;
				case 79:
					this.Location = new Point(0, 0);
					return;
				case 80:
					this.Location = new Point(0, this.Height);
					return;
				case 81:
					this.Location = new Point(0, 2 * this.Height);
					return;
				case 82:
					this.Location = new Point(0, 3 * this.Height);
					return;
				case 83:
					this.Location = new Point(0, 4 * this.Height);
					return;
				case 84:
					this.Location = new Point(this.Parent.Width - this.Width, 0);
					return;
				case 85:
					this.Location = new Point(this.Parent.Width - this.Width, this.Height);
					return;
				case 86:
					this.Location = new Point(this.Parent.Width - this.Width, 2 * this.Height);
					return;
				case 87:
					this.Location = new Point(this.Parent.Width - this.Width, 3 * this.Height);
					return;
				}
			}
		}

		internal virtual void UpdateData()
		{
			this.mWaiting = false;
			this.Refresh();
		}

		internal void HandleClick()
		{
			switch (this.mOption)
			{
			case 32:
			case 33:
			case 77:
			case 78:
			case 79:
			case 80:
			case 81:
			case 82:
			case 83:
			case 84:
			case 85:
			case 86:
			case 87:
				this.mAudio.SendLevel(this.mOption);
				return;
			case 34:
			case 35:
			case 37:
			case 43:
			case 44:
			case 45:
			case 46:
			case 74:
			case 75:
				return;
			case 36:
				this.mWaiting = true;
				this.Refresh();
				this.mAudio.SendLevel(34);
				Application.DoEvents();
				return;
			case 38:
			case 39:
			case 40:
			case 41:
			case 42:
			case 71:
			case 72:
			case 73:
				bool changed = this.mAudio.mItem.mLvl != this.mOption;
				if (changed)
				{
					this.mWaiting = true;
					this.Refresh();
				}
				this.mAudio.SendLevel(this.mOption);
				return;
			case 47:
			{
				int level = this.mAudio.mItem.mLvl;
				if (level >= 38 && level <= 42)
				{
					this.mAudio.SendLevel(this.mAudio.mItem.mLvl);
				}
				else if (level >= 71 && level <= 73)
				{
					this.mAudio.SendLevel(this.mAudio.mItem.mLvl);
				}
				return;
			}
			case 76:
				switch (this.mAudio.mItem.mLvl)
				{
				case 38:
					this.mAudio.SendLevel(47);
					return;
				case 39:
					this.mAudio.SendLevel(48);
					return;
				case 40:
					this.mAudio.SendLevel(49);
					return;
				case 41:
					this.mAudio.SendLevel(43);
					return;
				case 42:
					this.mAudio.SendLevel(35);
					return;
				case 71:
					this.mAudio.SendLevel(74);
					return;
				case 72:
					this.mAudio.SendLevel(75);
					return;
				case 73:
					this.mAudio.SendLevel(76);
					return;
				}
				return;
			}
		}

		private IContainer components;

		private Bitmap Buffer;

		private bool mSelected = false;

		private bool mWaiting = false;

		private int mWidth;

		public int mOption;

		public string mText;

		private int mTextX = 0;

		private int mTextY = 0;

		private SizeF mTextSize = default(SizeF);

		protected TTAudio mAudio;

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
