using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Names the program and its version, as the assembly states them.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly ass = Assembly.GetExecutingAssembly();
            AssemblyTitleAttribute titleAttr = GetAttribute<AssemblyTitleAttribute>(ass);
            // Without an AssemblyTitleAttribute the assembly's simple name is used, both in the
            // label and in the window caption.
            string title = titleAttr != null ? titleAttr.Title : ass.GetName().Name;
            AssemblyCopyrightAttribute copyright = GetAttribute<AssemblyCopyrightAttribute>(ass);
            AssemblyDescriptionAttribute description = GetAttribute<AssemblyDescriptionAttribute>(ass);

            Label text = new Label();
            text.Font = new Font(this.Font.FontFamily, 10);
            text.Text = title + "\r\nVersion " + ass.GetName().Version.ToString()
                + (copyright != null ? "\r\n" + copyright.Copyright : "")
                + (description != null ? "\r\n\r\n" + description.Description : "");
            text.Location = new Point(16, 16);
            text.Size = new Size(288, 64);

            Button ok = new Button();
            ok.Text = "OK";
            ok.Location = new Point(229, 88);
            ok.DialogResult = DialogResult.OK;

            this.Controls.Add(text);
            this.Controls.Add(ok);
            // The single button is both the accept and the cancel button, so Enter and Escape both
            // close the dialog with DialogResult.OK.
            this.AcceptButton = ok;
            this.CancelButton = ok;
            this.Text = "About " + title;
            this.ClientSize = new Size(320, 124);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private static T GetAttribute<T>(Assembly ass) where T : Attribute
        {
            // Returns null when the assembly lacks the attribute, which the constructor tests for.
            // The cast of null is allowed because T is constrained to Attribute, a class.
            return (T)Attribute.GetCustomAttribute(ass, typeof(T));
        }
    }
}
