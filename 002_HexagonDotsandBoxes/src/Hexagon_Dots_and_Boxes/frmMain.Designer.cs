namespace Hexagon_Dots_and_Boxes
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblscr0;
        private System.Windows.Forms.Label lblscr1;
        private System.Windows.Forms.Label lbl0scr;
        private System.Windows.Forms.Label lbl1scr;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Button btnNewGame;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label lblct;
        private System.Windows.Forms.Label lblctp;
        private System.Windows.Forms.Button btnOpt;
        private System.Windows.Forms.Label lbl2scr;
        private System.Windows.Forms.Label lblscr2;
        private System.Windows.Forms.Label lbl3scr;
        private System.Windows.Forms.Label lbl5scr;
        private System.Windows.Forms.Label lbl4scr;
        private System.Windows.Forms.Label lblscr3;
        private System.Windows.Forms.Label lblscr4;
        private System.Windows.Forms.Label lblscr5;
        private hgBoard GameBoard;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblscr0 = new System.Windows.Forms.Label();
            this.lblscr1 = new System.Windows.Forms.Label();
            this.lbl0scr = new System.Windows.Forms.Label();
            this.lbl1scr = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.btnNewGame = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.lblct = new System.Windows.Forms.Label();
            this.lblctp = new System.Windows.Forms.Label();
            this.btnOpt = new System.Windows.Forms.Button();
            this.lbl2scr = new System.Windows.Forms.Label();
            this.lblscr2 = new System.Windows.Forms.Label();
            this.lbl3scr = new System.Windows.Forms.Label();
            this.lbl5scr = new System.Windows.Forms.Label();
            this.lbl4scr = new System.Windows.Forms.Label();
            this.lblscr3 = new System.Windows.Forms.Label();
            this.lblscr4 = new System.Windows.Forms.Label();
            this.lblscr5 = new System.Windows.Forms.Label();
            this.GameBoard = new hgBoard();
            this.SuspendLayout();
            // 
            // lblscr0
            // 
            this.lblscr0.ForeColor = System.Drawing.Color.Blue;
            this.lblscr0.Location = new System.Drawing.Point(57, 147);
            this.lblscr0.Name = "lblscr0";
            this.lblscr0.Size = new System.Drawing.Size(40, 16);
            this.lblscr0.TabIndex = 19;
            this.lblscr0.Text = "0";
            // 
            // lblscr1
            // 
            this.lblscr1.ForeColor = System.Drawing.Color.Red;
            this.lblscr1.Location = new System.Drawing.Point(57, 163);
            this.lblscr1.Name = "lblscr1";
            this.lblscr1.Size = new System.Drawing.Size(40, 16);
            this.lblscr1.TabIndex = 18;
            this.lblscr1.Text = "0";
            // 
            // lbl0scr
            // 
            this.lbl0scr.ForeColor = System.Drawing.Color.Blue;
            this.lbl0scr.Location = new System.Drawing.Point(11, 147);
            this.lbl0scr.Name = "lbl0scr";
            this.lbl0scr.Size = new System.Drawing.Size(32, 16);
            this.lbl0scr.TabIndex = 17;
            this.lbl0scr.Text = "Blue:";
            // 
            // lbl1scr
            // 
            this.lbl1scr.ForeColor = System.Drawing.Color.Red;
            this.lbl1scr.Location = new System.Drawing.Point(11, 163);
            this.lbl1scr.Name = "lbl1scr";
            this.lbl1scr.Size = new System.Drawing.Size(32, 16);
            this.lbl1scr.TabIndex = 16;
            this.lbl1scr.Text = "Red:";
            // 
            // lblScore
            // 
            this.lblScore.ForeColor = System.Drawing.Color.Black;
            this.lblScore.Location = new System.Drawing.Point(11, 131);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(40, 16);
            this.lblScore.TabIndex = 15;
            this.lblScore.Text = "Score";
            // 
            // btnNewGame
            // 
            this.btnNewGame.BackColor = System.Drawing.SystemColors.Control;
            this.btnNewGame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNewGame.Location = new System.Drawing.Point(12, 9);
            this.btnNewGame.Name = "btnNewGame";
            this.btnNewGame.Size = new System.Drawing.Size(70, 24);
            this.btnNewGame.TabIndex = 20;
            this.btnNewGame.Text = "New Game";
            this.btnNewGame.UseVisualStyleBackColor = false;
            this.btnNewGame.Click += new System.EventHandler(this.btnNewGame_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAbout.Location = new System.Drawing.Point(12, 69);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(70, 24);
            this.btnAbout.TabIndex = 21;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // lblct
            // 
            this.lblct.AutoSize = true;
            this.lblct.Location = new System.Drawing.Point(11, 96);
            this.lblct.Name = "lblct";
            this.lblct.Size = new System.Drawing.Size(65, 13);
            this.lblct.TabIndex = 22;
            this.lblct.Text = "Current Turn:";
            // 
            // lblctp
            // 
            this.lblctp.AutoSize = true;
            this.lblctp.Location = new System.Drawing.Point(11, 109);
            this.lblctp.Name = "lblctp";
            this.lblctp.Size = new System.Drawing.Size(82, 13);
            this.lblctp.TabIndex = 23;
            this.lblctp.Text = "Click New Game";
            // 
            // btnOpt
            // 
            this.btnOpt.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpt.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOpt.Location = new System.Drawing.Point(12, 39);
            this.btnOpt.Name = "btnOpt";
            this.btnOpt.Size = new System.Drawing.Size(70, 24);
            this.btnOpt.TabIndex = 24;
            this.btnOpt.Text = "Options";
            this.btnOpt.UseVisualStyleBackColor = false;
            this.btnOpt.Click += new System.EventHandler(this.btnOpt_Click);
            // 
            // lbl2scr
            // 
            this.lbl2scr.ForeColor = System.Drawing.Color.Green;
            this.lbl2scr.Location = new System.Drawing.Point(11, 179);
            this.lbl2scr.Name = "lbl2scr";
            this.lbl2scr.Size = new System.Drawing.Size(32, 16);
            this.lbl2scr.TabIndex = 25;
            this.lbl2scr.Text = "Green:";
            // 
            // lblscr2
            // 
            this.lblscr2.ForeColor = System.Drawing.Color.Green;
            this.lblscr2.Location = new System.Drawing.Point(57, 179);
            this.lblscr2.Name = "lblscr2";
            this.lblscr2.Size = new System.Drawing.Size(40, 16);
            this.lblscr2.TabIndex = 26;
            this.lblscr2.Text = "0";
            // 
            // lbl3scr
            // 
            this.lbl3scr.ForeColor = System.Drawing.Color.Purple;
            this.lbl3scr.Location = new System.Drawing.Point(11, 195);
            this.lbl3scr.Name = "lbl3scr";
            this.lbl3scr.Size = new System.Drawing.Size(40, 16);
            this.lbl3scr.TabIndex = 27;
            this.lbl3scr.Text = "Purple:";
            // 
            // lbl5scr
            // 
            this.lbl5scr.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbl5scr.Location = new System.Drawing.Point(11, 227);
            this.lbl5scr.Name = "lbl5scr";
            this.lbl5scr.Size = new System.Drawing.Size(40, 16);
            this.lbl5scr.TabIndex = 28;
            this.lbl5scr.Text = "Orange:";
            // 
            // lbl4scr
            // 
            this.lbl4scr.ForeColor = System.Drawing.Color.Gold;
            this.lbl4scr.Location = new System.Drawing.Point(11, 211);
            this.lbl4scr.Name = "lbl4scr";
            this.lbl4scr.Size = new System.Drawing.Size(32, 16);
            this.lbl4scr.TabIndex = 29;
            this.lbl4scr.Text = "Gold:";
            // 
            // lblscr3
            // 
            this.lblscr3.ForeColor = System.Drawing.Color.Purple;
            this.lblscr3.Location = new System.Drawing.Point(57, 195);
            this.lblscr3.Name = "lblscr3";
            this.lblscr3.Size = new System.Drawing.Size(40, 16);
            this.lblscr3.TabIndex = 30;
            this.lblscr3.Text = "0";
            // 
            // lblscr4
            // 
            this.lblscr4.ForeColor = System.Drawing.Color.Gold;
            this.lblscr4.Location = new System.Drawing.Point(57, 211);
            this.lblscr4.Name = "lblscr4";
            this.lblscr4.Size = new System.Drawing.Size(40, 16);
            this.lblscr4.TabIndex = 31;
            this.lblscr4.Text = "0";
            // 
            // lblscr5
            // 
            this.lblscr5.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblscr5.Location = new System.Drawing.Point(57, 227);
            this.lblscr5.Name = "lblscr5";
            this.lblscr5.Size = new System.Drawing.Size(40, 16);
            this.lblscr5.TabIndex = 32;
            this.lblscr5.Text = "0";
            // 
            // GameBoard
            // 
            this.GameBoard.BackColor = System.Drawing.Color.White;
            this.GameBoard.bHeight = 4;
            this.GameBoard.bWidth = 4;
            this.GameBoard.hgR = 40F;
            this.GameBoard.LineWidth = 2;
            this.GameBoard.Location = new System.Drawing.Point(96, 9);
            this.GameBoard.Margin = new System.Windows.Forms.Padding(0);
            this.GameBoard.Name = "GameBoard";
            this.GameBoard.pointR = 3;
            this.GameBoard.Size = new System.Drawing.Size(508, 463);
            this.GameBoard.TabIndex = 0;
            this.GameBoard.hgShadow += new hgBoard.hgShadowDelegate(this.GameBoard_hgShadow);
            this.GameBoard.hgClicked += new hgBoard.hgClickedDelegate(this.GameBoard_hgClicked);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(728, 525);
            this.Controls.Add(this.lblscr5);
            this.Controls.Add(this.lblscr4);
            this.Controls.Add(this.lblscr3);
            this.Controls.Add(this.lbl4scr);
            this.Controls.Add(this.lbl5scr);
            this.Controls.Add(this.lbl3scr);
            this.Controls.Add(this.lblscr2);
            this.Controls.Add(this.lbl2scr);
            this.Controls.Add(this.btnOpt);
            this.Controls.Add(this.lblctp);
            this.Controls.Add(this.lblct);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnNewGame);
            this.Controls.Add(this.lblscr0);
            this.Controls.Add(this.lblscr1);
            this.Controls.Add(this.lbl0scr);
            this.Controls.Add(this.lbl1scr);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.GameBoard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(345, 280);
            this.Name = "frmMain";
            this.Text = "Hexagon Dots and Boxes";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
