namespace RollPicture
{
    partial class RollPictureForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RollPictureForm));
            this.label1 = new System.Windows.Forms.Label();
            this.MainPictureBox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SrcTextBox = new System.Windows.Forms.TextBox();
            this.DesTextBox = new System.Windows.Forms.TextBox();
            this.LeftButton = new System.Windows.Forms.Button();
            this.LeftSkipButton = new System.Windows.Forms.Button();
            this.SkipButton = new System.Windows.Forms.Button();
            this.RightSkipButton = new System.Windows.Forms.Button();
            this.RightButton = new System.Windows.Forms.Button();
            this.LeftRightButton = new System.Windows.Forms.Button();
            this.RightLeftButton = new System.Windows.Forms.Button();
            this.LeftRightRepButton = new System.Windows.Forms.Button();
            this.RightLeftRepButton = new System.Windows.Forms.Button();
            this.StartButton = new System.Windows.Forms.Button();
            this.LeftRepButton = new System.Windows.Forms.Button();
            this.RightRepButton = new System.Windows.Forms.Button();
            this.AutoEndCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.MainPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPictureBox
            // 
            this.MainPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MainPictureBox.Location = new System.Drawing.Point(12, 12);
            this.MainPictureBox.Name = "MainPictureBox";
            this.MainPictureBox.Size = new System.Drawing.Size(775, 342);
            this.MainPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.MainPictureBox.TabIndex = 0;
            this.MainPictureBox.TabStop = false;
            this.MainPictureBox.WaitOnLoad = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 363);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "変換元";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 389);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "変換先";
            // 
            // SrcTextBox
            // 
            this.SrcTextBox.AllowDrop = true;
            this.SrcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrcTextBox.Location = new System.Drawing.Point(66, 360);
            this.SrcTextBox.Name = "SrcTextBox";
            this.SrcTextBox.Size = new System.Drawing.Size(722, 19);
            this.SrcTextBox.TabIndex = 3;
            this.SrcTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.SrcTextBox_DragDrop);
            this.SrcTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.SrcTextBox_DragEnter);
            // 
            // DesTextBox
            // 
            this.DesTextBox.AllowDrop = true;
            this.DesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DesTextBox.Location = new System.Drawing.Point(66, 386);
            this.DesTextBox.Name = "DesTextBox";
            this.DesTextBox.Size = new System.Drawing.Size(722, 19);
            this.DesTextBox.TabIndex = 4;
            this.DesTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.DesTextBox_DragDrop);
            this.DesTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.DesTextBox_DragEnter);
            // 
            // LeftButton
            // 
            this.LeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftButton.Image = ((System.Drawing.Image)(resources.GetObject("LeftButton.Image")));
            this.LeftButton.Location = new System.Drawing.Point(14, 424);
            this.LeftButton.Name = "LeftButton";
            this.LeftButton.Size = new System.Drawing.Size(39, 40);
            this.LeftButton.TabIndex = 5;
            this.LeftButton.UseVisualStyleBackColor = true;
            this.LeftButton.Click += new System.EventHandler(this.LeftButton_Click);
            // 
            // LeftSkipButton
            // 
            this.LeftSkipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftSkipButton.Image = ((System.Drawing.Image)(resources.GetObject("LeftSkipButton.Image")));
            this.LeftSkipButton.Location = new System.Drawing.Point(106, 424);
            this.LeftSkipButton.Name = "LeftSkipButton";
            this.LeftSkipButton.Size = new System.Drawing.Size(40, 40);
            this.LeftSkipButton.TabIndex = 7;
            this.LeftSkipButton.UseVisualStyleBackColor = true;
            this.LeftSkipButton.Click += new System.EventHandler(this.LeftSkipButton_Click);
            // 
            // SkipButton
            // 
            this.SkipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SkipButton.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SkipButton.Location = new System.Drawing.Point(153, 424);
            this.SkipButton.Name = "SkipButton";
            this.SkipButton.Size = new System.Drawing.Size(75, 40);
            this.SkipButton.TabIndex = 8;
            this.SkipButton.Text = "Skip";
            this.SkipButton.UseVisualStyleBackColor = true;
            this.SkipButton.Click += new System.EventHandler(this.SkipButton_Click);
            // 
            // RightSkipButton
            // 
            this.RightSkipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightSkipButton.Image = ((System.Drawing.Image)(resources.GetObject("RightSkipButton.Image")));
            this.RightSkipButton.Location = new System.Drawing.Point(235, 424);
            this.RightSkipButton.Name = "RightSkipButton";
            this.RightSkipButton.Size = new System.Drawing.Size(40, 40);
            this.RightSkipButton.TabIndex = 9;
            this.RightSkipButton.UseVisualStyleBackColor = true;
            this.RightSkipButton.Click += new System.EventHandler(this.RightSkipButton_Click);
            // 
            // RightButton
            // 
            this.RightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightButton.Image = ((System.Drawing.Image)(resources.GetObject("RightButton.Image")));
            this.RightButton.Location = new System.Drawing.Point(328, 424);
            this.RightButton.Name = "RightButton";
            this.RightButton.Size = new System.Drawing.Size(40, 40);
            this.RightButton.TabIndex = 11;
            this.RightButton.UseVisualStyleBackColor = true;
            this.RightButton.Click += new System.EventHandler(this.RightButton_Click);
            // 
            // LeftRightButton
            // 
            this.LeftRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftRightButton.Image = ((System.Drawing.Image)(resources.GetObject("LeftRightButton.Image")));
            this.LeftRightButton.Location = new System.Drawing.Point(396, 424);
            this.LeftRightButton.Name = "LeftRightButton";
            this.LeftRightButton.Size = new System.Drawing.Size(40, 40);
            this.LeftRightButton.TabIndex = 12;
            this.LeftRightButton.UseVisualStyleBackColor = true;
            this.LeftRightButton.Click += new System.EventHandler(this.LeftRightButton_Click);
            // 
            // RightLeftButton
            // 
            this.RightLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("RightLeftButton.Image")));
            this.RightLeftButton.Location = new System.Drawing.Point(442, 425);
            this.RightLeftButton.Name = "RightLeftButton";
            this.RightLeftButton.Size = new System.Drawing.Size(40, 40);
            this.RightLeftButton.TabIndex = 13;
            this.RightLeftButton.UseVisualStyleBackColor = true;
            this.RightLeftButton.Click += new System.EventHandler(this.RightLeftButton_Click);
            // 
            // LeftRightRepButton
            // 
            this.LeftRightRepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftRightRepButton.Image = ((System.Drawing.Image)(resources.GetObject("LeftRightRepButton.Image")));
            this.LeftRightRepButton.Location = new System.Drawing.Point(503, 425);
            this.LeftRightRepButton.Name = "LeftRightRepButton";
            this.LeftRightRepButton.Size = new System.Drawing.Size(40, 40);
            this.LeftRightRepButton.TabIndex = 14;
            this.LeftRightRepButton.UseVisualStyleBackColor = true;
            this.LeftRightRepButton.Click += new System.EventHandler(this.LeftRightRepButton_Click);
            // 
            // RightLeftRepButton
            // 
            this.RightLeftRepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightLeftRepButton.Image = ((System.Drawing.Image)(resources.GetObject("RightLeftRepButton.Image")));
            this.RightLeftRepButton.Location = new System.Drawing.Point(549, 424);
            this.RightLeftRepButton.Name = "RightLeftRepButton";
            this.RightLeftRepButton.Size = new System.Drawing.Size(40, 40);
            this.RightLeftRepButton.TabIndex = 15;
            this.RightLeftRepButton.UseVisualStyleBackColor = true;
            this.RightLeftRepButton.Click += new System.EventHandler(this.RightLeftRepButton_Click);
            // 
            // AutoEndCheckBox
            // 
            this.AutoEndCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoEndCheckBox.AutoSize = true;
            this.AutoEndCheckBox.Location = new System.Drawing.Point(612, 436);
            this.AutoEndCheckBox.Name = "AutoEndCheckBox";
            this.AutoEndCheckBox.Size = new System.Drawing.Size(72, 16);
            this.AutoEndCheckBox.TabIndex = 16;
            this.AutoEndCheckBox.Text = "自動終了";
            this.AutoEndCheckBox.UseVisualStyleBackColor = true;
            // 
            // LeftRepButton
            // 
            this.LeftRepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftRepButton.Image = ((System.Drawing.Image)(resources.GetObject("LeftRepButton.Image")));
            this.LeftRepButton.Location = new System.Drawing.Point(60, 423);
            this.LeftRepButton.Name = "LeftRepButton";
            this.LeftRepButton.Size = new System.Drawing.Size(40, 40);
            this.LeftRepButton.TabIndex = 6;
            this.LeftRepButton.UseVisualStyleBackColor = true;
            this.LeftRepButton.Click += new System.EventHandler(this.LeftRepButton_Click);
            // 
            // RightRepButton
            // 
            this.RightRepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightRepButton.Image = ((System.Drawing.Image)(resources.GetObject("RightRepButton.Image")));
            this.RightRepButton.Location = new System.Drawing.Point(282, 424);
            this.RightRepButton.Name = "RightRepButton";
            this.RightRepButton.Size = new System.Drawing.Size(40, 40);
            this.RightRepButton.TabIndex = 10;
            this.RightRepButton.UseVisualStyleBackColor = true;
            this.RightRepButton.Click += new System.EventHandler(this.RightRepButton_Click);
            // 
            // StartButton
            // 
            this.StartButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.StartButton.Location = new System.Drawing.Point(713, 432);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(75, 23);
            this.StartButton.TabIndex = 17;
            this.StartButton.Text = "開　始";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // RollPictureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 476);
            this.Controls.Add(this.AutoEndCheckBox);
            this.Controls.Add(this.RightRepButton);
            this.Controls.Add(this.LeftRepButton);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.RightLeftRepButton);
            this.Controls.Add(this.LeftRightRepButton);
            this.Controls.Add(this.RightLeftButton);
            this.Controls.Add(this.LeftRightButton);
            this.Controls.Add(this.RightButton);
            this.Controls.Add(this.RightSkipButton);
            this.Controls.Add(this.SkipButton);
            this.Controls.Add(this.LeftSkipButton);
            this.Controls.Add(this.LeftButton);
            this.Controls.Add(this.DesTextBox);
            this.Controls.Add(this.SrcTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MainPictureBox);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RollPictureForm";
            this.Text = "RollPicture V3.00";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RollPictureForm_FormClosed);
            this.Load += new System.EventHandler(this.RollPictureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox MainPictureBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SrcTextBox;
        private System.Windows.Forms.TextBox DesTextBox;
        private System.Windows.Forms.Button LeftButton;
        private System.Windows.Forms.Button LeftSkipButton;
        private System.Windows.Forms.Button SkipButton;
        private System.Windows.Forms.Button RightSkipButton;
        private System.Windows.Forms.Button RightButton;
        private System.Windows.Forms.Button LeftRightButton;
        private System.Windows.Forms.Button RightLeftButton;
        private System.Windows.Forms.Button LeftRepButton;
        private System.Windows.Forms.Button RightRepButton;
        private System.Windows.Forms.Button LeftRightRepButton;
        private System.Windows.Forms.Button RightLeftRepButton;
        private System.Windows.Forms.CheckBox AutoEndCheckBox;
        private System.Windows.Forms.Button StartButton;
        /// <summary>
        /// Images found by the last Start, rebuilt on each Start.
        /// </summary>
        private System.Collections.Generic.List<string> src_file_list = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Index of the shown image. It reaches Count when the list is done; from then on the
        /// disabled buttons keep handlers from reading the list.
        /// </summary>
        private int src_file_list_pos;
    }
}
