/*
 * Builds a fixed-size window whose one control, a read-only, monospaced, scrolling text box
 * filling it, is loaded from help.txt when the form is constructed; a failed file read throws.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Shows the program's help, the plain text file help.txt shipped beside eLibrary.exe.
    /// </summary>
    public class HelpForm : Form
    {
        public HelpForm()
        {
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Vertical;
            text.BackColor = SystemColors.Window;
            text.Font = new Font(FontFamily.GenericMonospace, 9);
            text.Dock = DockStyle.Fill;
            // Collapsing CRLF to LF and then widening every LF to CRLF shows LF-only and CRLF
            // files alike with their line breaks.
            text.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.txt")).Replace("\r\n", "\n").Replace("\n", "\r\n");
            text.Select(0, 0);
            this.Controls.Add(text);
            this.Text = "eLibrary Help";
            this.ClientSize = new Size(720, 520);
        }
    }
}
