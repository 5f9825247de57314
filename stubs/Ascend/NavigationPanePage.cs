// Stands in for Ascend.NET's NavigationPanePage (a page of the Outlook-style navigation pane,
// with its button's text, image and colours): only the members docLibrary's designer code sets.
using System.Drawing;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
	public class NavigationPanePage : Panel
	{
		public NavigationPanePage()
		{
			GradientHighColor = Color.FromArgb(203, 225, 252);
			GradientLowColor = Color.FromArgb(125, 165, 224);
			HighlightGradientHighColor = Color.FromArgb(255, 255, 220);
			HighlightGradientLowColor = Color.FromArgb(247, 192, 91);
			ActiveGradientHighColor = Color.FromArgb(251, 230, 148);
			ActiveGradientLowColor = Color.FromArgb(238, 149, 21);
			ImageAlign = ContentAlignment.MiddleLeft;
			TextAlign = ContentAlignment.MiddleLeft;
			ImageIndex = -1;
			ImageIndexFooter = -1;
		}

		/// <summary>Name of the page (the button shows Text).</summary>
		public string Key { get; set; }

		/// <summary>The button's colours: at rest, under the mouse, and when the page is selected.</summary>
		public Color GradientHighColor { get; set; }
		public Color GradientLowColor { get; set; }
		public Color HighlightGradientHighColor { get; set; }
		public Color HighlightGradientLowColor { get; set; }
		public Color ActiveGradientHighColor { get; set; }
		public Color ActiveGradientLowColor { get; set; }

		/// <summary>The button's font and text colour; null / empty take the pane's.</summary>
		public Font ButtonFont { get; set; }
		public Color ButtonForeColor { get; set; }

		public ContentAlignment TextAlign { get; set; }
		public string ToolTipText { get; set; }

		/// <summary>The button's image: Image, else ImageList[ImageIndex].</summary>
		public Image Image { get; set; }
		public ImageList ImageList { get; set; }
		public int ImageIndex { get; set; }
		public ContentAlignment ImageAlign { get; set; }

		/// <summary>The small image in the footer when the page has no button of its own.</summary>
		public Image ImageFooter { get; set; }
		public ImageList ImageListFooter { get; set; }
		public int ImageIndexFooter { get; set; }

		internal Image ButtonImage
		{
			get { return Image ?? PickImage(ImageList, ImageIndex); }
		}

		internal Image FooterImage
		{
			get { return ImageFooter ?? PickImage(ImageListFooter, ImageIndexFooter) ?? ButtonImage; }
		}

		private static Image PickImage(ImageList list, int index)
		{
			return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			if (Parent != null)
				Parent.Invalidate();
		}
	}
}
