using eLibrary.Strings;

namespace eLibrary.Library_Modules
{
    partial class frmExportBooks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportBooks));
            this.wizardExport = new WizardControl.Wizard();
            this.wizardPageExport = new WizardControl.WizardPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBarExportProgress = new System.Windows.Forms.ProgressBar();
            this.wizardPageValidate = new WizardControl.WizardPage();
            this.label3 = new System.Windows.Forms.Label();
            this.wizardPageDestination = new WizardControl.WizardPage();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDestinationPath = new System.Windows.Forms.TextBox();
            this.buttonChooseDestination = new System.Windows.Forms.Button();
            this.wizardPageRename = new WizardControl.WizardPage();
            this.fileNamingConvention1 = new eLibrary.FileNamingConvention();
            this.checkBoxRenameFiles = new System.Windows.Forms.CheckBox();
            this.wizardPageSelectBooks = new WizardControl.WizardPage();
            this.listViewBooksToExport = new System.Windows.Forms.ListView();
            this.buttonRemoveSelectedBooks = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorkerExporter = new System.ComponentModel.BackgroundWorker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.wizardExport.SuspendLayout();
            this.wizardPageExport.SuspendLayout();
            this.wizardPageValidate.SuspendLayout();
            this.wizardPageDestination.SuspendLayout();
            this.wizardPageRename.SuspendLayout();
            this.wizardPageSelectBooks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardExport
            // 
            this.wizardExport.Controls.Add(this.wizardPageExport);
            this.wizardExport.Controls.Add(this.wizardPageValidate);
            this.wizardExport.Controls.Add(this.wizardPageDestination);
            this.wizardExport.Controls.Add(this.wizardPageRename);
            this.wizardExport.Controls.Add(this.wizardPageSelectBooks);
            this.wizardExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardExport.Location = new System.Drawing.Point(0, 0);
            this.wizardExport.Name = "wizardExport";
            this.wizardExport.Pages.AddRange(new WizardControl.WizardPage[] {
            this.wizardPageSelectBooks,
            this.wizardPageRename,
            this.wizardPageDestination,
            this.wizardPageValidate,
            this.wizardPageExport});
            this.wizardExport.Size = new System.Drawing.Size(556, 449);
            this.wizardExport.TabIndex = 0;
            this.wizardExport.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizardExport_CloseFromCancel);
            // 
            // wizardPageExport
            // 
            this.wizardPageExport.Controls.Add(this.dataGridView1);
            this.wizardPageExport.Controls.Add(this.label5);
            this.wizardPageExport.Controls.Add(this.label4);
            this.wizardPageExport.Controls.Add(this.progressBarExportProgress);
            this.wizardPageExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageExport.IsFinishPage = false;
            this.wizardPageExport.Location = new System.Drawing.Point(0, 0);
            this.wizardPageExport.Name = "wizardPageExport";
            this.wizardPageExport.Size = new System.Drawing.Size(556, 401);
            this.wizardPageExport.TabIndex = 4;
            this.wizardPageExport.CloseFromNext += new WizardControl.PageEventHandler(this.wizardPageExport_CloseFromNext);
            this.wizardPageExport.ShowFromNext += new System.EventHandler(this.wizardPageExport_ShowFromNext);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Errors:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Exporting books, please wait";
            // 
            // progressBarExportProgress
            // 
            this.progressBarExportProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarExportProgress.Location = new System.Drawing.Point(12, 41);
            this.progressBarExportProgress.Name = "progressBarExportProgress";
            this.progressBarExportProgress.Size = new System.Drawing.Size(532, 23);
            this.progressBarExportProgress.TabIndex = 4;
            // 
            // wizardPageValidate
            // 
            this.wizardPageValidate.Controls.Add(this.label3);
            this.wizardPageValidate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageValidate.IsFinishPage = false;
            this.wizardPageValidate.Location = new System.Drawing.Point(0, 0);
            this.wizardPageValidate.Name = "wizardPageValidate";
            this.wizardPageValidate.Size = new System.Drawing.Size(556, 401);
            this.wizardPageValidate.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(140, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(277, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "Press next to start exporting";
            // 
            // wizardPageDestination
            // 
            this.wizardPageDestination.Controls.Add(this.label2);
            this.wizardPageDestination.Controls.Add(this.textBoxDestinationPath);
            this.wizardPageDestination.Controls.Add(this.buttonChooseDestination);
            this.wizardPageDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageDestination.IsFinishPage = false;
            this.wizardPageDestination.Location = new System.Drawing.Point(0, 0);
            this.wizardPageDestination.Name = "wizardPageDestination";
            this.wizardPageDestination.Size = new System.Drawing.Size(556, 401);
            this.wizardPageDestination.TabIndex = 3;
            this.wizardPageDestination.CloseFromNext += new WizardControl.PageEventHandler(this.wizardPageDestination_CloseFromNext);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Choose the export\'s destination";
            // 
            // textBoxDestinationPath
            // 
            this.textBoxDestinationPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDestinationPath.Location = new System.Drawing.Point(12, 25);
            this.textBoxDestinationPath.Name = "textBoxDestinationPath";
            this.textBoxDestinationPath.Size = new System.Drawing.Size(501, 21);
            this.textBoxDestinationPath.TabIndex = 4;
            // 
            // buttonChooseDestination
            // 
            this.buttonChooseDestination.Image = ((System.Drawing.Image)(resources.GetObject("buttonChooseDestination.Image")));
            this.buttonChooseDestination.Location = new System.Drawing.Point(15, 51);
            this.buttonChooseDestination.Name = "buttonChooseDestination";
            this.buttonChooseDestination.Size = new System.Drawing.Size(70, 25);
            this.buttonChooseDestination.TabIndex = 3;
            this.buttonChooseDestination.Text = "Browse";
            this.buttonChooseDestination.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonChooseDestination.UseVisualStyleBackColor = true;
            this.buttonChooseDestination.Click += new System.EventHandler(this.buttonChooseDestination_Click);
            // 
            // wizardPageRename
            // 
            this.wizardPageRename.Controls.Add(this.fileNamingConvention1);
            this.wizardPageRename.Controls.Add(this.checkBoxRenameFiles);
            this.wizardPageRename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageRename.IsFinishPage = false;
            this.wizardPageRename.Location = new System.Drawing.Point(0, 0);
            this.wizardPageRename.Name = "wizardPageRename";
            this.wizardPageRename.Size = new System.Drawing.Size(556, 401);
            this.wizardPageRename.TabIndex = 2;
            // 
            // fileNamingConvention1
            // 
            this.fileNamingConvention1.Location = new System.Drawing.Point(12, 47);
            this.fileNamingConvention1.Name = "fileNamingConvention1";
            this.fileNamingConvention1.Size = new System.Drawing.Size(403, 122);
            this.fileNamingConvention1.TabIndex = 3;
            this.fileNamingConvention1.UseNamingConvention = eLibrary.Data_Modules.NamingConvention.Title;
            this.fileNamingConvention1.WordsDelimiter = ' ';
            // 
            // checkBoxRenameFiles
            // 
            this.checkBoxRenameFiles.AutoSize = true;
            this.checkBoxRenameFiles.Location = new System.Drawing.Point(12, 14);
            this.checkBoxRenameFiles.Name = "checkBoxRenameFiles";
            this.checkBoxRenameFiles.Size = new System.Drawing.Size(228, 17);
            this.checkBoxRenameFiles.TabIndex = 2;
            this.checkBoxRenameFiles.Text = "Check to rename the exported books\' files";
            this.checkBoxRenameFiles.UseVisualStyleBackColor = true;
            this.checkBoxRenameFiles.CheckedChanged += new System.EventHandler(this.checkBoxRenameFiles_CheckedChanged);
            // 
            // wizardPageSelectBooks
            // 
            this.wizardPageSelectBooks.Controls.Add(this.listViewBooksToExport);
            this.wizardPageSelectBooks.Controls.Add(this.buttonRemoveSelectedBooks);
            this.wizardPageSelectBooks.Controls.Add(this.label1);
            this.wizardPageSelectBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageSelectBooks.IsFinishPage = false;
            this.wizardPageSelectBooks.Location = new System.Drawing.Point(0, 0);
            this.wizardPageSelectBooks.Name = "wizardPageSelectBooks";
            this.wizardPageSelectBooks.Size = new System.Drawing.Size(556, 401);
            this.wizardPageSelectBooks.TabIndex = 1;
            this.wizardPageSelectBooks.CloseFromNext += new WizardControl.PageEventHandler(this.wizardPageSelectBooks_CloseFromNext);
            this.wizardPageSelectBooks.Validating += new System.ComponentModel.CancelEventHandler(this.wizardPageSelectBooks_Validating);
            // 
            // listViewBooksToExport
            // 
            this.listViewBooksToExport.AllowDrop = true;
            this.listViewBooksToExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBooksToExport.Location = new System.Drawing.Point(9, 25);
            this.listViewBooksToExport.Name = "listViewBooksToExport";
            this.listViewBooksToExport.Size = new System.Drawing.Size(538, 289);
            this.listViewBooksToExport.TabIndex = 6;
            this.listViewBooksToExport.UseCompatibleStateImageBehavior = false;
            this.listViewBooksToExport.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewBooksToExport_DragDrop);
            this.listViewBooksToExport.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewBooksToExport_DragEnter);
            // 
            // buttonRemoveSelectedBooks
            // 
            this.buttonRemoveSelectedBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveSelectedBooks.Location = new System.Drawing.Point(6, 320);
            this.buttonRemoveSelectedBooks.Name = "buttonRemoveSelectedBooks";
            this.buttonRemoveSelectedBooks.Size = new System.Drawing.Size(140, 23);
            this.buttonRemoveSelectedBooks.TabIndex = 5;
            this.buttonRemoveSelectedBooks.Text = "Remove Selected";
            this.buttonRemoveSelectedBooks.UseVisualStyleBackColor = true;
            this.buttonRemoveSelectedBooks.Click += new System.EventHandler(this.buttonRemoveSelectedBooks_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Drag here all the books you wish to export";
            // 
            // backgroundWorkerExporter
            // 
            this.backgroundWorkerExporter.WorkerReportsProgress = true;
            this.backgroundWorkerExporter.WorkerSupportsCancellation = true;
            this.backgroundWorkerExporter.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExporter_DoWork);
            this.backgroundWorkerExporter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExporter_RunWorkerCompleted);
            this.backgroundWorkerExporter.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExporter_ProgressChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 102);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(532, 286);
            this.dataGridView1.TabIndex = 7;
            // 
            // frmExportBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 449);
            this.Controls.Add(this.wizardExport);
            this.Name = "frmExportBooks";
            this.Text = "Export Books";
            this.Load += new System.EventHandler(this.frmExportBooks_Load);
            this.wizardExport.ResumeLayout(false);
            this.wizardPageExport.ResumeLayout(false);
            this.wizardPageExport.PerformLayout();
            this.wizardPageValidate.ResumeLayout(false);
            this.wizardPageValidate.PerformLayout();
            this.wizardPageDestination.ResumeLayout(false);
            this.wizardPageDestination.PerformLayout();
            this.wizardPageRename.ResumeLayout(false);
            this.wizardPageRename.PerformLayout();
            this.wizardPageSelectBooks.ResumeLayout(false);
            this.wizardPageSelectBooks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WizardControl.Wizard wizardExport;
        private WizardControl.WizardPage wizardPageSelectBooks;
        private WizardControl.WizardPage wizardPageRename;
        private WizardControl.WizardPage wizardPageDestination;
        private System.Windows.Forms.ListView listViewBooksToExport;
        private System.Windows.Forms.Button buttonRemoveSelectedBooks;
        private System.Windows.Forms.Label label1;
        private FileNamingConvention fileNamingConvention1;
        private System.Windows.Forms.CheckBox checkBoxRenameFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDestinationPath;
        private System.Windows.Forms.Button buttonChooseDestination;
        private WizardControl.WizardPage wizardPageExport;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBarExportProgress;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private WizardControl.WizardPage wizardPageValidate;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExporter;
        private System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// Set the text of controls, such as labels and buttons, to the current culture's language.
        /// </summary>
        private void SetControlsText()
        {
            label5.Text = Strings.Language.frmExportBooks_label5;
            label4.Text = Strings.Language.frmExportBooks_label4;
            label3.Text = Strings.Language.frmExportBooks_label3;
            label2.Text = Strings.Language.frmExportBooks_label2;
            buttonChooseDestination.Text = Strings.Language.frmExportBooks_buttonChooseDestination;
            checkBoxRenameFiles.Text = Strings.Language.frmExportBooks_checkBoxRenameFiles;
            buttonRemoveSelectedBooks.Text = Strings.Language.frmExportBooks_buttonRemoveSelectedBooks;
            label1.Text = Strings.Language.frmExportBooks_label1;
            this.Text = Strings.Language.frmExportBooks_Text;
        }

    }
}
