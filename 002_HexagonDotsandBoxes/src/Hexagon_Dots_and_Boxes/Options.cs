/*
 * An options dialog that edits a shared cPropertyBag in place. Load copies the board sizes and
 * each player's type into the controls, and Ok writes them back. Defaults resets only the five
 * board values, and Cancel skips the write-back. Each of six players has a radio triple whose
 * column index (0 Human, 1 Cpu, 2 Ex. Bot) is stored as that player's type. An Ex. Bot dll path is
 * stored the moment it is picked, even if the dialog is later cancelled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hexagon_Dots_and_Boxes {
	public class FrmOpt : System.Windows.Forms.Form {
		private System.Windows.Forms.NumericUpDown nudsr;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nuddx;
		private System.Windows.Forms.NumericUpDown nuddy;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown nuddr;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDefaults;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.NumericUpDown nudlw;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton rb0h;
		private System.Windows.Forms.RadioButton rb0c;
		private System.Windows.Forms.RadioButton rb1h;
		private System.Windows.Forms.RadioButton rb1c;
		private System.Windows.Forms.GroupBox gbp0;
		private System.Windows.Forms.GroupBox gbp1;
		private System.Windows.Forms.NumericUpDown nudnp;
		private System.Windows.Forms.GroupBox gbBoardSetting;
		private System.Windows.Forms.GroupBox gbPlayerSetting;
		private System.Windows.Forms.GroupBox gbp5;
		private System.Windows.Forms.RadioButton rb5h;
		private System.Windows.Forms.RadioButton rb5c;
		private System.Windows.Forms.GroupBox gbp4;
		private System.Windows.Forms.RadioButton rb4h;
		private System.Windows.Forms.RadioButton rb4c;
		private System.Windows.Forms.GroupBox gbp3;
		private System.Windows.Forms.RadioButton rb3h;
		private System.Windows.Forms.RadioButton rb3c;
		private System.Windows.Forms.GroupBox gbp2;
		private System.Windows.Forms.RadioButton rb2h;
		private System.Windows.Forms.RadioButton rb2c;
		private System.Windows.Forms.RadioButton rb0b;
		private System.Windows.Forms.RadioButton rb1b;
		private System.Windows.Forms.RadioButton rb5b;
		private System.Windows.Forms.RadioButton rb4b;
		private System.Windows.Forms.RadioButton rb3b;
		private System.Windows.Forms.RadioButton rb2b;
		private System.Windows.Forms.OpenFileDialog ofdeb;

		/// <summary>
		/// Held by reference and changed directly, so the caller reads the results from its own bag
		/// after the dialog closes.
		/// </summary>
		public cPropertyBag Configs;
		/// <summary>
		/// Rows are player indexes and columns are type codes. It is built in Load, so SetPlayerRB
		/// and GetPlayers work only after the form has loaded.
		/// </summary>
		private System.Windows.Forms.RadioButton[,] pRB;
		public FrmOpt(cPropertyBag c) {
			Configs=c;
			// Required for Windows Form Designer support
			InitializeComponent();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.nudsr = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.nuddx = new System.Windows.Forms.NumericUpDown();
			this.nuddy = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.nuddr = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.nudlw = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDefaults = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.rb0h = new System.Windows.Forms.RadioButton();
			this.rb0c = new System.Windows.Forms.RadioButton();
			this.rb1h = new System.Windows.Forms.RadioButton();
			this.rb1c = new System.Windows.Forms.RadioButton();
			this.gbp0 = new System.Windows.Forms.GroupBox();
			this.rb0b = new System.Windows.Forms.RadioButton();
			this.gbp1 = new System.Windows.Forms.GroupBox();
			this.rb1b = new System.Windows.Forms.RadioButton();
			this.nudnp = new System.Windows.Forms.NumericUpDown();
			this.gbBoardSetting = new System.Windows.Forms.GroupBox();
			this.gbPlayerSetting = new System.Windows.Forms.GroupBox();
			this.gbp5 = new System.Windows.Forms.GroupBox();
			this.rb5b = new System.Windows.Forms.RadioButton();
			this.rb5h = new System.Windows.Forms.RadioButton();
			this.rb5c = new System.Windows.Forms.RadioButton();
			this.gbp4 = new System.Windows.Forms.GroupBox();
			this.rb4b = new System.Windows.Forms.RadioButton();
			this.rb4h = new System.Windows.Forms.RadioButton();
			this.rb4c = new System.Windows.Forms.RadioButton();
			this.gbp3 = new System.Windows.Forms.GroupBox();
			this.rb3b = new System.Windows.Forms.RadioButton();
			this.rb3h = new System.Windows.Forms.RadioButton();
			this.rb3c = new System.Windows.Forms.RadioButton();
			this.gbp2 = new System.Windows.Forms.GroupBox();
			this.rb2b = new System.Windows.Forms.RadioButton();
			this.rb2h = new System.Windows.Forms.RadioButton();
			this.rb2c = new System.Windows.Forms.RadioButton();
			this.ofdeb = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.nudsr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuddx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuddy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuddr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudlw)).BeginInit();
			this.gbp0.SuspendLayout();
			this.gbp1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudnp)).BeginInit();
			this.gbBoardSetting.SuspendLayout();
			this.gbPlayerSetting.SuspendLayout();
			this.gbp5.SuspendLayout();
			this.gbp4.SuspendLayout();
			this.gbp3.SuspendLayout();
			this.gbp2.SuspendLayout();
			this.SuspendLayout();
			// 
			// nudsr
			// 
			this.nudsr.Location = new System.Drawing.Point(162, 12);
			this.nudsr.Minimum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudsr.Name = "nudsr";
			this.nudsr.Size = new System.Drawing.Size(48, 20);
			this.nudsr.TabIndex = 1;
			this.nudsr.Value = new System.Decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Space Between Dots in Pixel";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(79, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "Game Board:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(115, 115);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Height";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(115, 93);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 16);
			this.label6.TabIndex = 6;
			this.label6.Text = "Width";
			// 
			// nuddx
			// 
			this.nuddx.Location = new System.Drawing.Point(162, 89);
			this.nuddx.Minimum = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nuddx.Name = "nuddx";
			this.nuddx.Size = new System.Drawing.Size(48, 20);
			this.nuddx.TabIndex = 7;
			this.nuddx.Value = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// nuddy
			// 
			this.nuddy.Location = new System.Drawing.Point(162, 115);
			this.nuddy.Minimum = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nuddy.Name = "nuddy";
			this.nuddy.Size = new System.Drawing.Size(48, 20);
			this.nuddy.TabIndex = 9;
			this.nuddy.Value = new System.Decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(5, 67);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 16);
			this.label7.TabIndex = 10;
			this.label7.Text = "Dots Radius in Pixel";
			// 
			// nuddr
			// 
			this.nuddr.Location = new System.Drawing.Point(162, 63);
			this.nuddr.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nuddr.Minimum = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nuddr.Name = "nuddr";
			this.nuddr.Size = new System.Drawing.Size(48, 20);
			this.nuddr.TabIndex = 11;
			this.nuddr.Value = new System.Decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 41);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(136, 16);
			this.label8.TabIndex = 12;
			this.label8.Text = "Line Width in Pixel";
			// 
			// nudlw
			// 
			this.nudlw.Location = new System.Drawing.Point(162, 37);
			this.nudlw.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudlw.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudlw.Name = "nudlw";
			this.nudlw.Size = new System.Drawing.Size(48, 20);
			this.nudlw.TabIndex = 13;
			this.nudlw.Value = new System.Decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(26, 356);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 24);
			this.btnOk.TabIndex = 14;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(98, 356);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			// 
			// btnDefaults
			// 
			this.btnDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDefaults.Location = new System.Drawing.Point(170, 356);
			this.btnDefaults.Name = "btnDefaults";
			this.btnDefaults.Size = new System.Drawing.Size(64, 24);
			this.btnDefaults.TabIndex = 16;
			this.btnDefaults.Text = "Defaults";
			this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(15, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(95, 16);
			this.label9.TabIndex = 17;
			this.label9.Text = "Number of Players";
			// 
			// rb0h
			// 
			this.rb0h.Checked = true;
			this.rb0h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb0h.Location = new System.Drawing.Point(8, 16);
			this.rb0h.Name = "rb0h";
			this.rb0h.Size = new System.Drawing.Size(56, 16);
			this.rb0h.TabIndex = 19;
			this.rb0h.Text = "Human";
			// 
			// rb0c
			// 
			this.rb0c.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb0c.Location = new System.Drawing.Point(8, 32);
			this.rb0c.Name = "rb0c";
			this.rb0c.Size = new System.Drawing.Size(40, 16);
			this.rb0c.TabIndex = 20;
			this.rb0c.Text = "Cpu";
			// 
			// rb1h
			// 
			this.rb1h.Checked = true;
			this.rb1h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb1h.Location = new System.Drawing.Point(8, 16);
			this.rb1h.Name = "rb1h";
			this.rb1h.Size = new System.Drawing.Size(56, 16);
			this.rb1h.TabIndex = 22;
			this.rb1h.Text = "Human";
			// 
			// rb1c
			// 
			this.rb1c.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb1c.Location = new System.Drawing.Point(8, 32);
			this.rb1c.Name = "rb1c";
			this.rb1c.Size = new System.Drawing.Size(48, 16);
			this.rb1c.TabIndex = 23;
			this.rb1c.TabStop = false;
			this.rb1c.Text = "Cpu";
			// 
			// gbp0
			// 
			this.gbp0.Controls.Add(this.rb0b);
			this.gbp0.Controls.Add(this.rb0h);
			this.gbp0.Controls.Add(this.rb0c);
			this.gbp0.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbp0.Location = new System.Drawing.Point(6, 35);
			this.gbp0.Name = "gbp0";
			this.gbp0.Size = new System.Drawing.Size(72, 72);
			this.gbp0.TabIndex = 24;
			this.gbp0.TabStop = false;
			this.gbp0.Text = "Blue";
			// 
			// rb0b
			// 
			this.rb0b.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb0b.Location = new System.Drawing.Point(8, 48);
			this.rb0b.Name = "rb0b";
			this.rb0b.Size = new System.Drawing.Size(56, 16);
			this.rb0b.TabIndex = 21;
			this.rb0b.Tag = ((object)(0));
			this.rb0b.Text = "Ex. Bot";
			this.rb0b.Click += new System.EventHandler(this.ExBot_Click);
			// 
			// gbp1
			// 
			this.gbp1.Controls.Add(this.rb1b);
			this.gbp1.Controls.Add(this.rb1h);
			this.gbp1.Controls.Add(this.rb1c);
			this.gbp1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbp1.Location = new System.Drawing.Point(84, 35);
			this.gbp1.Name = "gbp1";
			this.gbp1.Size = new System.Drawing.Size(72, 72);
			this.gbp1.TabIndex = 25;
			this.gbp1.TabStop = false;
			this.gbp1.Text = "Red";
			// 
			// rb1b
			// 
			this.rb1b.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb1b.Location = new System.Drawing.Point(8, 48);
			this.rb1b.Name = "rb1b";
			this.rb1b.Size = new System.Drawing.Size(56, 16);
			this.rb1b.TabIndex = 24;
			this.rb1b.Tag = ((object)(1));
			this.rb1b.Text = "Ex. Bot";
			this.rb1b.Click += new System.EventHandler(this.ExBot_Click);
			// 
			// nudnp
			// 
			this.nudnp.Location = new System.Drawing.Point(116, 12);
			this.nudnp.Maximum = new System.Decimal(new int[] {
            6,
            0,
            0,
            0});
			this.nudnp.Minimum = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudnp.Name = "nudnp";
			this.nudnp.Size = new System.Drawing.Size(48, 20);
			this.nudnp.TabIndex = 26;
			this.nudnp.Value = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// gbBoardSetting
			// 
			this.gbBoardSetting.Controls.Add(this.nudsr);
			this.gbBoardSetting.Controls.Add(this.label3);
			this.gbBoardSetting.Controls.Add(this.nuddy);
			this.gbBoardSetting.Controls.Add(this.nuddx);
			this.gbBoardSetting.Controls.Add(this.label6);
			this.gbBoardSetting.Controls.Add(this.label5);
			this.gbBoardSetting.Controls.Add(this.label7);
			this.gbBoardSetting.Controls.Add(this.nudlw);
			this.gbBoardSetting.Controls.Add(this.nuddr);
			this.gbBoardSetting.Controls.Add(this.label8);
			this.gbBoardSetting.Controls.Add(this.label4);
			this.gbBoardSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBoardSetting.Location = new System.Drawing.Point(12, 208);
			this.gbBoardSetting.Name = "gbBoardSetting";
			this.gbBoardSetting.Size = new System.Drawing.Size(240, 142);
			this.gbBoardSetting.TabIndex = 27;
			this.gbBoardSetting.TabStop = false;
			this.gbBoardSetting.Text = "Board Settings";
			// 
			// gbPlayerSetting
			// 
			this.gbPlayerSetting.Controls.Add(this.gbp5);
			this.gbPlayerSetting.Controls.Add(this.gbp4);
			this.gbPlayerSetting.Controls.Add(this.gbp3);
			this.gbPlayerSetting.Controls.Add(this.gbp2);
			this.gbPlayerSetting.Controls.Add(this.label9);
			this.gbPlayerSetting.Controls.Add(this.nudnp);
			this.gbPlayerSetting.Controls.Add(this.gbp1);
			this.gbPlayerSetting.Controls.Add(this.gbp0);
			this.gbPlayerSetting.Location = new System.Drawing.Point(12, 10);
			this.gbPlayerSetting.Name = "gbPlayerSetting";
			this.gbPlayerSetting.Size = new System.Drawing.Size(240, 192);
			this.gbPlayerSetting.TabIndex = 28;
			this.gbPlayerSetting.TabStop = false;
			this.gbPlayerSetting.Text = "Players Settings";
			// 
			// gbp5
			// 
			this.gbp5.Controls.Add(this.rb5b);
			this.gbp5.Controls.Add(this.rb5h);
			this.gbp5.Controls.Add(this.rb5c);
			this.gbp5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbp5.Location = new System.Drawing.Point(162, 113);
			this.gbp5.Name = "gbp5";
			this.gbp5.Size = new System.Drawing.Size(72, 72);
			this.gbp5.TabIndex = 30;
			this.gbp5.TabStop = false;
			this.gbp5.Text = "Orange";
			// 
			// rb5b
			// 
			this.rb5b.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb5b.Location = new System.Drawing.Point(8, 48);
			this.rb5b.Name = "rb5b";
			this.rb5b.Size = new System.Drawing.Size(56, 16);
			this.rb5b.TabIndex = 24;
			this.rb5b.Tag = ((object)(5));
			this.rb5b.Text = "Ex. Bot";
			this.rb5b.Click += new System.EventHandler(this.ExBot_Click);
			// 
			// rb5h
			// 
			this.rb5h.Checked = true;
			this.rb5h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb5h.Location = new System.Drawing.Point(8, 16);
			this.rb5h.Name = "rb5h";
			this.rb5h.Size = new System.Drawing.Size(56, 16);
			this.rb5h.TabIndex = 22;
			this.rb5h.Text = "Human";
			// 
			// rb5c
			// 
			this.rb5c.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb5c.Location = new System.Drawing.Point(8, 32);
			this.rb5c.Name = "rb5c";
			this.rb5c.Size = new System.Drawing.Size(48, 16);
			this.rb5c.TabIndex = 23;
			this.rb5c.TabStop = false;
			this.rb5c.Text = "Cpu";
			// 
			// gbp4
			// 
			this.gbp4.Controls.Add(this.rb4b);
			this.gbp4.Controls.Add(this.rb4h);
			this.gbp4.Controls.Add(this.rb4c);
			this.gbp4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbp4.Location = new System.Drawing.Point(84, 113);
			this.gbp4.Name = "gbp4";
			this.gbp4.Size = new System.Drawing.Size(72, 72);
			this.gbp4.TabIndex = 29;
			this.gbp4.TabStop = false;
			this.gbp4.Text = "Gold";
			// 
			// rb4b
			// 
			this.rb4b.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb4b.Location = new System.Drawing.Point(8, 48);
			this.rb4b.Name = "rb4b";
			this.rb4b.Size = new System.Drawing.Size(56, 16);
			this.rb4b.TabIndex = 24;
			this.rb4b.Tag = ((object)(4));
			this.rb4b.Text = "Ex. Bot";
			this.rb4b.Click += new System.EventHandler(this.ExBot_Click);
			// 
			// rb4h
			// 
			this.rb4h.Checked = true;
			this.rb4h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb4h.Location = new System.Drawing.Point(8, 16);
			this.rb4h.Name = "rb4h";
			this.rb4h.Size = new System.Drawing.Size(56, 16);
			this.rb4h.TabIndex = 22;
			this.rb4h.Text = "Human";
			// 
			// rb4c
			// 
			this.rb4c.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb4c.Location = new System.Drawing.Point(8, 32);
			this.rb4c.Name = "rb4c";
			this.rb4c.Size = new System.Drawing.Size(48, 16);
			this.rb4c.TabIndex = 23;
			this.rb4c.TabStop = false;
			this.rb4c.Text = "Cpu";
			// 
			// gbp3
			// 
			this.gbp3.Controls.Add(this.rb3b);
			this.gbp3.Controls.Add(this.rb3h);
			this.gbp3.Controls.Add(this.rb3c);
			this.gbp3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbp3.Location = new System.Drawing.Point(6, 113);
			this.gbp3.Name = "gbp3";
			this.gbp3.Size = new System.Drawing.Size(72, 72);
			this.gbp3.TabIndex = 28;
			this.gbp3.TabStop = false;
			this.gbp3.Text = "Purple";
			// 
			// rb3b
			// 
			this.rb3b.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb3b.Location = new System.Drawing.Point(8, 48);
			this.rb3b.Name = "rb3b";
			this.rb3b.Size = new System.Drawing.Size(56, 16);
			this.rb3b.TabIndex = 24;
			this.rb3b.Tag = ((object)(3));
			this.rb3b.Text = "Ex. Bot";
			this.rb3b.Click += new System.EventHandler(this.ExBot_Click);
			// 
			// rb3h
			// 
			this.rb3h.Checked = true;
			this.rb3h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb3h.Location = new System.Drawing.Point(8, 16);
			this.rb3h.Name = "rb3h";
			this.rb3h.Size = new System.Drawing.Size(56, 16);
			this.rb3h.TabIndex = 22;
			this.rb3h.Text = "Human";
			// 
			// rb3c
			// 
			this.rb3c.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb3c.Location = new System.Drawing.Point(8, 32);
			this.rb3c.Name = "rb3c";
			this.rb3c.Size = new System.Drawing.Size(48, 16);
			this.rb3c.TabIndex = 23;
			this.rb3c.TabStop = false;
			this.rb3c.Text = "Cpu";
			// 
			// gbp2
			// 
			this.gbp2.Controls.Add(this.rb2b);
			this.gbp2.Controls.Add(this.rb2h);
			this.gbp2.Controls.Add(this.rb2c);
			this.gbp2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbp2.Location = new System.Drawing.Point(162, 35);
			this.gbp2.Name = "gbp2";
			this.gbp2.Size = new System.Drawing.Size(72, 72);
			this.gbp2.TabIndex = 27;
			this.gbp2.TabStop = false;
			this.gbp2.Text = "Green";
			// 
			// rb2b
			// 
			this.rb2b.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb2b.Location = new System.Drawing.Point(8, 48);
			this.rb2b.Name = "rb2b";
			this.rb2b.Size = new System.Drawing.Size(56, 16);
			this.rb2b.TabIndex = 24;
			this.rb2b.Tag = ((object)(2));
			this.rb2b.Text = "Ex. Bot";
			this.rb2b.Click += new System.EventHandler(this.ExBot_Click);
			// 
			// rb2h
			// 
			this.rb2h.Checked = true;
			this.rb2h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb2h.Location = new System.Drawing.Point(8, 16);
			this.rb2h.Name = "rb2h";
			this.rb2h.Size = new System.Drawing.Size(56, 16);
			this.rb2h.TabIndex = 22;
			this.rb2h.Text = "Human";
			// 
			// rb2c
			// 
			this.rb2c.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb2c.Location = new System.Drawing.Point(8, 32);
			this.rb2c.Name = "rb2c";
			this.rb2c.Size = new System.Drawing.Size(48, 16);
			this.rb2c.TabIndex = 23;
			this.rb2c.TabStop = false;
			this.rb2c.Text = "Cpu";
			// 
			// ofdeb
			// 
			this.ofdeb.Filter = "Class Library files (*.dll)|*.dll";
			// 
			// FrmOpt
			// 
			this.AcceptButton = this.btnOk;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 386);
			this.Controls.Add(this.gbPlayerSetting);
			this.Controls.Add(this.gbBoardSetting);
			this.Controls.Add(this.btnDefaults);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOpt";
			this.ShowInTaskbar = false;
			this.Text = "Game Options";
			this.Load += new System.EventHandler(this.FrmOpt_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudsr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuddx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuddy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuddr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudlw)).EndInit();
			this.gbp0.ResumeLayout(false);
			this.gbp1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudnp)).EndInit();
			this.gbBoardSetting.ResumeLayout(false);
			this.gbPlayerSetting.ResumeLayout(false);
			this.gbp5.ResumeLayout(false);
			this.gbp4.ResumeLayout(false);
			this.gbp3.ResumeLayout(false);
			this.gbp2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Checks column t and clears the other two by wrapping around. For example, t=2 clears
		/// (2+1)%3=0 and (2+2)%3=1.
		/// </summary>
		private void SetPlayerRB(int pn,int t) {
			pRB[pn,t].Checked=true;
			pRB[pn,(t+1)%3].Checked=false;
			pRB[pn,(t+2)%3].Checked=false;
		}
		private void FrmOpt_Load(object sender, System.EventArgs e) {
			pRB=new System.Windows.Forms.RadioButton[6,3]{{rb0h,rb0c,rb0b},{rb1h,rb1c,rb1b},{rb2h,rb2c,rb2b},{rb3h,rb3c,rb3b},{rb4h,rb4c,rb4b},{rb5h,rb5c,rb5b}};
			// NumericUpDown throws if a stored value lies outside the control's Minimum/Maximum.
			// For example, a dot radius of 12 exceeds the maximum of 10.
			nudsr.Value=(decimal)Configs.hgR;
			nuddx.Value=Configs.BnW;
			nuddy.Value=Configs.BnH;
			nuddr.Value=Configs.BDotR;
			nudlw.Value=Configs.BLineW;
			nudnp.Value=Configs.nPlayers;
			int[] p=Configs.Players;
			// Only the first nPlayers rows are set, and the remaining rows keep the designer's
			// Human default.
			for(int i=0;i<Configs.nPlayers;i++) {
				SetPlayerRB(i,p[i]);
			}

		}


		/// <summary>
		/// Player count and player types are left as they are.
		/// </summary>
		private void btnDefaults_Click(object sender, System.EventArgs e) {
			nudsr.Value=40;
			nuddx.Value=5;
			nuddy.Value=4;
			nuddr.Value=3;
			nudlw.Value=2;

		}

		private void btnOk_Click(object sender, System.EventArgs e) {
			Configs.hgR=(float)nudsr.Value;
			Configs.BnW=(int)nuddx.Value;
			Configs.BnH=(int)nuddy.Value;
			Configs.BDotR=(int)nuddr.Value;
			Configs.BLineW=(int)nudlw.Value;
			Configs.nPlayers=(int)nudnp.Value;
			Configs.Players=GetPlayers();
		}
		/// <summary>
		/// The array has frmMain.MaxPlayers entries. Rows at or beyond the chosen player count stay
		/// 0, as does any row with no button checked.
		/// </summary>
		private int[] GetPlayers() {
			int[] p=new int[frmMain.MaxPlayers];
			for(int i=0;i<nudnp.Value;i++) {
				for(int j=0;j<3;j++) {
					if(pRB[i,j].Checked==true) {
						p[i]=j;
						break;
					}
				}
			}
			return p;
		}
		
		/// <summary>
		/// Tag holds the player index. If the file dialog is dismissed, the row reverts to the type
		/// already saved for that player.
		/// </summary>
		private void ExBot_Click(object sender, System.EventArgs e) {
			RadioButton rb=(RadioButton)sender;
			if(rb.Checked) {
				if(Configs.GetExBot((int)rb.Tag).Length>0) {
					ofdeb.FileName=Configs.GetExBot((int)rb.Tag);
				}
				else {
					ofdeb.FileName="";
				}
				if(ofdeb.ShowDialog()==System.Windows.Forms.DialogResult.OK) {
					Configs.SetExBot((int)rb.Tag,ofdeb.FileName);
				}
				else {
					SetPlayerRB((int)rb.Tag,Configs.GetPlayer((int)rb.Tag));
				}
			}
		}


	}
}
