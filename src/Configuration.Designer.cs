namespace QuickResizer
{
    partial class Configuration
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
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.subFolder = new System.Windows.Forms.TextBox();
            this.width0 = new System.Windows.Forms.TextBox();
            this.height0 = new System.Windows.Forms.TextBox();
            this.prefix0 = new System.Windows.Forms.TextBox();
            this.suffix0 = new System.Windows.Forms.TextBox();
            this.show0 = new System.Windows.Forms.CheckBox();
            this.name0 = new System.Windows.Forms.TextBox();
            this.name1 = new System.Windows.Forms.TextBox();
            this.show1 = new System.Windows.Forms.CheckBox();
            this.suffix1 = new System.Windows.Forms.TextBox();
            this.prefix1 = new System.Windows.Forms.TextBox();
            this.height1 = new System.Windows.Forms.TextBox();
            this.width1 = new System.Windows.Forms.TextBox();
            this.name2 = new System.Windows.Forms.TextBox();
            this.show2 = new System.Windows.Forms.CheckBox();
            this.suffix2 = new System.Windows.Forms.TextBox();
            this.prefix2 = new System.Windows.Forms.TextBox();
            this.height2 = new System.Windows.Forms.TextBox();
            this.width2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(46, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(129, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Width (px)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(185, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Height (px)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(241, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Prefix";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(297, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Suffix";
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(82, 147);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(97, 32);
            this.SaveButton.TabIndex = 19;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(185, 147);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(97, 32);
            this.CloseButton.TabIndex = 20;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(13, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 16);
            this.label16.TabIndex = 35;
            this.label16.Text = "Sub Folder:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // subFolder
            // 
            this.subFolder.Location = new System.Drawing.Point(91, 111);
            this.subFolder.Name = "subFolder";
            this.subFolder.Size = new System.Drawing.Size(152, 20);
            this.subFolder.TabIndex = 18;
            this.subFolder.Text = "resized";
            // 
            // width0
            // 
            this.width0.Location = new System.Drawing.Point(132, 31);
            this.width0.Name = "width0";
            this.width0.Size = new System.Drawing.Size(47, 20);
            this.width0.TabIndex = 2;
            // 
            // height0
            // 
            this.height0.Location = new System.Drawing.Point(188, 31);
            this.height0.Name = "height0";
            this.height0.Size = new System.Drawing.Size(47, 20);
            this.height0.TabIndex = 3;
            // 
            // prefix0
            // 
            this.prefix0.Location = new System.Drawing.Point(244, 31);
            this.prefix0.Name = "prefix0";
            this.prefix0.Size = new System.Drawing.Size(47, 20);
            this.prefix0.TabIndex = 4;
            // 
            // suffix0
            // 
            this.suffix0.Location = new System.Drawing.Point(300, 31);
            this.suffix0.Name = "suffix0";
            this.suffix0.Size = new System.Drawing.Size(47, 20);
            this.suffix0.TabIndex = 5;
            // 
            // show0
            // 
            this.show0.AutoSize = true;
            this.show0.Location = new System.Drawing.Point(16, 34);
            this.show0.Name = "show0";
            this.show0.Size = new System.Drawing.Size(15, 14);
            this.show0.TabIndex = 0;
            this.show0.UseVisualStyleBackColor = true;
            // 
            // name0
            // 
            this.name0.Location = new System.Drawing.Point(46, 31);
            this.name0.Name = "name0";
            this.name0.Size = new System.Drawing.Size(77, 20);
            this.name0.TabIndex = 1;
            // 
            // name1
            // 
            this.name1.Location = new System.Drawing.Point(46, 56);
            this.name1.Name = "name1";
            this.name1.Size = new System.Drawing.Size(77, 20);
            this.name1.TabIndex = 7;
            // 
            // show1
            // 
            this.show1.AutoSize = true;
            this.show1.Location = new System.Drawing.Point(16, 59);
            this.show1.Name = "show1";
            this.show1.Size = new System.Drawing.Size(15, 14);
            this.show1.TabIndex = 6;
            this.show1.UseVisualStyleBackColor = true;
            // 
            // suffix1
            // 
            this.suffix1.Location = new System.Drawing.Point(300, 56);
            this.suffix1.Name = "suffix1";
            this.suffix1.Size = new System.Drawing.Size(47, 20);
            this.suffix1.TabIndex = 11;
            // 
            // prefix1
            // 
            this.prefix1.Location = new System.Drawing.Point(244, 56);
            this.prefix1.Name = "prefix1";
            this.prefix1.Size = new System.Drawing.Size(47, 20);
            this.prefix1.TabIndex = 10;
            // 
            // height1
            // 
            this.height1.Location = new System.Drawing.Point(188, 56);
            this.height1.Name = "height1";
            this.height1.Size = new System.Drawing.Size(47, 20);
            this.height1.TabIndex = 9;
            // 
            // width1
            // 
            this.width1.Location = new System.Drawing.Point(132, 56);
            this.width1.Name = "width1";
            this.width1.Size = new System.Drawing.Size(47, 20);
            this.width1.TabIndex = 8;
            // 
            // name2
            // 
            this.name2.Location = new System.Drawing.Point(46, 81);
            this.name2.Name = "name2";
            this.name2.Size = new System.Drawing.Size(77, 20);
            this.name2.TabIndex = 13;
            // 
            // show2
            // 
            this.show2.AutoSize = true;
            this.show2.Location = new System.Drawing.Point(16, 84);
            this.show2.Name = "show2";
            this.show2.Size = new System.Drawing.Size(15, 14);
            this.show2.TabIndex = 12;
            this.show2.UseVisualStyleBackColor = true;
            // 
            // suffix2
            // 
            this.suffix2.Location = new System.Drawing.Point(300, 81);
            this.suffix2.Name = "suffix2";
            this.suffix2.Size = new System.Drawing.Size(47, 20);
            this.suffix2.TabIndex = 17;
            // 
            // prefix2
            // 
            this.prefix2.Location = new System.Drawing.Point(244, 81);
            this.prefix2.Name = "prefix2";
            this.prefix2.Size = new System.Drawing.Size(47, 20);
            this.prefix2.TabIndex = 16;
            // 
            // height2
            // 
            this.height2.Location = new System.Drawing.Point(188, 81);
            this.height2.Name = "height2";
            this.height2.Size = new System.Drawing.Size(47, 20);
            this.height2.TabIndex = 15;
            // 
            // width2
            // 
            this.width2.Location = new System.Drawing.Point(132, 81);
            this.width2.Name = "width2";
            this.width2.Size = new System.Drawing.Size(47, 20);
            this.width2.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(5, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Show";
            // 
            // Configuration
            // 
            this.AcceptButton = this.SaveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(374, 197);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.name2);
            this.Controls.Add(this.show2);
            this.Controls.Add(this.suffix2);
            this.Controls.Add(this.prefix2);
            this.Controls.Add(this.height2);
            this.Controls.Add(this.width2);
            this.Controls.Add(this.name1);
            this.Controls.Add(this.show1);
            this.Controls.Add(this.suffix1);
            this.Controls.Add(this.prefix1);
            this.Controls.Add(this.height1);
            this.Controls.Add(this.width1);
            this.Controls.Add(this.name0);
            this.Controls.Add(this.show0);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.subFolder);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.suffix0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.prefix0);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.height0);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.width0);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Resizer Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox subFolder;
        private System.Windows.Forms.TextBox width0;
        private System.Windows.Forms.TextBox height0;
        private System.Windows.Forms.TextBox prefix0;
        private System.Windows.Forms.TextBox suffix0;
        private System.Windows.Forms.CheckBox show0;
        private System.Windows.Forms.TextBox name0;
        private System.Windows.Forms.TextBox name1;
        private System.Windows.Forms.CheckBox show1;
        private System.Windows.Forms.TextBox suffix1;
        private System.Windows.Forms.TextBox prefix1;
        private System.Windows.Forms.TextBox height1;
        private System.Windows.Forms.TextBox width1;
        private System.Windows.Forms.TextBox name2;
        private System.Windows.Forms.CheckBox show2;
        private System.Windows.Forms.TextBox suffix2;
        private System.Windows.Forms.TextBox prefix2;
        private System.Windows.Forms.TextBox height2;
        private System.Windows.Forms.TextBox width2;
        private System.Windows.Forms.Label label2;
    }
}
