// Stands in for the WizardControl library's page, its page events and their arguments: only the
// members frmImportBookInfo and frmExportBooks use.
using System;
using System.Windows.Forms;

namespace WizardControl
{
	public delegate void PageEventHandler(object sender, PageEventArgs e);

	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(WizardPage page)
		{
			Page = page;
		}

		/// <summary>
		/// The page the wizard is about to show (null when Next ends the wizard); a handler sets it
		/// to its own page to stay there, or to another page to go there instead.
		/// </summary>
		public WizardPage Page { get; set; }
	}

	public class WizardPage : Panel
	{
		public event EventHandler ShowFromNext;
		public event EventHandler ShowFromBack;
		public event PageEventHandler CloseFromNext;
		public event PageEventHandler CloseFromBack;

		/// <summary>Next on this page ends the wizard.</summary>
		public bool IsFinishPage { get; set; }

		internal void RaiseShowFromNext()
		{
			if (ShowFromNext != null)
				ShowFromNext(this, EventArgs.Empty);
		}

		internal void RaiseShowFromBack()
		{
			if (ShowFromBack != null)
				ShowFromBack(this, EventArgs.Empty);
		}

		internal void RaiseCloseFromNext(PageEventArgs e)
		{
			if (CloseFromNext != null)
				CloseFromNext(this, e);
		}

		internal void RaiseCloseFromBack(PageEventArgs e)
		{
			if (CloseFromBack != null)
				CloseFromBack(this, e);
		}
	}
}
