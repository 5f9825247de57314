namespace eLibrary.Book_Modules
{
    partial class frmBulkAddBooks : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        //dispose
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components. It stays null when the
            // form has none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
