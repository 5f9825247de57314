// Stands in for the WizardControl library (a wizard: pages in order above Back, Next and Cancel
// buttons): only the members frmImportBookInfo and frmExportBooks use.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WizardControl
{
	public class Wizard : UserControl
	{
		private readonly Panel buttonBar = new Panel();
		private readonly Button buttonBack = new Button();
		private readonly Button buttonNext = new Button();
		private readonly Button buttonCancel = new Button();
		private readonly PageCollection pages;
		private WizardPage currentPage;

		/// <summary>Raised by the Cancel button; unless cancelled, the form closes with Cancel.</summary>
		public event CancelEventHandler CloseFromCancel;

		public Wizard()
		{
			pages = new PageCollection(this);
			buttonBack.Text = "< Back";
			buttonNext.Text = "Next >";
			buttonCancel.Text = "Cancel";
			buttonBack.Click += delegate { Back(); };
			buttonNext.Click += delegate { Next(); };
			buttonCancel.Click += delegate { CancelWizard(); };
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 48;
			buttonBar.Controls.AddRange(new Control[] { buttonBack, buttonNext, buttonCancel });
			buttonBar.Layout += delegate
			{
				int x = buttonBar.Width - 8;
				foreach (Button button in new[] { buttonCancel, buttonNext, buttonBack })
				{
					x -= button.Width;
					button.Location = new Point(x, (buttonBar.Height - button.Height) / 2);
					x -= button == buttonCancel ? 16 : 0;
				}
			};
			Controls.Add(buttonBar);
		}

		/// <summary>The pages in the order Next walks them; the first one added is shown first.</summary>
		public PageCollection Pages
		{
			get { return pages; }
		}

		public bool NextEnabled
		{
			get { return buttonNext.Enabled; }
			set { buttonNext.Enabled = value; }
		}

		public bool BackEnabled
		{
			get { return buttonBack.Enabled; }
			set { buttonBack.Enabled = value; }
		}

		public bool CancelEnabled
		{
			get { return buttonCancel.Enabled; }
			set { buttonCancel.Enabled = value; }
		}

		public void SetNextButtonText(string text)
		{
			buttonNext.Text = text;
		}

		/// <summary>
		/// Does what the Next button does: the page after the current one, or the end of the
		/// wizard on a finish page or the last page.
		/// </summary>
		public void Next()
		{
			int index = pages.IndexOf(currentPage);
			NextTo(currentPage.IsFinishPage || index == pages.Count - 1 ? null : pages[index + 1]);
		}

		/// <summary>
		/// Moves forward to the given page (null ends the wizard). The current page's CloseFromNext
		/// comes first; its handler may set e.Page to another page, or to the current page to stay.
		/// The page then shown raises ShowFromNext.
		/// </summary>
		public void NextTo(WizardPage page)
		{
			PageEventArgs e = new PageEventArgs(page);
			currentPage.RaiseCloseFromNext(e);
			if (e.Page == null)
			{
				CloseForm(DialogResult.OK);
				return;
			}
			if (e.Page == currentPage)
				return;
			ShowPage(e.Page);
			e.Page.RaiseShowFromNext();
		}

		/// <summary>
		/// Moves to the page before the current one: CloseFromBack (whose e.Page may redirect or
		/// stay), then ShowFromBack of the page shown. Nothing happens on the first page.
		/// </summary>
		public void Back()
		{
			int index = pages.IndexOf(currentPage);
			if (index == 0)
				return;
			PageEventArgs e = new PageEventArgs(pages[index - 1]);
			currentPage.RaiseCloseFromBack(e);
			if (e.Page == currentPage)
				return;
			ShowPage(e.Page);
			e.Page.RaiseShowFromBack();
		}

		private void CancelWizard()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (CloseFromCancel != null)
				CloseFromCancel(this, e);
			if (!e.Cancel)
				CloseForm(DialogResult.Cancel);
		}

		private void CloseForm(DialogResult result)
		{
			Form form = FindForm();
			form.DialogResult = result;
			form.Close();
		}

		private void ShowPage(WizardPage page)
		{
			currentPage = page;
			foreach (WizardPage p in pages)
				p.Visible = p == page;
			buttonBack.Enabled = pages.IndexOf(page) > 0;
			buttonNext.Enabled = true;
			buttonCancel.Enabled = true;
			buttonNext.Text = "Next >";
		}

		private void AttachPage(WizardPage page)
		{
			page.Dock = DockStyle.Fill;
			if (page.Parent != this)
				Controls.Add(page);
			// Docked last, so the button bar keeps the bottom and the page fills the rest.
			buttonBar.SendToBack();
			if (currentPage == null)
				ShowPage(page);
			else
				page.Visible = false;
		}

		public class PageCollection : Collection<WizardPage>
		{
			private readonly Wizard wizard;

			internal PageCollection(Wizard wizard)
			{
				this.wizard = wizard;
			}

			public void AddRange(WizardPage[] pages)
			{
				foreach (WizardPage page in pages)
					Add(page);
			}

			protected override void InsertItem(int index, WizardPage item)
			{
				base.InsertItem(index, item);
				wizard.AttachPage(item);
			}
		}
	}
}
