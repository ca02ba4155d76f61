/*
 * Loads the bitmap set for one of two screen resolutions and records the pixel sizes that layout
 * code reads from them. The constructor first assigns the images that differ only by resolution.
 * It then calls LoadResolutionImages, which assigns the images that also depend on the portrait or
 * landscape flag. Finally it reads widths and heights from those images. LoadResolutionImages can
 * be called again later to swap the orientation images, but the size fields are only set in the
 * constructor.
 */
using System.Drawing;

namespace SmartGui5
{
    public class ImageSelector : object
    {
        /*	HOME:	top, bottom  
           * 	Label:	  back
           * 	Icons:	  back,	icon unselected, icon selected, OnNormal, OnSelect, Off Normal, Off Select, wait selected, wait normal
           * 	Dimmer:	  back, thumb, button up unselected, up selected, down unselected, down selected, selected wait, normal wait, off
           * 	Motor:            up, up selected, down, down selected, wait
           */ 

        public const int RES_VGA = 1;
        public const int RES_QVGA = 2;

        /// <summary>
        /// These images are public and filled in place, so callers read them straight from this
        /// instance. The home, icon, on/off, wait, dimmer bar, dimmer state and motor images are
        /// only assigned in the constructor.
        /// </summary>
        public Image imgHomeTop = null;
        public Image imgHomeBottom = null;
        public Image imgLabelBack = null;
        public Image imgIconsBack = null;
        /// <summary>
        /// The five orientation images (selected, normal, dimmer normal, dimmer selected and label
        /// back) are assigned only in LoadResolutionImages. imgSelected also tells that method
        /// whether an earlier set exists to dispose.
        /// </summary>
        public Image imgSelected = null;
        public Image imgNormal = null;
        public Image imgOnNormal = null;
        public Image imgOffNormal = null;
        public Image imgOnSelected = null;
        public Image imgOffSelected = null;
        public Image imgWaitSelected = null;
        public Image imgWaitNormal = null;
        public Image imgDimmerNormal = null;
        public Image imgDimmerSelected = null;
        public Image imgDimmerScrollBack = null;
        public Image imgDimmerThumb = null;
        public Image imgDimmerWait = null;
        public Image imgDimmerOFF = null;
        public Image imgMotorUp = null;
        public Image imgMotorRunUp = null;
        public Image imgMotorDown = null;
        public Image imgMotorRunDown = null;
        public Image imgMotorWait = null;

        /// <summary>
        /// Sizes are copied from the loaded images once, in the constructor. They keep their first
        /// values even if LoadResolutionImages later installs images of another size.
        /// </summary>
        public int OnOffButtonWidth;
        public int DimScrolWidth;
        public int DimScrollHeight;
        public int MotorWidth;
        public int ItemHeight;
        public int DimmerHeight;

        /// <summary>
        /// Order matters here. The size lines at the end dereference images from both the switch
        /// and LoadResolutionImages, so both must run first. The resolution must be RES_QVGA or
        /// RES_VGA, because any other value leaves the images null when their sizes are read.
        /// </summary>
        public ImageSelector(int resolution)
        {
            // Icono de Regular (on/off) dependiendo de la resolucion
            switch (resolution)
            {
                // The QVGA set uses the base button images, for example button_on, without a
                // resolution suffix.
                case ImageSelector.RES_QVGA:
                    imgHomeBottom = SmartGui5.Properties.Resources.PortraitQVGA_bottom;
                    imgHomeTop = SmartGui5.Properties.Resources.PortraitQVGA_top;
                    imgIconsBack = SmartGui5.Properties.Resources.buttonBack;
                    imgOffNormal = SmartGui5.Properties.Resources.button_off;
                    imgOffSelected = SmartGui5.Properties.Resources.button_off_selected;
                    imgOnNormal = SmartGui5.Properties.Resources.button_on;
                    imgOnSelected = SmartGui5.Properties.Resources.button_on_selected;
                    imgWaitNormal = SmartGui5.Properties.Resources.button_wait;
                    imgWaitSelected = SmartGui5.Properties.Resources.button_wait_selected;
                    imgDimmerScrollBack = SmartGui5.Properties.Resources.Dimmer_barQVGA;
                    imgDimmerThumb = SmartGui5.Properties.Resources.DimmerThumQVGA;
                    imgDimmerWait = SmartGui5.Properties.Resources.Reserved_WaitQVGA;
                    imgDimmerOFF = SmartGui5.Properties.Resources.ReservedOFFQVGA;
                    imgMotorDown = SmartGui5.Properties.Resources.MotorDownQVGA;
                    imgMotorRunDown = SmartGui5.Properties.Resources.MotorDownRunQVGA;
                    imgMotorUp = SmartGui5.Properties.Resources.MotorUPQVGA;
                    imgMotorRunUp = SmartGui5.Properties.Resources.MotorUpRunQVGA;
                    imgMotorWait = SmartGui5.Properties.Resources.Motor_WaitQVGA;
                    break;

                // The VGA case assigns the same seventeen fields as the QVGA case, so a caller
                // sees the same members filled whichever resolution it picks.
                case ImageSelector.RES_VGA:
                    imgHomeBottom = SmartGui5.Properties.Resources.PortraitVGA_bottom;
                    imgHomeTop = SmartGui5.Properties.Resources.PortraitVGA_top;
                    imgIconsBack = SmartGui5.Properties.Resources.buttonBackVGA;
                    imgOffNormal = SmartGui5.Properties.Resources.button_offVGA;
                    imgOffSelected = SmartGui5.Properties.Resources.button_off_selectedVGA;
                    imgOnNormal = SmartGui5.Properties.Resources.button_onVGA;
                    imgOnSelected = SmartGui5.Properties.Resources.button_on_selectedVGA;
                    imgWaitNormal = SmartGui5.Properties.Resources.button_waitVGA;
                    imgWaitSelected = SmartGui5.Properties.Resources.button_wait_selectedVGA;
                    imgDimmerScrollBack = SmartGui5.Properties.Resources.Dimmer_barVGA;
                    imgDimmerThumb = SmartGui5.Properties.Resources.DimmerThumVGA;
                    imgDimmerWait = SmartGui5.Properties.Resources.Reserved_WaitVGA;
                    imgDimmerOFF = SmartGui5.Properties.Resources.ReservedOFFVGA;
                    imgMotorDown = SmartGui5.Properties.Resources.MotorDownVGA;
                    imgMotorRunDown = SmartGui5.Properties.Resources.MotorDownRunVGA;
                    imgMotorUp = SmartGui5.Properties.Resources.MotorUPVGA;
                    imgMotorRunUp = SmartGui5.Properties.Resources.MotorUpRunVGA;
                    imgMotorWait = SmartGui5.Properties.Resources.Motor_WaitVGA;
                    break;
            }


            // Iconos que son dependientes de orientacion 
            LoadResolutionImages(resolution);


            // Initialize sizes:
            OnOffButtonWidth = this.imgOnNormal.Width;
            DimScrolWidth = this.imgDimmerScrollBack.Width;
            DimScrollHeight = this.imgDimmerScrollBack.Height;
            MotorWidth = this.imgMotorUp.Width;
            // ItemHeight and DimmerHeight come from the orientation images. They therefore depend
            // on the portrait flag at construction time; for example, the landscape normal
            // button's height becomes ItemHeight when the flag is false.
            ItemHeight = this.imgNormal.Height;
            DimmerHeight = this.imgDimmerNormal.Height;
        }

