using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eLibrary.Display_Modules
{
    /// <summary>
    /// Fits cover images into the space given for them without distorting them.
    /// </summary>
    static class ImageHandling
    {
        /// <summary>
        /// The largest rectangle with the image's proportions that fits in rect, centred in it.
        /// </summary>
        public static Rectangle GetScaledRectangle(Image image, Rectangle rect)
        {
            float scale = Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            return new Rectangle(rect.X + (rect.Width - width) / 2, rect.Y + (rect.Height - height) / 2, width, height);
        }

        /// <summary>
        /// A new image holding the image drawn into rect, with rect's margins around it, so a
        /// rectangle from GetScaledRectangle gives an image of the whole space with the cover
        /// centred in it.
        /// </summary>
        public static Image GetResizedImage(Image image, Rectangle rect)
        {
            Bitmap resized = new Bitmap(Math.Max(1, rect.Right + rect.Left), Math.Max(1, rect.Bottom + rect.Top));
            using (Graphics g = Graphics.FromImage(resized))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, rect);
            }
            return resized;
        }
    }
}
