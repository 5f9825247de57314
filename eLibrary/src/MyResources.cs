using System.Drawing;

namespace eLibrary
{
    /// <summary>
    /// The program's pictures. The art is missing, so each is a blank placeholder.
    /// </summary>
    static class MyResources
    {
        /// <summary>The cover shown for a book that has none.</summary>
        public static Bitmap blank
        {
            get { return Blank(84, 125, Color.White); }
        }

        public static Bitmap Play_Normal
        {
            get { return Blank(16, 16, Color.Transparent); }
        }

        public static Bitmap Stop_Normal
        {
            get { return Blank(16, 16, Color.Transparent); }
        }

        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }
    }
}
