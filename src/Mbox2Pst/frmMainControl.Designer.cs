namespace Mbox2Pst {
    using System;

    /// <summary>
    /// The frmMainControl form
    /// </summary>
    public partial class frmMainControl : System.Windows.Forms.Form {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainControl));
            progressBar = new System.Windows.Forms.ProgressBar();
            openMboxDialog = new System.Windows.Forms.OpenFileDialog();
            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            modeRadioButton = new System.Windows.Forms.RadioButton();
            sourceFolderTextBox = new System.Windows.Forms.TextBox();
            countLabel = new System.Windows.Forms.Label();
            statusLabel = new System.Windows.Forms.Label();
            browseButton = new System.Windows.Forms.Button();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            infoLabel = new System.Windows.Forms.Label();
            overallProgressBar = new System.Windows.Forms.ProgressBar();
            openFilesDialog = new System.Windows.Forms.OpenFileDialog();
            fileNameLabel = new System.Windows.Forms.Label();
            descriptionLabel = new System.Windows.Forms.Label();
            fileGrid = new System.Windows.Forms.DataGridView();
            optionsGroup = new System.Windows.Forms.GroupBox();
            convertPictureBox = new System.Windows.Forms.PictureBox();
            upgradePictureBox = new System.Windows.Forms.PictureBox();
            addFolderButton = new System.Windows.Forms.Button();
            stopButton = new System.Windows.Forms.Button();
            addFilesPictureBox = new System.Windows.Forms.PictureBox();
            stopPictureBox = new System.Windows.Forms.PictureBox();
            outputPathTextBox = new System.Windows.Forms.TextBox();
            buyPictureBox = new System.Windows.Forms.PictureBox();
            removeAllButton = new System.Windows.Forms.Button();
            helpPictureBox = new System.Windows.Forms.PictureBox();
            outlookVersionComboBox = new System.Windows.Forms.ComboBox();
            outputFormatComboBox = new System.Windows.Forms.ComboBox();
            formatLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)fileGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)convertPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upgradePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)addFilesPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stopPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buyPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)helpPictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar2
            // 
            progressBar.Location = new System.Drawing.Point(482, 309);
            progressBar.Name = "progressBar2";
            progressBar.Size = new System.Drawing.Size(153, 9);
            progressBar.TabIndex = 51;
            progressBar.Visible = false;
            // 
            // openFileDialog1
            // 
            openMboxDialog.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            saveFileDialog.Filter = "PST Files (*.pst)|*.pst|Archivos PST (*.pst)|*.pst";
            saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialogFileOk);
            // 
            // radioButton1
            // 
            modeRadioButton.Location = new System.Drawing.Point(0, 0);
            modeRadioButton.Name = "radioButton1";
            modeRadioButton.Size = new System.Drawing.Size(104, 24);
            modeRadioButton.TabIndex = 0;
            // 
            // textBox1
            // 
            sourceFolderTextBox.BackColor = System.Drawing.Color.White;
            sourceFolderTextBox.Location = new System.Drawing.Point(211, 99);
            sourceFolderTextBox.Name = "textBox1";
            sourceFolderTextBox.ReadOnly = true;
            sourceFolderTextBox.Size = new System.Drawing.Size(184, 20);
            sourceFolderTextBox.TabIndex = 11;
            sourceFolderTextBox.Visible = false;
            // 
            // label1
            // 
            countLabel.AutoSize = true;
            countLabel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            countLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            countLabel.Location = new System.Drawing.Point(283, 115);
            countLabel.Name = "label1";
            countLabel.Size = new System.Drawing.Size(0, 14);
            countLabel.TabIndex = 10;
            // 
            // label2
            // 
            statusLabel.AutoSize = true;
            statusLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            statusLabel.Location = new System.Drawing.Point(16, 652);
            statusLabel.Name = "label2";
            statusLabel.Size = new System.Drawing.Size(0, 15);
            statusLabel.TabIndex = 47;
            // 
            // button1
            // 
            browseButton.Location = new System.Drawing.Point(0, 0);
            browseButton.Name = "button1";
            browseButton.Size = new System.Drawing.Size(75, 23);
            browseButton.TabIndex = 75;
            browseButton.Visible = false;
            // 
            // label3
            // 
            infoLabel.AutoSize = true;
            infoLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            infoLabel.Location = new System.Drawing.Point(413, 652);
            infoLabel.Name = "label3";
            infoLabel.Size = new System.Drawing.Size(0, 16);
            infoLabel.TabIndex = 57;
            // 
            // progressBar1
            // 
            overallProgressBar.BackColor = System.Drawing.Color.Red;
            overallProgressBar.ForeColor = System.Drawing.Color.Red;
            overallProgressBar.Location = new System.Drawing.Point(33, 365);
            overallProgressBar.Name = "progressBar1";
            overallProgressBar.Size = new System.Drawing.Size(423, 9);
            overallProgressBar.Step = 1;
            overallProgressBar.TabIndex = 59;
            overallProgressBar.Visible = false;
            // 
            // openFileDialog2
            // 
            openFilesDialog.Filter = "Mbox Files |*.mbox|Thunderbird Profiles |*.";
            openFilesDialog.Multiselect = true;
            // 
            // label4
            // 
            fileNameLabel.AutoSize = true;
            fileNameLabel.BackColor = System.Drawing.Color.Transparent;
            fileNameLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fileNameLabel.ForeColor = System.Drawing.Color.Black;
            fileNameLabel.Location = new System.Drawing.Point(367, 83);
            fileNameLabel.Name = "label4";
            fileNameLabel.Size = new System.Drawing.Size(100, 13);
            fileNameLabel.TabIndex = 66;
            fileNameLabel.Text = "label4";
            fileNameLabel.Visible = false;
            // 
            // label5
            // 
            descriptionLabel.AutoSize = true;
            descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            descriptionLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            descriptionLabel.ForeColor = System.Drawing.Color.Black;
            descriptionLabel.Location = new System.Drawing.Point(31, 346);
            descriptionLabel.Name = "label5";
            descriptionLabel.Size = new System.Drawing.Size(260, 13);
            descriptionLabel.TabIndex = 67;
            descriptionLabel.Text = "Overall progress of conversion and direct MSG migration";
            descriptionLabel.Visible = false;
            // 
            // dataGridView1
            // 
            fileGrid.AllowUserToAddRows = false;
            fileGrid.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            fileGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            fileGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            fileGrid.Location = new System.Drawing.Point(28, 100);
            fileGrid.Name = "dataGridView1";
            fileGrid.ReadOnly = true;
            fileGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            fileGrid.RowHeadersVisible = false;
            fileGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fileGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
            fileGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            fileGrid.Size = new System.Drawing.Size(216, 10);
            fileGrid.TabIndex = 49;
            fileGrid.Visible = false;
            // 
            // groupBox1
            // 
            optionsGroup.BackColor = System.Drawing.Color.Transparent;
            optionsGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            optionsGroup.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            optionsGroup.Location = new System.Drawing.Point(543, 395);
            optionsGroup.Name = "groupBox1";
            optionsGroup.Size = new System.Drawing.Size(22, 13);
            optionsGroup.TabIndex = 63;
            optionsGroup.TabStop = false;
            optionsGroup.Text = "groupBox1";
            optionsGroup.Visible = false;
            // 
            // OutlookPanel1
            // 
            convertPictureBox.BackColor = System.Drawing.Color.Transparent;
            convertPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            convertPictureBox.Location = new System.Drawing.Point(257, 168);
            convertPictureBox.Name = "OutlookPanel1";
            convertPictureBox.Size = new System.Drawing.Size(148, 34);
            convertPictureBox.TabIndex = 68;
            convertPictureBox.TabStop = false;
            convertPictureBox.Click += new System.EventHandler(this.ConvertPictureBoxClick);
            // 
            // ThunderbirdPanel1
            // 
            upgradePictureBox.BackColor = System.Drawing.Color.Transparent;
            upgradePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            upgradePictureBox.Location = new System.Drawing.Point(157, 410);
            upgradePictureBox.Name = "ThunderbirdPanel1";
            upgradePictureBox.Size = new System.Drawing.Size(192, 44);
            upgradePictureBox.TabIndex = 70;
            upgradePictureBox.TabStop = false;
            upgradePictureBox.Click += new System.EventHandler(this.UpgradePictureBoxClick);
            // 
            // button1
            // 
            addFolderButton.BackColor = System.Drawing.Color.White;
            addFolderButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            addFolderButton.Enabled = false;
            addFolderButton.FlatAppearance.BorderSize = 0;
            addFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            addFolderButton.ForeColor = System.Drawing.Color.White;
            addFolderButton.Location = new System.Drawing.Point(157, 409);
            addFolderButton.Margin = new System.Windows.Forms.Padding(4);
            addFolderButton.Name = "button1";
            addFolderButton.Size = new System.Drawing.Size(193, 47);
            addFolderButton.TabIndex = 78;
            addFolderButton.UseVisualStyleBackColor = false;
            addFolderButton.Click += new System.EventHandler(this.AddFolderButtonClick);
            // 
            // button2
            // 
            stopButton.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            stopButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            stopButton.FlatAppearance.BorderSize = 0;
            stopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            stopButton.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            stopButton.ForeColor = System.Drawing.Color.White;
            stopButton.Location = new System.Drawing.Point(520, 345);
            stopButton.Name = "button2";
            stopButton.Size = new System.Drawing.Size(121, 36);
            stopButton.TabIndex = 85;
            stopButton.Text = "Stop";
            stopButton.UseVisualStyleBackColor = false;
            stopButton.Visible = false;
            stopButton.Click += new System.EventHandler(this.StopButtonClick);
            // 
            // OutlookPanel2
            // 
            addFilesPictureBox.BackColor = System.Drawing.Color.Transparent;
            addFilesPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            addFilesPictureBox.Location = new System.Drawing.Point(84, 168);
            addFilesPictureBox.Name = "OutlookPanel2";
            addFilesPictureBox.Size = new System.Drawing.Size(133, 34);
            addFilesPictureBox.TabIndex = 88;
            addFilesPictureBox.TabStop = false;
            addFilesPictureBox.Click += new System.EventHandler(this.AddFilesPictureBoxClick);
            // 
            // StopProcess
            // 
            stopPictureBox.BackColor = System.Drawing.Color.Transparent;
            stopPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            stopPictureBox.Location = new System.Drawing.Point(521, 345);
            stopPictureBox.Name = "StopProcess";
            stopPictureBox.Size = new System.Drawing.Size(118, 36);
            stopPictureBox.TabIndex = 89;
            stopPictureBox.TabStop = false;
            stopPictureBox.Click += new System.EventHandler(this.StopPictureBoxClick);
            // 
            // textBox2
            // 
            outputPathTextBox.BackColor = System.Drawing.Color.White;
            outputPathTextBox.Location = new System.Drawing.Point(609, 219);
            outputPathTextBox.Name = "textBox2";
            outputPathTextBox.ReadOnly = true;
            outputPathTextBox.Size = new System.Drawing.Size(28, 20);
            outputPathTextBox.TabIndex = 12;
            outputPathTextBox.Visible = false;
            // 
            // SavedPathpictureBox3
            // 
            buyPictureBox.BackColor = System.Drawing.Color.Transparent;
            buyPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            buyPictureBox.Location = new System.Drawing.Point(471, 412);
            buyPictureBox.Name = "SavedPathpictureBox3";
            buyPictureBox.Size = new System.Drawing.Size(164, 41);
            buyPictureBox.TabIndex = 91;
            buyPictureBox.TabStop = false;
            buyPictureBox.Click += new System.EventHandler(this.BuyPictureBoxClick);
            // 
            // button2
            // 
            removeAllButton.BackColor = System.Drawing.Color.White;
            removeAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            removeAllButton.Enabled = false;
            removeAllButton.FlatAppearance.BorderSize = 0;
            removeAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            removeAllButton.ForeColor = System.Drawing.Color.White;
            removeAllButton.Location = new System.Drawing.Point(448, 408);
            removeAllButton.Margin = new System.Windows.Forms.Padding(4);
            removeAllButton.Name = "button2";
            removeAllButton.Size = new System.Drawing.Size(193, 48);
            removeAllButton.TabIndex = 92;
            removeAllButton.UseVisualStyleBackColor = false;
            removeAllButton.Click += new System.EventHandler(this.RemoveAllButtonClick);
            // 
            // pictureBox4
            // 
            helpPictureBox.BackColor = System.Drawing.Color.Transparent;
            helpPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            helpPictureBox.Location = new System.Drawing.Point(22, 423);
            helpPictureBox.Name = "pictureBox4";
            helpPictureBox.Size = new System.Drawing.Size(125, 19);
            helpPictureBox.TabIndex = 93;
            helpPictureBox.TabStop = false;
            helpPictureBox.Click += new System.EventHandler(this.HelpPictureBoxClick);
            // 
            // comboBox1
            // 
            outlookVersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            outlookVersionComboBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            outlookVersionComboBox.FormattingEnabled = true;
            outlookVersionComboBox.Items.AddRange(new object[] {
            "Outlook 1997",
            "Outlook 1998",
            "Outlook 2000",
            "Outlook 2002",
            "Outlook 2003",
            "Outlook 2007",
            "Outlook 2010",
            "Outlook 2013",
            "Outlook 2016",
            "Outlook 2019",
            "Outlook 2021"});
            outlookVersionComboBox.Location = new System.Drawing.Point(253, 230);
            outlookVersionComboBox.Name = "comboBox1";
            outlookVersionComboBox.Size = new System.Drawing.Size(118, 24);
            outlookVersionComboBox.TabIndex = 95;
            outlookVersionComboBox.SelectedIndexChanged += new System.EventHandler(this.OutlookVersionComboBoxChanged);
            // 
            // comboBox2
            // 
            outputFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            outputFormatComboBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            outputFormatComboBox.FormattingEnabled = true;
            outputFormatComboBox.Items.AddRange(new object[] {
            "PST Unicode (Outlook 2010/2013 and newer)",
            "PST ANSI 32 Bit (2GB) Outlook 2003 and older",
            "PST ANSI (4GB)  Outlook 2003 with patch and newer",
            "MSG",
            "EML",
            "EMLX",
            "RTF",
            "VCF",
            "MBOX",
            "HTML",
            "PDF"});
            outputFormatComboBox.Location = new System.Drawing.Point(253, 280);
            outputFormatComboBox.Name = "comboBox2";
            outputFormatComboBox.Size = new System.Drawing.Size(398, 24);
            outputFormatComboBox.TabIndex = 94;
            outputFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.OutputFormatComboBoxChanged);
            // 
            // label6
            // 
            formatLabel.AutoSize = true;
            formatLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            formatLabel.Location = new System.Drawing.Point(125, 426);
            formatLabel.Name = "label6";
            formatLabel.Size = new System.Drawing.Size(22, 13);
            formatLabel.TabIndex = 96;
            formatLabel.Text = "RAR";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(670, 468);
            this.Controls.Add(formatLabel);
            this.Controls.Add(outlookVersionComboBox);
            this.Controls.Add(outputFormatComboBox);
            this.Controls.Add(helpPictureBox);
            this.Controls.Add(removeAllButton);
            this.Controls.Add(buyPictureBox);
            this.Controls.Add(stopButton);
            this.Controls.Add(stopPictureBox);
            this.Controls.Add(addFilesPictureBox);
            this.Controls.Add(addFolderButton);
            this.Controls.Add(upgradePictureBox);
            this.Controls.Add(convertPictureBox);
            this.Controls.Add(fileGrid);
            this.Controls.Add(outputPathTextBox);
            this.Controls.Add(descriptionLabel);
            this.Controls.Add(fileNameLabel);
            this.Controls.Add(optionsGroup);
            this.Controls.Add(overallProgressBar);
            this.Controls.Add(infoLabel);
            this.Controls.Add(progressBar);
            this.Controls.Add(sourceFolderTextBox);
            this.Controls.Add(countLabel);
            this.Controls.Add(statusLabel);
            this.Controls.Add(browseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mbox2Pst";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)fileGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)convertPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)upgradePictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)addFilesPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)stopPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)buyPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)helpPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
