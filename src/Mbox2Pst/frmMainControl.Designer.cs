namespace Mbox2Pst {
    using System;

    /// <summary>
    /// El formulario frmMainControl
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
            logoPictureBox = new System.Windows.Forms.PictureBox();
            upgradePictureBox = new System.Windows.Forms.PictureBox();
            addFilesButton = new System.Windows.Forms.Button();
            actionButton = new System.Windows.Forms.Button();
            bannerPictureBox = new System.Windows.Forms.PictureBox();
            iconPictureBox = new System.Windows.Forms.PictureBox();
            outputPathTextBox = new System.Windows.Forms.TextBox();
            buyPictureBox = new System.Windows.Forms.PictureBox();
            removeAllButton = new System.Windows.Forms.Button();
            helpPictureBox = new System.Windows.Forms.PictureBox();
            formatComboBox = new System.Windows.Forms.ComboBox();
            dateComboBox = new System.Windows.Forms.ComboBox();
            formatLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)fileGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upgradePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bannerPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox).BeginInit();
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
            logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            logoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            logoPictureBox.Location = new System.Drawing.Point(257, 168);
            logoPictureBox.Name = "OutlookPanel1";
            logoPictureBox.Size = new System.Drawing.Size(148, 34);
            logoPictureBox.TabIndex = 68;
            logoPictureBox.TabStop = false;
            logoPictureBox.Click += new System.EventHandler(this.LogoPictureBoxClick);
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
            addFilesButton.BackColor = System.Drawing.Color.White;
            addFilesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            addFilesButton.Enabled = false;
            addFilesButton.FlatAppearance.BorderSize = 0;
            addFilesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            addFilesButton.ForeColor = System.Drawing.Color.White;
            addFilesButton.Location = new System.Drawing.Point(157, 409);
            addFilesButton.Margin = new System.Windows.Forms.Padding(4);
            addFilesButton.Name = "button1";
            addFilesButton.Size = new System.Drawing.Size(193, 47);
            addFilesButton.TabIndex = 78;
            addFilesButton.UseVisualStyleBackColor = false;
            addFilesButton.Click += new System.EventHandler(this.AddFilesButtonClick);
            // 
            // button2
            // 
            actionButton.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            actionButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            actionButton.FlatAppearance.BorderSize = 0;
            actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            actionButton.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            actionButton.ForeColor = System.Drawing.Color.White;
            actionButton.Location = new System.Drawing.Point(520, 345);
            actionButton.Name = "button2";
            actionButton.Size = new System.Drawing.Size(121, 36);
            actionButton.TabIndex = 85;
            actionButton.Text = "Stop";
            actionButton.UseVisualStyleBackColor = false;
            actionButton.Visible = false;
            actionButton.Click += new System.EventHandler(this.ActionButtonClick);
            // 
            // OutlookPanel2
            // 
            bannerPictureBox.BackColor = System.Drawing.Color.Transparent;
            bannerPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            bannerPictureBox.Location = new System.Drawing.Point(84, 168);
            bannerPictureBox.Name = "OutlookPanel2";
            bannerPictureBox.Size = new System.Drawing.Size(133, 34);
            bannerPictureBox.TabIndex = 88;
            bannerPictureBox.TabStop = false;
            bannerPictureBox.Click += new System.EventHandler(this.BannerPictureBoxClick);
            // 
            // StopProcess
            // 
            iconPictureBox.BackColor = System.Drawing.Color.Transparent;
            iconPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            iconPictureBox.Location = new System.Drawing.Point(521, 345);
            iconPictureBox.Name = "StopProcess";
            iconPictureBox.Size = new System.Drawing.Size(118, 36);
            iconPictureBox.TabIndex = 89;
            iconPictureBox.TabStop = false;
            iconPictureBox.Click += new System.EventHandler(this.IconPictureBoxClick);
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
            removeAllButton.Click += new System.EventHandler(this.OnFormShown);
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
            formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            formatComboBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            formatComboBox.FormattingEnabled = true;
            formatComboBox.Items.AddRange(new object[] {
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
            formatComboBox.Location = new System.Drawing.Point(253, 230);
            formatComboBox.Name = "comboBox1";
            formatComboBox.Size = new System.Drawing.Size(118, 24);
            formatComboBox.TabIndex = 95;
            formatComboBox.SelectedIndexChanged += new System.EventHandler(this.FormatComboBoxChanged);
            // 
            // comboBox2
            // 
            dateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dateComboBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dateComboBox.FormattingEnabled = true;
            dateComboBox.Items.AddRange(new object[] {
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
            dateComboBox.Location = new System.Drawing.Point(253, 280);
            dateComboBox.Name = "comboBox2";
            dateComboBox.Size = new System.Drawing.Size(398, 24);
            dateComboBox.TabIndex = 94;
            dateComboBox.SelectedIndexChanged += new System.EventHandler(this.SplitComboBoxChanged);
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
            this.Controls.Add(formatComboBox);
            this.Controls.Add(dateComboBox);
            this.Controls.Add(helpPictureBox);
            this.Controls.Add(removeAllButton);
            this.Controls.Add(buyPictureBox);
            this.Controls.Add(actionButton);
            this.Controls.Add(iconPictureBox);
            this.Controls.Add(bannerPictureBox);
            this.Controls.Add(addFilesButton);
            this.Controls.Add(upgradePictureBox);
            this.Controls.Add(logoPictureBox);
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
            ((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)upgradePictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)bannerPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)buyPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)helpPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
