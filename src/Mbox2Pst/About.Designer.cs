using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Mbox2Pst
{
	public class About : Form
	{
		private IContainer components;

		private Label label3;

		private Label label4;

		private LinkLabel linkLabel2;

		private Label label6;

		private Button button1;

		private Button button2;

		private Label label7;

		private LinkLabel linkLabel4;

		private Label label8;

		private Panel panel1;

		public About()
		{
			InitializeComponent();
		}

		private void About_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void About_Load(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch
			{
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo("http://www.vendor.example/"));
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo("www.converter-support.example"));
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo("http://www.vendor.example/"));
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(About));
			label3 = new Label();
			label4 = new Label();
			linkLabel2 = new LinkLabel();
			label6 = new Label();
			button1 = new Button();
			button2 = new Button();
			panel1 = new Panel();
			label7 = new Label();
			linkLabel4 = new LinkLabel();
			label8 = new Label();
			panel1.SuspendLayout();
			SuspendLayout();
			label3.AutoSize = true;
			label3.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			label3.ForeColor = Color.DarkOrange;
			label3.Location = new Point(32, 10);
			label3.Name = "label3";
			label3.Size = new Size(281, 18);
			label3.TabIndex = 3;
			label3.Text = "PELVOVIA EML TO PST CONVERTER";
			label4.AutoSize = true;
			label4.Font = new Font("Arial", 8f, FontStyle.Bold);
			label4.Location = new Point(141, 41);
			label4.Name = "label4";
			label4.Size = new Size(35, 13);
			label4.TabIndex = 7;
			label4.Text = "1.0.0.0";
			linkLabel2.AutoSize = true;
			linkLabel2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			linkLabel2.Location = new Point(92, 86);
			linkLabel2.Name = "linkLabel2";
			linkLabel2.Size = new Size(156, 14);
			linkLabel2.TabIndex = 6;
			linkLabel2.TabStop = true;
			linkLabel2.Text = "www.converter-support.example";
			linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
			label6.AutoSize = true;
			label6.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			label6.Location = new Point(6, 63);
			label6.Name = "label6";
			label6.Size = new Size(314, 14);
			label6.TabIndex = 8;
			label6.Text = "Export multiple EMLs and MSG to PST in a single go.";
			button1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			button1.Location = new Point(149, 166);
			button1.Name = "button1";
			button1.Size = new Size(84, 27);
			button1.TabIndex = 9;
			button1.Text = "OK";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			button2.Location = new Point(199, 297);
			button2.Name = "button2";
			button2.Size = new Size(75, 23);
			button2.TabIndex = 10;
			button2.Text = "button2";
			button2.UseVisualStyleBackColor = true;
			button2.Visible = false;
			button2.Click += new EventHandler(button2_Click);
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(label7);
			panel1.Controls.Add(linkLabel4);
			panel1.Controls.Add(label8);
			panel1.Controls.Add(linkLabel2);
			panel1.Controls.Add(label6);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(label3);
			panel1.ForeColor = SystemColors.ControlText;
			panel1.Location = new Point(18, 24);
			panel1.Name = "panel1";
			panel1.Size = new Size(347, 131);
			panel1.TabIndex = 12;
			panel1.Paint += new PaintEventHandler(panel1_Paint);
			label7.AutoSize = true;
			label7.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			label7.Location = new Point(15, 102);
			label7.Name = "label7";
			label7.Size = new Size(70, 13);
			label7.TabIndex = 13;
			label7.Text = "Developed by";
			linkLabel4.AutoSize = true;
			linkLabel4.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			linkLabel4.Location = new Point(92, 101);
			linkLabel4.Name = "linkLabel4";
			linkLabel4.Size = new Size(139, 14);
			linkLabel4.TabIndex = 12;
			linkLabel4.TabStop = true;
			linkLabel4.Text = "http://www.vendorhome.example";
			linkLabel4.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel4_LinkClicked);
			label8.AutoSize = true;
			label8.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			label8.Location = new Point(15, 87);
			label8.Name = "label8";
			label8.Size = new Size(71, 13);
			label8.TabIndex = 9;
			label8.Text = "Support For :";
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			BackgroundImageLayout = ImageLayout.None;
			ClientSize = new Size(382, 196);
			Controls.Add(panel1);
			Controls.Add(button2);
			Controls.Add(button1);
			FormBorderStyle = FormBorderStyle.Fixed3D;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "About";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "About";
			FormClosing += new FormClosingEventHandler(About_FormClosing);
			Load += new EventHandler(About_Load);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
