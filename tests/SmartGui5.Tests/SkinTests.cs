/*
 * Checks that ImageSelector loads a bitmap into every public Image field at both resolutions, and
 * that its item height and button width come from those bitmaps. It also checks that reloading
 * after an orientation change replaces the images and disposes the old ones.
 */
using System;
using System.Drawing;
using System.Linq;
using Cyladex.SmartGUI;
using Xunit;

namespace SmartGui5.Tests
{
    public class SkinTests
    {
        [Fact]
        public void ImageSelectorPicksEveryImageOfAResolutionAndOrientation()
        {
            foreach (int resolution in new[] { ImageSelector.RES_VGA, ImageSelector.RES_QVGA })
            {
                // Loading reads the static frmMain.mPortrait, so it is set first.
                frmMain.mPortrait = true;
                ImageSelector images = new ImageSelector(resolution);
                Assert.All(typeof(ImageSelector).GetFields().Where(f => f.FieldType == typeof(Image)), f => Assert.NotNull(f.GetValue(images)));
                Assert.Equal(images.imgNormal.Height, images.ItemHeight);
                Assert.Equal(images.imgOnNormal.Width, images.OnOffButtonWidth);

                Image portrait = images.imgNormal;
                frmMain.mPortrait = false;
                images.LoadResolutionImages(resolution);
                Assert.NotSame(portrait, images.imgNormal);
                // Width on a disposed System.Drawing Image throws ArgumentException, which shows
                // the old image was disposed.
                Assert.Throws<ArgumentException>(() => portrait.Width);
            }
        }
    }
}
