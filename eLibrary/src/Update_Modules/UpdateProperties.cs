/*
 * Shows a settings page with one check box bound to the automatic update check setting. LoadData
 * copies the stored value into the box, ChangesMade compares the two, and SaveChanges writes the
 * box back to the setting.
 */
using eLibrary.Data_Modules.SettingsDal;
using eLibrary.Properties_Modules;
using System;
using System.Windows.Forms;
using eLibrary.Strings;

namespace eLibrary.Update_Modules
{
    public class UpdateProperties : propertiesTabPage
    {
        private CheckBox checkBoxAuto;
        private System.ComponentModel.IContainer components = null;

        public UpdateProperties()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates checkBoxAuto; the localized text then
            // replaces the designer's default text.
            SetControlsText();
        }

        public override bool ChangesMade()
        {
            // Reports a change only when the box differs from the stored value, e.g. box checked
            // while the setting is false returns true.
            if (checkBoxAuto.Checked == Settings.Update.AutoCheck) return false;
            else return true;
        }

        public override void SaveChanges()
        {
            Settings.Update.AutoCheck = checkBoxAuto.Checked;
        }

        public override void LoadData()
        {
            checkBoxAuto.Checked = Settings.Update.AutoCheck;
        }
        private void UpdateProperties_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBoxAuto = new CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Location = new System.Drawing.Point(20, 20);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(226, 17);
            this.checkBoxAuto.TabIndex = 0;
            this.checkBoxAuto.Text = "Check for updates when applications stars";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            // 
            // UpdateProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxAuto);
            this.Name = "UpdateProperties";
            this.Load += new EventHandler(this.UpdateProperties_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetControlsText()
        {
            checkBoxAuto.Text = Language.m_ResourceManager.GetString("UpdateProperties_checkBoxAuto");
        }
    }
}
