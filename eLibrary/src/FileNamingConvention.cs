/*
 * Offers every NamingConvention value in a drop-down and a one-character delimiter box. The
 * current choice is kept in two fields that event handlers update as the user edits. The
 * properties read those fields, and when set they write both the field and its control, so code
 * and user see the same value.
 */
using System;
using System.Windows.Forms;
using eLibrary.Data_Modules;

namespace eLibrary
{
    /// <summary>
    /// Picks how renamed book files are named: one of the NamingConvention names and the character
    /// that joins the words.
    /// </summary>
    public class FileNamingConvention : UserControl
    {
        private Label labelConvention = new Label();
        private ComboBox comboBoxConvention = new ComboBox();
        private Label labelDelimiter = new Label();
        private TextBox textBoxDelimiter = new TextBox();
        // Kept apart from the controls, so that a worker thread can read the choice.
        private NamingConvention convention = NamingConvention.Title;
        private char delimiter = ' ';

        public FileNamingConvention()
        {
            labelConvention.Text = "Naming convention:";
            labelConvention.SetBounds(0, 6, 120, 20);
            comboBoxConvention.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxConvention.SetBounds(125, 3, 250, 21);
            // Enum.GetValues returns the values sorted by their numbers, which sets the order of
            // the list.
            foreach (NamingConvention name in Enum.GetValues(typeof(NamingConvention)))
                comboBoxConvention.Items.Add(name);
            // Title and the space are selected before the handlers are attached, so these first
            // assignments do not run them.
            comboBoxConvention.SelectedItem = convention;
            comboBoxConvention.SelectedIndexChanged += delegate { convention = (NamingConvention)comboBoxConvention.SelectedItem; };

            labelDelimiter.Text = "Words delimiter:";
            labelDelimiter.SetBounds(0, 36, 120, 20);
            textBoxDelimiter.MaxLength = 1;
            textBoxDelimiter.SetBounds(125, 33, 30, 21);
            textBoxDelimiter.Text = delimiter.ToString();
            // Emptying the box leaves the last delimiter in place, and MaxLength keeps typed text
            // to one character.
            textBoxDelimiter.TextChanged += delegate { if (textBoxDelimiter.Text.Length == 1) delimiter = textBoxDelimiter.Text[0]; };

            Controls.AddRange(new Control[] { labelConvention, comboBoxConvention, labelDelimiter, textBoxDelimiter });
        }

        public NamingConvention UseNamingConvention
        {
            get { return convention; }
            // Setting SelectedItem also fires the change handler, which stores the same value
            // again.
            set { convention = value; comboBoxConvention.SelectedItem = value; }
        }

        public char WordsDelimiter
        {
            get { return delimiter; }
            // Setting the text fires the TextChanged handler, which stores the same character
            // again.
            set { delimiter = value; textBoxDelimiter.Text = value.ToString(); }
        }
    }
}
