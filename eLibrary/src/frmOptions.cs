/*
 * Edits settings on a Display tab of four colour swatches and on one propertiesTabPage per extra
 * tab. On Load the swatches take their colours from Properties.Settings.Default and each page
 * loads its own data. Change... recolours only the swatch, so nothing is stored until OK. OK then
 * copies the swatches back into the settings, lets the pages save, and saves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eLibrary.Properties_Modules;
using eLibrary.Update_Modules;

namespace eLibrary
{
    /// <summary>
    /// The program's options: the colours of the book view and the pages of the later version's
    /// settings. OK saves them; Cancel leaves everything as it was.
    /// </summary>
    public class frmOptions : Form
    {
        /// <summary>
        /// colorSettings and colorLabels are parallel arrays with matching indexes, and swatches
        /// has one panel per index, so all three must keep the same length (4).
        /// </summary>
        private static readonly string[] colorSettings = { "HTMLHeaderBackgroundColor", "HTMLHeaderForeColor", "HTMLBackgroundColor", "HTMLForeColor" };
        private static readonly string[] colorLabels = { "Header background", "Header text", "Background", "Text" };

        private TabControl tabs;
        private Panel[] swatches = new Panel[4];
        private List<propertiesTabPage> pages = new List<propertiesTabPage>();
        private Button btnOK;
        private Button btnCancel;

        public frmOptions()
        {
            tabs = new TabControl();
            tabs.Location = new Point(8, 8);
            tabs.Size = new Size(376, 200);

            TabPage display = new TabPage("Display");
            for (int i = 0; i < colorSettings.Length; i++)
            {
                Label label = new Label();
                label.Text = colorLabels[i] + " :";
                // Rows are 34 pixels apart: row 0 sits at y 20 and row 3 at y 122, which keeps all
                // four inside the 200-pixel-high tab control.
                label.Location = new Point(16, 20 + i * 34);
                label.Size = new Size(130, 20);
                swatches[i] = new Panel();
                swatches[i].BorderStyle = BorderStyle.FixedSingle;
                swatches[i].Location = new Point(150, 18 + i * 34);
                swatches[i].Size = new Size(60, 22);
                Button change = new Button();
                change.Text = "Change...";
                change.Location = new Point(222, 17 + i * 34);
                change.Size = new Size(90, 24);
                // The button carries its swatch in Tag, so the single shared click handler knows
                // which panel to recolour.
                change.Tag = swatches[i];
                change.Click += new EventHandler(changeColor_Click);
                display.Controls.Add(label);
                display.Controls.Add(swatches[i]);
                display.Controls.Add(change);
            }
            tabs.TabPages.Add(display);

            AddPage("Updates", new UpdateProperties());

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(228, 216);
            // OK has no DialogResult of its own. The handler saves first and then sets the form's
            // DialogResult, which closes the form. An exception before that point leaves the form
            // open.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(309, 216);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(tabs);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Text = "Options";
            this.ClientSize = new Size(392, 250);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(frmOptions_Load);
        }

        /// <summary>
        /// The page is also kept in pages, which is how Load and OK reach it. A page added after
        /// Load would miss its LoadData.
        /// </summary>
        private void AddPage(string title, propertiesTabPage page)
        {
            TabPage tab = new TabPage(title);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            tabs.TabPages.Add(tab);
            pages.Add(page);
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            Properties.Settings s = Properties.Settings.Default;
            for (int i = 0; i < colorSettings.Length; i++)
                swatches[i].BackColor = (Color)s[colorSettings[i]];
            foreach (propertiesTabPage page in pages)
                page.LoadData();
        }

        private void changeColor_Click(object sender, EventArgs e)
        {
            Panel swatch = (Panel)((Button)sender).Tag;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = swatch.BackColor;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                swatch.BackColor = dlg.Color;
            dlg.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings s = Properties.Settings.Default;
            for (int i = 0; i < colorSettings.Length; i++)
                s[colorSettings[i]] = swatches[i].BackColor;
            foreach (propertiesTabPage page in pages)
                if (page.ChangesMade())
                    page.SaveChanges();
            // Save comes after the four colours are copied in, so all of them are written to the
            // settings store together.
            s.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