        /// <summary>
        /// Replaces the five orientation images using the current portrait flag. On the first call
        /// from the constructor, imgSelected is still null, so nothing is disposed. On later calls,
        /// the previous five images are disposed before new ones are assigned. Any code still
        /// holding those Image references should not draw with them afterwards.
        /// </summary>
        internal void LoadResolutionImages(int resolution)
        {
            // Only imgSelected is tested, because every branch below assigns all five fields
            // together, so a non-null imgSelected means the other four were set as well.
            if (imgSelected != null)
            {
                // Limpieza de objetos
                imgSelected.Dispose();
                imgNormal.Dispose();
                imgDimmerNormal.Dispose();
                imgDimmerSelected.Dispose();
                imgLabelBack.Dispose();
            }

            // The flag is read at call time from the main form's static field. Changing
            // orientation therefore needs a fresh call to this method for the images to follow.
            if (Cyladex.SmartGUI.frmMain.mPortrait)
            {
                // Iconos PORTRAIT
                switch (resolution)
                {
                    case ImageSelector.RES_QVGA:
                        imgSelected = SmartGui5.Properties.Resources.ButtonOverQVGA;
                        imgNormal = SmartGui5.Properties.Resources.ButtonNormalQVGA;
                        imgDimmerNormal = SmartGui5.Properties.Resources.Dimmer_ButtonQVGA;
                        imgDimmerSelected = SmartGui5.Properties.Resources.Dimmer_ButtonSelQVGA;
                        imgLabelBack = SmartGui5.Properties.Resources.DesLabelFondoQVGA_Portrait;
                        break;

                    // This branch sets the same five fields as the QVGA branch, only in a
                    // different order, which has no effect on the result.
                    case ImageSelector.RES_VGA:
                        imgLabelBack = SmartGui5.Properties.Resources.DesLabelFondoVGA_Portrait;
                        imgSelected = SmartGui5.Properties.Resources.ButtonOverVGA;
                        imgNormal = SmartGui5.Properties.Resources.ButtonNormalVGA;
                        imgDimmerSelected = SmartGui5.Properties.Resources.Dimmer_ButtonSelVGA;
                        imgDimmerNormal = SmartGui5.Properties.Resources.Dimmer_ButtonVGA;
                        break;

                }
            }
            else
            {
                // Iconos Landscape
                switch (resolution)
                {
                    // The landscape branches mirror the portrait ones field for field and differ
                    // only in which resource each field gets.
                    case ImageSelector.RES_QVGA:
                        imgSelected = SmartGui5.Properties.Resources.ButtonOverQVGALandsap;
                        imgNormal = SmartGui5.Properties.Resources.ButtonNormalQVGALandscape;
                        imgDimmerNormal = SmartGui5.Properties.Resources.Dimmer_ButtonQVGALandscape1;
                        imgDimmerSelected = SmartGui5.Properties.Resources.Dimmer_ButtonSelQVGALandscape;
                        imgLabelBack = SmartGui5.Properties.Resources.DesLabelQVGALandscape;
                        break;

                    case ImageSelector.RES_VGA:
                        imgSelected = SmartGui5.Properties.Resources.ButtonOverVGALandscape;
                        imgNormal = SmartGui5.Properties.Resources.ButtonNormalVGALandscape;
                        imgDimmerNormal = SmartGui5.Properties.Resources.Dimmer_ButtonVGALandscape;
                        imgDimmerSelected = SmartGui5.Properties.Resources.Dimmer_ButtonSelVGALandscape;
                        imgLabelBack = SmartGui5.Properties.Resources.DesLabelFondoVGALandscape;
                        break;
                }
            }
        }
    };   // Fin de ImageSelector Class
}     // Fin de NameSpace
