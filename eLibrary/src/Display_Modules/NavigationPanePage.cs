namespace eLibrary.Display_Modules
{
    /// <summary>
    /// A page of the library's side panel (SidePanelNavigation).
    /// </summary>
    public class NavigationPanePage : Ascend.Windows.Forms.NavigationPanePage
    {
    }
}
