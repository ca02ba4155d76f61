/*
 * Wraps a Camera as a two-state button and produces a black PictureBox carrying the camera's Url
 * for display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cyladex.SmartGUI;
using Cyladex.SmartLogic;

namespace Cyladex.SmartGUI
{
    public class TTCamera : SmartGui5.TTTwoStateButton
    {
        public Cyladex.SmartLogic.Camera camera;
        private System.ComponentModel.IContainer components = null;

        public TTCamera(Cyladex.SmartLogic.Camera cam, Cyladex.SmartLogic.Item it, SmartGui5.ImageSelector images, int breedte)
            : base(it, cam, images, breedte)
        {
            camera = cam;
        }

        /// <summary>
        /// Builds a new PictureBox on every call. Nothing loads an image here; the Url is only
        /// stored in Tag for the caller.
        /// </summary>
        public PictureBox performClick()
        {
            PictureBox capture = new PictureBox();
            capture.BackColor = Color.Black;
            capture.Tag = camera.Url;
            return capture;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
