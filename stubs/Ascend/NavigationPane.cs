// Stands in for Ascend.NET's NavigationPane (an Outlook-style navigation pane: a caption with the
// selected page's text, that page, a button per page below it and a footer with small buttons for
// the pages beyond VisibleButtonCount): only the members docLibrary's designer code sets.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
	public class NavigationPane : Control
	{
		private const int CaptionHeight = 24;
		private const int ButtonHeight = 32;
		private const int FooterHeight = 32;
		private const int FooterButtonWidth = 24;

		private readonly NavigationPanePageCollection navigationPages;
		private readonly ToolTip toolTip = new ToolTip();
		private NavigationPanePage selectedPage;
		private int hotIndex = -1;
		private int visibleButtonCount = 3;

		public NavigationPane()
		{
			navigationPages = new NavigationPanePageCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			ButtonFont = new Font(Control.DefaultFont, FontStyle.Bold);
			ButtonForeColor = SystemColors.ControlText;
			ButtonBorderColor = SystemColors.ControlDark;
			CaptionFont = new Font(Control.DefaultFont.FontFamily, 11.25f, FontStyle.Bold);
			CaptionForeColor = SystemColors.ControlText;
			CaptionBorderColor = SystemColors.ControlDark;
			FooterHighlightGradientHighColor = Color.White;
			FooterHighlightGradientLowColor = Color.FromArgb(255, 165, 78);
		}

		public NavigationPanePageCollection NavigationPages
		{
			get { return navigationPages; }
		}

		/// <summary>How many pages get a full-width button; the rest get a small one in the footer.</summary>
		public int VisibleButtonCount
		{
			get { return visibleButtonCount; }
			set { visibleButtonCount = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The page shown; a click on a page's button selects it.</summary>
		public NavigationPanePage SelectedNavigationPage
		{
			get { return selectedPage; }
			set
			{
				selectedPage = value;
				foreach (NavigationPanePage page in navigationPages)
					page.Visible = page == value;
				PerformLayout();
				Invalidate();
			}
		}

		public Font ButtonFont { get; set; }
		public Color ButtonForeColor { get; set; }
		public Color ButtonBorderColor { get; set; }
		public Font CaptionFont { get; set; }
		public Color CaptionForeColor { get; set; }
		public Color CaptionBorderColor { get; set; }
		public Color FooterHighlightGradientHighColor { get; set; }
		public Color FooterHighlightGradientLowColor { get; set; }

		private int ShownButtons
		{
			get { return Math.Max(0, Math.Min(visibleButtonCount, navigationPages.Count)); }
		}

		private Rectangle FooterBounds
		{
			get { return new Rectangle(1, Height - 1 - FooterHeight, Width - 2, FooterHeight); }
		}

		private Rectangle ButtonBounds(int index)
		{
			if (index < ShownButtons)
				return new Rectangle(1, FooterBounds.Top - (ShownButtons - index) * ButtonHeight, Width - 2, ButtonHeight);
			return new Rectangle(Width - 1 - (navigationPages.Count - index) * FooterButtonWidth, FooterBounds.Top, FooterButtonWidth, FooterHeight);
		}

		private int HitTest(Point point)
		{
			for (int i = 0; i < navigationPages.Count; i++)
				if (ButtonBounds(i).Contains(point))
					return i;
			return -1;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (selectedPage != null)
			{
				int bottom = ShownButtons > 0 ? ButtonBounds(0).Top : FooterBounds.Top;
				selectedPage.Bounds = new Rectangle(1, CaptionHeight, Width - 2, Math.Max(0, bottom - CaptionHeight));
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int index = HitTest(e.Location);
			if (index == hotIndex)
				return;
			hotIndex = index;
			toolTip.SetToolTip(this, index >= 0 ? navigationPages[index].ToolTipText : null);
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hotIndex = -1;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = HitTest(e.Location);
			if (index >= 0)
				SelectedNavigationPage = navigationPages[index];
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
			if (selectedPage != null)
			{
				Painting.FillGradient(g, caption, selectedPage.GradientHighColor, selectedPage.GradientLowColor);
				Painting.FillGradient(g, FooterBounds, selectedPage.GradientHighColor, selectedPage.GradientLowColor);
				using (Brush brush = new SolidBrush(CaptionForeColor))
				{
					Size textSize = Size.Ceiling(g.MeasureString(selectedPage.Text, CaptionFont));
					g.DrawString(selectedPage.Text, CaptionFont, brush, Painting.Align(Rectangle.Inflate(caption, -4, 0), textSize, ContentAlignment.MiddleLeft));
				}
			}
			using (Pen captionPen = new Pen(CaptionBorderColor))
				g.DrawRectangle(captionPen, 0, 0, Width - 1, CaptionHeight - 1);

			using (Pen borderPen = new Pen(ButtonBorderColor))
			{
				for (int i = 0; i < navigationPages.Count; i++)
				{
					NavigationPanePage page = navigationPages[i];
					Rectangle bounds = ButtonBounds(i);
					if (page == selectedPage)
						Painting.FillGradient(g, bounds, page.ActiveGradientHighColor, page.ActiveGradientLowColor);
					else if (i == hotIndex && i >= ShownButtons)
						Painting.FillGradient(g, bounds, FooterHighlightGradientHighColor, FooterHighlightGradientLowColor);
					else if (i == hotIndex)
						Painting.FillGradient(g, bounds, page.HighlightGradientHighColor, page.HighlightGradientLowColor);
					else if (i < ShownButtons)
						Painting.FillGradient(g, bounds, page.GradientHighColor, page.GradientLowColor);
					if (i < ShownButtons)
					{
						PaintButton(g, page, bounds);
						g.DrawLine(borderPen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
					}
					else
						PaintFooterButton(g, page, bounds);
				}
				g.DrawLine(borderPen, 0, FooterBounds.Top, Width, FooterBounds.Top);
				g.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
			}
		}

		private void PaintButton(Graphics g, NavigationPanePage page, Rectangle bounds)
		{
			Rectangle inner = Rectangle.Inflate(bounds, -4, -2);
			Image image = page.ButtonImage;
			if (image != null)
			{
				g.DrawImage(image, new Rectangle(Painting.Align(inner, image.Size, page.ImageAlign), image.Size));
				if ((page.ImageAlign & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0)
				{
					inner.X += image.Width + 4;
					inner.Width -= image.Width + 4;
				}
			}
			Font font = page.ButtonFont ?? ButtonFont;
			using (Brush brush = new SolidBrush(page.ButtonForeColor.IsEmpty ? ButtonForeColor : page.ButtonForeColor))
			{
				Size textSize = Size.Ceiling(g.MeasureString(page.Text, font));
				g.DrawString(page.Text, font, brush, Painting.Align(inner, textSize, page.TextAlign));
			}
		}

		private void PaintFooterButton(Graphics g, NavigationPanePage page, Rectangle bounds)
		{
			Image image = page.FooterImage;
			if (image != null)
			{
				g.DrawImage(image, new Rectangle(Painting.Align(bounds, image.Size, ContentAlignment.MiddleCenter), image.Size));
				return;
			}
			// No image: the first letter of the page's text.
			string letter = page.Text.Length > 0 ? page.Text.Substring(0, 1) : string.Empty;
			using (Brush brush = new SolidBrush(ButtonForeColor))
			{
				Size textSize = Size.Ceiling(g.MeasureString(letter, ButtonFont));
				g.DrawString(letter, ButtonFont, brush, Painting.Align(bounds, textSize, ContentAlignment.MiddleCenter));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}

		public class NavigationPanePageCollection : Collection<NavigationPanePage>
		{
			private readonly NavigationPane pane;

			internal NavigationPanePageCollection(NavigationPane pane)
			{
				this.pane = pane;
			}

			public void AddRange(NavigationPanePage[] pages)
			{
				foreach (NavigationPanePage page in pages)
					Add(page);
			}

			protected override void InsertItem(int index, NavigationPanePage item)
			{
				base.InsertItem(index, item);
				if (item.Parent != pane)
					pane.Controls.Add(item);
				pane.SelectedNavigationPage = pane.selectedPage ?? item;
			}
		}
	}
}
