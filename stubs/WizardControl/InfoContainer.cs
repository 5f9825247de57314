// Stands in for the WizardControl library's InfoContainer (a welcome/finish panel with an image
// strip on the left and a title): only the members frmImportBookInfo uses.
using System.Drawing;
using System.Windows.Forms;

namespace WizardControl
{
	public class InfoContainer : UserControl
	{
		private const int ImageWidth = 164;
		private Image image;
		private string pageTitle = string.Empty;

		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		public string PageTitle
		{
			get { return pageTitle; }
			set { pageTitle = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (image != null)
				e.Graphics.DrawImage(image, new Rectangle(0, 0, ImageWidth, Height));
			using (Font titleFont = new Font(Font.FontFamily, 12f, FontStyle.Bold))
			using (Brush brush = new SolidBrush(ForeColor))
			{
				RectangleF titleArea = new RectangleF(ImageWidth + 7, 16, Width - ImageWidth - 15, 48);
				e.Graphics.DrawString(pageTitle, titleFont, brush, titleArea);
			}
		}
	}
}
