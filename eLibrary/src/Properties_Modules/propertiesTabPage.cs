using System.Windows.Forms;

namespace eLibrary.Properties_Modules
{
    /// <summary>
    /// One page of the options dialog: it loads its settings, tells whether they were changed and
    /// saves them.
    /// </summary>
    public class propertiesTabPage : UserControl
    {
        public virtual bool ChangesMade()
        {
            return false;
        }

        public virtual void SaveChanges()
        {
        }

        public virtual void LoadData()
        {
        }
    }
}
