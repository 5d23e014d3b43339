namespace AsignDInput
{
    partial class AsignForm
    {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>デザイナー サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.pbBtnA = new System.Windows.Forms.PictureBox();
            this.pbBtnB = new System.Windows.Forms.PictureBox();
            this.pbBtnX = new System.Windows.Forms.PictureBox();
            this.pbBtnY = new System.Windows.Forms.PictureBox();
            this.pbBtnLB = new System.Windows.Forms.PictureBox();
            this.pbBtnRB = new System.Windows.Forms.PictureBox();
            this.pbBtnLT = new System.Windows.Forms.PictureBox();
            this.pbBtnRT = new System.Windows.Forms.PictureBox();
            this.pbBtnBack = new System.Windows.Forms.PictureBox();
            this.pbBtnStart = new System.Windows.Forms.PictureBox();
            this.cbBtnLT = new System.Windows.Forms.ComboBox();
            this.cbBtnLB = new System.Windows.Forms.ComboBox();
            this.cbBtnRT = new System.Windows.Forms.ComboBox();
            this.cbBtnRB = new System.Windows.Forms.ComboBox();
            this.cbBtnBack = new System.Windows.Forms.ComboBox();
            this.cbBtnStart = new System.Windows.Forms.ComboBox();
            this.cbBtnX = new System.Windows.Forms.ComboBox();
            this.cbBtnB = new System.Windows.Forms.ComboBox();
            this.cbBtnY = new System.Windows.Forms.ComboBox();
            this.cbBtnA = new System.Windows.Forms.ComboBox();
            this.lbBack = new System.Windows.Forms.Label();
            this.lbStart = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnLB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnLT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnRT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnStart)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBtnA
            // 
            this.pbBtnA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnA.Image = Resource.btn00_A;
            this.pbBtnA.Location = new System.Drawing.Point(146, 217);
            this.pbBtnA.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnA.Name = "pbBtnA";
            this.pbBtnA.Size = new System.Drawing.Size(67, 54);
            this.pbBtnA.TabIndex = 0;
            this.pbBtnA.TabStop = false;
            this.pbBtnA.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnB
            // 
            this.pbBtnB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnB.Image = Resource.btn01_B;
            this.pbBtnB.Location = new System.Drawing.Point(206, 160);
            this.pbBtnB.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnB.Name = "pbBtnB";
            this.pbBtnB.Size = new System.Drawing.Size(67, 54);
            this.pbBtnB.TabIndex = 1;
            this.pbBtnB.TabStop = false;
            this.pbBtnB.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnX
            // 
            this.pbBtnX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnX.Image = Resource.btn02_X;
            this.pbBtnX.Location = new System.Drawing.Point(88, 160);
            this.pbBtnX.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnX.Name = "pbBtnX";
            this.pbBtnX.Size = new System.Drawing.Size(67, 54);
            this.pbBtnX.TabIndex = 2;
            this.pbBtnX.TabStop = false;
            this.pbBtnX.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnY
            // 
            this.pbBtnY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnY.Image = Resource.btn03_Y;
            this.pbBtnY.Location = new System.Drawing.Point(146, 105);
            this.pbBtnY.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnY.Name = "pbBtnY";
            this.pbBtnY.Size = new System.Drawing.Size(67, 54);
            this.pbBtnY.TabIndex = 3;
            this.pbBtnY.TabStop = false;
            this.pbBtnY.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnLB
            // 
            this.pbBtnLB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnLB.Image = Resource.btn04_LB;
            this.pbBtnLB.Location = new System.Drawing.Point(9, 104);
            this.pbBtnLB.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnLB.Name = "pbBtnLB";
            this.pbBtnLB.Size = new System.Drawing.Size(68, 54);
            this.pbBtnLB.TabIndex = 4;
            this.pbBtnLB.TabStop = false;
            this.pbBtnLB.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnRB
            // 
            this.pbBtnRB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnRB.Image = Resource.btn05_RB;
            this.pbBtnRB.Location = new System.Drawing.Point(280, 104);
            this.pbBtnRB.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnRB.Name = "pbBtnRB";
            this.pbBtnRB.Size = new System.Drawing.Size(67, 54);
            this.pbBtnRB.TabIndex = 5;
            this.pbBtnRB.TabStop = false;
            this.pbBtnRB.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnLT
            // 
            this.pbBtnLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnLT.Image = Resource.btn06_LT;
            this.pbBtnLT.Location = new System.Drawing.Point(9, 12);
            this.pbBtnLT.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnLT.Name = "pbBtnLT";
            this.pbBtnLT.Size = new System.Drawing.Size(68, 54);
            this.pbBtnLT.TabIndex = 6;
            this.pbBtnLT.TabStop = false;
            this.pbBtnLT.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnRT
            // 
            this.pbBtnRT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnRT.Image = Resource.btn07_RT;
            this.pbBtnRT.Location = new System.Drawing.Point(280, 12);
            this.pbBtnRT.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnRT.Name = "pbBtnRT";
            this.pbBtnRT.Size = new System.Drawing.Size(67, 54);
            this.pbBtnRT.TabIndex = 7;
            this.pbBtnRT.TabStop = false;
            this.pbBtnRT.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnBack
            // 
            this.pbBtnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnBack.Image = Resource.btn08_back;
            this.pbBtnBack.Location = new System.Drawing.Point(102, 12);
            this.pbBtnBack.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnBack.Name = "pbBtnBack";
            this.pbBtnBack.Size = new System.Drawing.Size(67, 54);
            this.pbBtnBack.TabIndex = 8;
            this.pbBtnBack.TabStop = false;
            this.pbBtnBack.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // pbBtnStart
            // 
            this.pbBtnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBtnStart.Image = Resource.btn09_start;
            this.pbBtnStart.Location = new System.Drawing.Point(190, 12);
            this.pbBtnStart.Margin = new System.Windows.Forms.Padding(0);
            this.pbBtnStart.Name = "pbBtnStart";
            this.pbBtnStart.Size = new System.Drawing.Size(67, 54);
            this.pbBtnStart.TabIndex = 9;
            this.pbBtnStart.TabStop = false;
            this.pbBtnStart.Click += new System.EventHandler(this.pbBtn_Click);
            // 
            // cbBtnLT
            // 
            this.cbBtnLT.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnLT.FormattingEnabled = true;
            this.cbBtnLT.Location = new System.Drawing.Point(9, 58);
            this.cbBtnLT.Name = "cbBtnLT";
            this.cbBtnLT.Size = new System.Drawing.Size(68, 20);
            this.cbBtnLT.TabIndex = 6;
            // 
            // cbBtnLB
            // 
            this.cbBtnLB.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnLB.FormattingEnabled = true;
            this.cbBtnLB.Location = new System.Drawing.Point(9, 150);
            this.cbBtnLB.Name = "cbBtnLB";
            this.cbBtnLB.Size = new System.Drawing.Size(68, 20);
            this.cbBtnLB.TabIndex = 4;
            // 
            // cbBtnRT
            // 
            this.cbBtnRT.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnRT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnRT.FormattingEnabled = true;
            this.cbBtnRT.Location = new System.Drawing.Point(280, 58);
            this.cbBtnRT.Name = "cbBtnRT";
            this.cbBtnRT.Size = new System.Drawing.Size(67, 20);
            this.cbBtnRT.TabIndex = 7;
            // 
            // cbBtnRB
            // 
            this.cbBtnRB.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnRB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnRB.FormattingEnabled = true;
            this.cbBtnRB.Location = new System.Drawing.Point(280, 150);
            this.cbBtnRB.Name = "cbBtnRB";
            this.cbBtnRB.Size = new System.Drawing.Size(67, 20);
            this.cbBtnRB.TabIndex = 5;
            // 
            // cbBtnBack
            // 
            this.cbBtnBack.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnBack.FormattingEnabled = true;
            this.cbBtnBack.Location = new System.Drawing.Point(102, 58);
            this.cbBtnBack.Name = "cbBtnBack";
            this.cbBtnBack.Size = new System.Drawing.Size(67, 20);
            this.cbBtnBack.TabIndex = 9;
            // 
            // cbBtnStart
            // 
            this.cbBtnStart.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnStart.FormattingEnabled = true;
            this.cbBtnStart.Location = new System.Drawing.Point(190, 58);
            this.cbBtnStart.Name = "cbBtnStart";
            this.cbBtnStart.Size = new System.Drawing.Size(67, 20);
            this.cbBtnStart.TabIndex = 11;
            // 
            // cbBtnX
            // 
            this.cbBtnX.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnX.FormattingEnabled = true;
            this.cbBtnX.Location = new System.Drawing.Point(88, 214);
            this.cbBtnX.Name = "cbBtnX";
            this.cbBtnX.Size = new System.Drawing.Size(67, 20);
            this.cbBtnX.TabIndex = 2;
            // 
            // cbBtnB
            // 
            this.cbBtnB.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnB.FormattingEnabled = true;
            this.cbBtnB.Location = new System.Drawing.Point(206, 214);
            this.cbBtnB.Name = "cbBtnB";
            this.cbBtnB.Size = new System.Drawing.Size(67, 20);
            this.cbBtnB.TabIndex = 1;
            // 
            // cbBtnY
            // 
            this.cbBtnY.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnY.FormattingEnabled = true;
            this.cbBtnY.Location = new System.Drawing.Point(146, 159);
            this.cbBtnY.Name = "cbBtnY";
            this.cbBtnY.Size = new System.Drawing.Size(67, 20);
            this.cbBtnY.TabIndex = 3;
            // 
            // cbBtnA
            // 
            this.cbBtnA.BackColor = System.Drawing.SystemColors.Window;
            this.cbBtnA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBtnA.FormattingEnabled = true;
            this.cbBtnA.Location = new System.Drawing.Point(146, 271);
            this.cbBtnA.Name = "cbBtnA";
            this.cbBtnA.Size = new System.Drawing.Size(67, 20);
            this.cbBtnA.TabIndex = 0;
            // 
            // lbBack
            // 
            this.lbBack.AutoSize = true;
            this.lbBack.Location = new System.Drawing.Point(119, 20);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new System.Drawing.Size(31, 12);
            this.lbBack.TabIndex = 8;
            this.lbBack.Text = "Back";
            this.lbBack.Click += new System.EventHandler(this.lbBack_Click);
            // 
            // lbStart
            // 
            this.lbStart.AutoSize = true;
            this.lbStart.Location = new System.Drawing.Point(206, 20);
            this.lbStart.Name = "lbStart";
            this.lbStart.Size = new System.Drawing.Size(30, 12);
            this.lbStart.TabIndex = 10;
            this.lbStart.Text = "Start";
            this.lbStart.Click += new System.EventHandler(this.lbStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(275, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(275, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AsignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 309);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbStart);
            this.Controls.Add(this.lbBack);
            this.Controls.Add(this.cbBtnA);
            this.Controls.Add(this.cbBtnY);
            this.Controls.Add(this.cbBtnB);
            this.Controls.Add(this.cbBtnX);
            this.Controls.Add(this.cbBtnStart);
            this.Controls.Add(this.cbBtnBack);
            this.Controls.Add(this.cbBtnRB);
            this.Controls.Add(this.cbBtnRT);
            this.Controls.Add(this.cbBtnLB);
            this.Controls.Add(this.cbBtnLT);
            this.Controls.Add(this.pbBtnStart);
            this.Controls.Add(this.pbBtnBack);
            this.Controls.Add(this.pbBtnRT);
            this.Controls.Add(this.pbBtnLT);
            this.Controls.Add(this.pbBtnRB);
            this.Controls.Add(this.pbBtnLB);
            this.Controls.Add(this.pbBtnY);
            this.Controls.Add(this.pbBtnX);
            this.Controls.Add(this.pbBtnB);
            this.Controls.Add(this.pbBtnA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AsignForm";
            this.Text = "FormAsign";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAsign_FormClosed);
            this.Load += new System.EventHandler(this.AsignForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnLB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnLT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnRT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBtnStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbBtnA;
        private System.Windows.Forms.PictureBox pbBtnB;
        private System.Windows.Forms.PictureBox pbBtnX;
        private System.Windows.Forms.PictureBox pbBtnY;
        private System.Windows.Forms.PictureBox pbBtnLB;
        private System.Windows.Forms.PictureBox pbBtnRB;
        private System.Windows.Forms.PictureBox pbBtnLT;
        private System.Windows.Forms.PictureBox pbBtnRT;
        private System.Windows.Forms.PictureBox pbBtnBack;
        private System.Windows.Forms.PictureBox pbBtnStart;
        private System.Windows.Forms.ComboBox cbBtnLT;
        private System.Windows.Forms.ComboBox cbBtnLB;
        private System.Windows.Forms.ComboBox cbBtnRT;
        private System.Windows.Forms.ComboBox cbBtnRB;
        private System.Windows.Forms.ComboBox cbBtnBack;
        private System.Windows.Forms.ComboBox cbBtnStart;
        private System.Windows.Forms.ComboBox cbBtnX;
        private System.Windows.Forms.ComboBox cbBtnB;
        private System.Windows.Forms.ComboBox cbBtnY;
        private System.Windows.Forms.ComboBox cbBtnA;
        private System.Windows.Forms.Label lbBack;
        private System.Windows.Forms.Label lbStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
