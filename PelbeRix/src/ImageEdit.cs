using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelbeRix
{
    public static class ImageEdit
    {
        private delegate void ChangePictureBoxImageD(PictureBox pictureBox, Image image, PictureBoxSizeMode mode);
        /// <summary>
        /// Like InvokeResources, runs on the thread that owns the picture box.
        /// </summary>
        public static void ChangePictureBoxImage(this PictureBox pictureBox, Image image, PictureBoxSizeMode mode)
        {
            if (pictureBox.InvokeRequired)
                pictureBox.Invoke(new ChangePictureBoxImageD(ChangePictureBoxImage), new object[] { pictureBox, image, mode });
            else
            {
                pictureBox.SizeMode = mode;
                pictureBox.Image = image;
            }
        }

        /// <summary>
        /// Copies the picture into memory, so the file stays free to be replaced. Returns null when
        /// the file does not exist.
        /// </summary>
        public static Image ImageFromFile(string path)
        {
            if (!File.Exists(path))
                return null;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        /// <summary>
        /// The size an image takes when zoomed to fit the box with its proportions kept.
        /// </summary>
        public static Size GetZoomFitSize(Size imageSize, Size boxSize)
        {
            double ratio = Math.Min((double)boxSize.Width / imageSize.Width, (double)boxSize.Height / imageSize.Height);
            return new Size((int)(imageSize.Width * ratio), (int)(imageSize.Height * ratio));
        }
    }
}
