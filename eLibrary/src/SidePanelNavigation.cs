using System.ComponentModel;

namespace eLibrary
{
    /// <summary>
    /// The library window's side panel: one page (tags, authors, publishers) shown at a time, a
    /// button per page.
    /// </summary>
    public class SidePanelNavigation : Ascend.Windows.Forms.NavigationPane
    {
        public SidePanelNavigation(IContainer container)
        {
            container.Add(this);
        }
    }
}
