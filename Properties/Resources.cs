// The art of SmartGUI 5 is missing: every image here is a blank placeholder of one flat colour,
// under the name that its callers use. 48 x 40 pixels, so that the zone screens' columns fit a
// 240-pixel-wide screen; the status line (temperatureStatus) spans four columns, the climate zone's
// target and mode (heating...) two.
using System.Drawing;

namespace SmartGui5.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Makes a new width-by-height bitmap and fills it with DimGray. The using block disposes
        /// the Graphics, but the returned Bitmap is not disposed here and belongs to the caller.
        /// </summary>
        private static Bitmap Blank(int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Clear paints every pixel opaque, so the image has no transparent areas and
                // covers whatever is drawn beneath it.
                g.Clear(Color.DimGray);
            }
            return bmp;
        }

        /// <summary>
        /// Every property below calls Blank on each read. Two reads of the same name return two
        /// separate Bitmaps, and a caller that reads one on every paint allocates a new image each
        /// time.
        /// </summary>
        internal static Bitmap ButtonNormalQVGA { get { return Blank(48, 40); } }
        internal static Bitmap ButtonNormalQVGALandscape { get { return Blank(48, 40); } }
        /// <summary>
        /// VGA and Landscape names come out the same 48 x 40 as the QVGA ones, so choosing among
        /// them by resolution or orientation changes neither size nor look.
        /// </summary>
        internal static Bitmap ButtonNormalVGA { get { return Blank(48, 40); } }
        internal static Bitmap ButtonNormalVGALandscape { get { return Blank(48, 40); } }
        internal static Bitmap ButtonOverQVGA { get { return Blank(48, 40); } }
        /// <summary>
        /// The name is spelled ButtonOverQVGALandsap, and callers must use that exact spelling.
        /// </summary>
        internal static Bitmap ButtonOverQVGALandsap { get { return Blank(48, 40); } }
        internal static Bitmap ButtonOverVGA { get { return Blank(48, 40); } }
        internal static Bitmap ButtonOverVGALandscape { get { return Blank(48, 40); } }
        /// <summary>
        /// The label backgrounds for portrait and landscape are the same 48 x 40 block as the
        /// buttons above.
        /// </summary>
        internal static Bitmap DesLabelFondoQVGA_Portrait { get { return Blank(48, 40); } }
        internal static Bitmap DesLabelFondoVGALandscape { get { return Blank(48, 40); } }
        internal static Bitmap DesLabelFondoVGA_Portrait { get { return Blank(48, 40); } }
        internal static Bitmap DesLabelQVGALandscape { get { return Blank(48, 40); } }
        /// <summary>
        /// Thumb, bar and button images of the dimmer are identical, so a thumb drawn over a bar
        /// cannot be told apart from it.
        /// </summary>
        internal static Bitmap DimmerThumQVGA { get { return Blank(48, 40); } }
        internal static Bitmap DimmerThumVGA { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonQVGA { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonQVGALandscape1 { get { return Blank(48, 40); } }
        /// <summary>
        /// The Sel images match the unselected ones pixel for pixel, so selection shows nowhere in
        /// what is drawn from these.
        /// </summary>
        internal static Bitmap Dimmer_ButtonSelQVGA { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonSelQVGALandscape { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonSelVGA { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonSelVGALandscape { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonVGA { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_ButtonVGALandscape { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_barQVGA { get { return Blank(48, 40); } }
        internal static Bitmap Dimmer_barVGA { get { return Blank(48, 40); } }
        /// <summary>
        /// Up, down, running and waiting motor images differ only in name; each is the same DimGray
        /// 48 x 40.
        /// </summary>
        internal static Bitmap MotorDownQVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorDownRunQVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorDownRunVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorDownVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorUPQVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorUPVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorUpRunQVGA { get { return Blank(48, 40); } }
        internal static Bitmap MotorUpRunVGA { get { return Blank(48, 40); } }
        internal static Bitmap Motor_WaitQVGA { get { return Blank(48, 40); } }
        internal static Bitmap Motor_WaitVGA { get { return Blank(48, 40); } }
        /// <summary>
        /// The portrait top and bottom images are 48 x 40 as well, whatever width the caller
        /// stretches them to.
        /// </summary>
        internal static Bitmap PortraitQVGA_bottom { get { return Blank(48, 40); } }
        internal static Bitmap PortraitQVGA_top { get { return Blank(48, 40); } }
        internal static Bitmap PortraitVGA_bottom { get { return Blank(48, 40); } }
        internal static Bitmap PortraitVGA_top { get { return Blank(48, 40); } }
        /// <summary>
        /// Reserved off and waiting images are identical to each other and to every 48 x 40 image
        /// here.
        /// </summary>
        internal static Bitmap ReservedOFFQVGA { get { return Blank(48, 40); } }
        internal static Bitmap ReservedOFFVGA { get { return Blank(48, 40); } }
        internal static Bitmap Reserved_WaitQVGA { get { return Blank(48, 40); } }
        internal static Bitmap Reserved_WaitVGA { get { return Blank(48, 40); } }
        /// <summary>
        /// The on, off, wait and selected forms below are pixel-identical, so a control drawn only
        /// from them shows no change of state.
        /// </summary>
        internal static Bitmap buttonBack { get { return Blank(48, 40); } }
        internal static Bitmap buttonBackVGA { get { return Blank(48, 40); } }
        internal static Bitmap button_off { get { return Blank(48, 40); } }
        internal static Bitmap button_offVGA { get { return Blank(48, 40); } }
        internal static Bitmap button_off_selected { get { return Blank(48, 40); } }
        internal static Bitmap button_off_selectedVGA { get { return Blank(48, 40); } }
        internal static Bitmap button_on { get { return Blank(48, 40); } }
        internal static Bitmap button_onVGA { get { return Blank(48, 40); } }
        internal static Bitmap button_on_selected { get { return Blank(48, 40); } }
        internal static Bitmap button_on_selectedVGA { get { return Blank(48, 40); } }
        internal static Bitmap button_wait { get { return Blank(48, 40); } }
        internal static Bitmap button_waitVGA { get { return Blank(48, 40); } }
        internal static Bitmap button_wait_selected { get { return Blank(48, 40); } }
        internal static Bitmap button_wait_selectedVGA { get { return Blank(48, 40); } }
        /// <summary>
        /// Gas images follow the same pattern: on, off and selected, at full size and Qvga, all 48
        /// x 40.
        /// </summary>
        internal static Bitmap gasOff { get { return Blank(48, 40); } }
        internal static Bitmap gasOffQvga { get { return Blank(48, 40); } }
        internal static Bitmap gasOffSelected { get { return Blank(48, 40); } }
        internal static Bitmap gasOffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap gasOn { get { return Blank(48, 40); } }
        internal static Bitmap gasOnQvga { get { return Blank(48, 40); } }
        internal static Bitmap gasOnSelected { get { return Blank(48, 40); } }
        internal static Bitmap gasOnSelectedQvga { get { return Blank(48, 40); } }
        /// <summary>
        /// From here through heatingWaitingSelectedQvga every image is 96 x 40, including the Qvga
        /// names.
        /// </summary>
        internal static Bitmap heating { get { return Blank(96, 40); } }
        internal static Bitmap heatingOff { get { return Blank(96, 40); } }
        internal static Bitmap heatingOffQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingOffSelected { get { return Blank(96, 40); } }
        internal static Bitmap heatingOffSelectedQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingSelected { get { return Blank(96, 40); } }
        internal static Bitmap heatingSelectedQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaiting { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingOff { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingOffQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingOffSelected { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingOffSelectedQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingQvga { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingSelected { get { return Blank(96, 40); } }
        internal static Bitmap heatingWaitingSelectedQvga { get { return Blank(96, 40); } }
        /// <summary>
        /// The preset images return to 48 x 40. Off, On, Current and Selected give the same pixels
        /// for both 25 and 26.
        /// </summary>
        internal static Bitmap preset25Off { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffCurrent { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffCurrentQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffCurrentSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffCurrentSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset25OffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25On { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnCurrent { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnCurrentQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnCurrentSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnCurrentSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset25OnSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26Off { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffCurrent { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffCurrentQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffCurrentSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffCurrentSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset26OffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26On { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnCurrent { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnCurrentQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnCurrentSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnCurrentSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnQvga { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnSelected { get { return Blank(48, 40); } }
        internal static Bitmap preset26OnSelectedQvga { get { return Blank(48, 40); } }
        /// <summary>
        /// The sensor21 and sensor22 images, on or off and selected or not, are all one 48 x 40
        /// DimGray block.
        /// </summary>
        internal static Bitmap sensor21Off { get { return Blank(48, 40); } }
        internal static Bitmap sensor21OffQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor21OffSelected { get { return Blank(48, 40); } }
        internal static Bitmap sensor21OffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor21On { get { return Blank(48, 40); } }
        internal static Bitmap sensor21OnQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor21OnSelected { get { return Blank(48, 40); } }
        internal static Bitmap sensor21OnSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor22Off { get { return Blank(48, 40); } }
        internal static Bitmap sensor22OffQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor22OffSelected { get { return Blank(48, 40); } }
        internal static Bitmap sensor22OffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor22On { get { return Blank(48, 40); } }
        internal static Bitmap sensor22OnQvga { get { return Blank(48, 40); } }
        internal static Bitmap sensor22OnSelected { get { return Blank(48, 40); } }
        internal static Bitmap sensor22OnSelectedQvga { get { return Blank(48, 40); } }
        /// <summary>
        /// The spa images share the same size and colour; Current and Selected forms add nothing
        /// visible.
        /// </summary>
        internal static Bitmap spaCurrentSelected { get { return Blank(48, 40); } }
        internal static Bitmap spaCurrentSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap spaOff { get { return Blank(48, 40); } }
        internal static Bitmap spaOffCurrent { get { return Blank(48, 40); } }
        internal static Bitmap spaOffCurrentQvga { get { return Blank(48, 40); } }
        internal static Bitmap spaOffQvga { get { return Blank(48, 40); } }
        internal static Bitmap spaOffSelected { get { return Blank(48, 40); } }
        internal static Bitmap spaOffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap spaOn { get { return Blank(48, 40); } }
        internal static Bitmap spaOnCurrent { get { return Blank(48, 40); } }
        internal static Bitmap spaOnCurrentQvga { get { return Blank(48, 40); } }
        internal static Bitmap spaOnQvga { get { return Blank(48, 40); } }
        internal static Bitmap spaOnSelected { get { return Blank(48, 40); } }
        internal static Bitmap spaOnSelectedQvga { get { return Blank(48, 40); } }
        /// <summary>
        /// Both the plain and the Qvga name give 192 x 40, the widest image in this class.
        /// </summary>
        internal static Bitmap temperatureStatus { get { return Blank(192, 40); } }
        internal static Bitmap temperatureStatusQvga { get { return Blank(192, 40); } }
        /// <summary>
        /// The title images, on or off, are back to 48 x 40.
        /// </summary>
        internal static Bitmap title { get { return Blank(48, 40); } }
        internal static Bitmap titleOff { get { return Blank(48, 40); } }
        internal static Bitmap titleOffQvga { get { return Blank(48, 40); } }
        internal static Bitmap titleQvga { get { return Blank(48, 40); } }
        /// <summary>
        /// The waiting images, in every form listed, are 48 x 40 like most of the rest.
        /// </summary>
        internal static Bitmap waiting { get { return Blank(48, 40); } }
        internal static Bitmap waitingOff { get { return Blank(48, 40); } }
        internal static Bitmap waitingOffQvga { get { return Blank(48, 40); } }
        internal static Bitmap waitingOffSelected { get { return Blank(48, 40); } }
        internal static Bitmap waitingOffSelectedQvga { get { return Blank(48, 40); } }
        internal static Bitmap waitingQvga { get { return Blank(48, 40); } }
        internal static Bitmap waitingSelected { get { return Blank(48, 40); } }
        internal static Bitmap waitingSelectedQvga { get { return Blank(48, 40); } }

        /// <summary>
        /// These are methods, not properties, so callers must invoke them with parentheses; each
        /// call still returns a fresh 48 x 40 DimGray bitmap.
        /// </summary>
        internal static Bitmap AJy9qCxijH() { return Blank(48, 40); }
        internal static Bitmap ClljUut5f() { return Blank(48, 40); }
        internal static Bitmap DLlSJoLJH() { return Blank(48, 40); }
        internal static Bitmap Df3gkR7wW() { return Blank(48, 40); }
        internal static Bitmap E2H9wQSmTm() { return Blank(48, 40); }
        internal static Bitmap GFUkkSFCUs() { return Blank(48, 40); }
        internal static Bitmap Gap9KhdBKa() { return Blank(48, 40); }
        internal static Bitmap IAt9u4h9hc() { return Blank(48, 40); }
        internal static Bitmap JQYkjtm5U6() { return Blank(48, 40); }
        internal static Bitmap KhN9jfeV9F() { return Blank(48, 40); }
        internal static Bitmap N9pTRF15T() { return Blank(48, 40); }
        internal static Bitmap OofqqHtOP() { return Blank(48, 40); }
        internal static Bitmap OsmW1NsEt() { return Blank(48, 40); }
        internal static Bitmap PPb9NbsyWV() { return Blank(48, 40); }
        internal static Bitmap PuM9Cv2x2p() { return Blank(48, 40); }
        internal static Bitmap R869GyuexI() { return Blank(48, 40); }
        internal static Bitmap Rqb5unU7oA() { return Blank(48, 40); }
        internal static Bitmap TJKkMTFr2q() { return Blank(48, 40); }
        internal static Bitmap UPpcUhL6V() { return Blank(48, 40); }
        internal static Bitmap Ue3m6hLNP() { return Blank(48, 40); }
        internal static Bitmap Vo19xBbwAE() { return Blank(48, 40); }
        internal static Bitmap Y34eSpaOtY() { return Blank(48, 40); }
        internal static Bitmap Yr2MsT0U2() { return Blank(48, 40); }
        /// <summary>
        /// aa, ab, ac, ae and af, like y and z further down, return the same 48 x 40 block as every
        /// method here.
        /// </summary>
        internal static Bitmap aa() { return Blank(48, 40); }
        internal static Bitmap ab() { return Blank(48, 40); }
        internal static Bitmap ac() { return Blank(48, 40); }
        internal static Bitmap ae() { return Blank(48, 40); }
        internal static Bitmap af() { return Blank(48, 40); }
        internal static Bitmap b4AkuNYLL5() { return Blank(48, 40); }
        internal static Bitmap bZI9Rl6jAT() { return Blank(48, 40); }
        internal static Bitmap bhmk5kFjD4() { return Blank(48, 40); }
        internal static Bitmap c6493WHQtf() { return Blank(48, 40); }
        internal static Bitmap cPdxTVygD() { return Blank(48, 40); }
        internal static Bitmap dBDfHWsrK() { return Blank(48, 40); }
        internal static Bitmap dHq5GLHew() { return Blank(48, 40); }
        internal static Bitmap fOX9k0WSkD() { return Blank(48, 40); }
        internal static Bitmap fPeNSixUK() { return Blank(48, 40); }
        internal static Bitmap gi49cUCnkj() { return Blank(48, 40); }
        internal static Bitmap gksroZfr5() { return Blank(48, 40); }
        internal static Bitmap hlWwfcFv4() { return Blank(48, 40); }
        internal static Bitmap icV9fagHAM() { return Blank(48, 40); }
        internal static Bitmap ig0GHGpP4() { return Blank(48, 40); }
        internal static Bitmap lQs9Li1yYy() { return Blank(48, 40); }
        internal static Bitmap m5d9y81pBF() { return Blank(48, 40); }
        internal static Bitmap mmhUCGImE() { return Blank(48, 40); }
        internal static Bitmap msIRE1oOb() { return Blank(48, 40); }
        internal static Bitmap o2qkwTYRip() { return Blank(48, 40); }
        internal static Bitmap oGxkobaaR6() { return Blank(48, 40); }
        internal static Bitmap p4d95ugLDY() { return Blank(48, 40); }
        internal static Bitmap pHm98twbSV() { return Blank(48, 40); }
        internal static Bitmap q279Fm3TTJ() { return Blank(48, 40); }
        internal static Bitmap rHOPIbV7k() { return Blank(48, 40); }
        internal static Bitmap sIn9aCOJek() { return Blank(48, 40); }
        internal static Bitmap syV9WOktvB() { return Blank(48, 40); }
        internal static Bitmap tYU33l6b0() { return Blank(48, 40); }
        internal static Bitmap tmKLUgVer() { return Blank(48, 40); }
        internal static Bitmap tp59UyRL42() { return Blank(48, 40); }
        internal static Bitmap tsB9gNMMTC() { return Blank(48, 40); }
        internal static Bitmap ufSodqk5L() { return Blank(48, 40); }
        internal static Bitmap vZX9SJQAgc() { return Blank(48, 40); }
        internal static Bitmap wyFkThMkXD() { return Blank(48, 40); }
        internal static Bitmap y() { return Blank(48, 40); }
        internal static Bitmap y42kL4WELg() { return Blank(48, 40); }
        internal static Bitmap z() { return Blank(48, 40); }
    }
}
