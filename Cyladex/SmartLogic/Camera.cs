/*
 * Holds a camera name and a URL, both readable but not settable from outside. The constructor
 * parses the URL string; when the string is malformed it shows the exception message in a box
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;

namespace Cyladex.SmartLogic
{
    public class Camera : UserControl
    {
        private string mName = "Camera";
        private Uri mUrl;
        private string mResolution = "160x120";

        public string CameraName
        {
            get
            {
                return mName;
            }
        }

        public Uri Url
        {
            get
            {
                return mUrl;
            }
        }

        /// <summary>
        /// The name is assigned before parsing, so a bad URL keeps the name while Url stays null.
        /// </summary>
        public Camera(string url, string name)
        {
            try
            {
                mName = name;
                mUrl = new Uri(url);
            }
            catch (UriFormatException e)
            {
                MessageBox.Show(e.Message);
            }
        }

    }
}
