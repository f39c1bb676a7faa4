namespace PdfPlot
{
    partial class PageHeader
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
            this.labelFields = new System.Windows.Forms.Label();
            this.textBoxTopLeft = new System.Windows.Forms.TextBox();
            this.textBoxTopCenter = new System.Windows.Forms.TextBox();
            this.textBoxTopRight = new System.Windows.Forms.TextBox();
            this.textBoxMiddleLeft = new System.Windows.Forms.TextBox();
            this.textBoxMiddleCenter = new System.Windows.Forms.TextBox();
            this.textBoxMiddleRight = new System.Windows.Forms.TextBox();
            this.textBoxBottomLeft = new System.Windows.Forms.TextBox();
            this.textBoxBottomCenter = new System.Windows.Forms.TextBox();
            this.textBoxBottomRight = new System.Windows.Forms.TextBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonLogo = new System.Windows.Forms.Button();
            this.buttonRemoveLogo = new System.Windows.Forms.Button();
            this.checkBoxDefault = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFields
            // 
            this.labelFields.AutoSize = true;
            this.labelFields.Location = new System.Drawing.Point(12, 9);
            this.labelFields.Name = "labelFields";
            this.labelFields.TabIndex = 0;
            this.labelFields.Text = "Fields: [title] [name] [initials] [page] [pages] [date]";
            // 
            // textBoxTopLeft
            // 
            this.textBoxTopLeft.Location = new System.Drawing.Point(12, 32);
            this.textBoxTopLeft.Name = "textBoxTopLeft";
            this.textBoxTopLeft.Size = new System.Drawing.Size(170, 20);
            this.textBoxTopLeft.TabIndex = 1;
            // 
            // textBoxTopCenter
            // 
            this.textBoxTopCenter.Location = new System.Drawing.Point(188, 32);
            this.textBoxTopCenter.Name = "textBoxTopCenter";
            this.textBoxTopCenter.Size = new System.Drawing.Size(170, 20);
            this.textBoxTopCenter.TabIndex = 2;
            // 
            // textBoxTopRight
            // 
            this.textBoxTopRight.Location = new System.Drawing.Point(364, 32);
            this.textBoxTopRight.Name = "textBoxTopRight";
            this.textBoxTopRight.Size = new System.Drawing.Size(170, 20);
            this.textBoxTopRight.TabIndex = 3;
            // 
            // textBoxMiddleLeft
            // 
            this.textBoxMiddleLeft.Location = new System.Drawing.Point(12, 58);
            this.textBoxMiddleLeft.Name = "textBoxMiddleLeft";
            this.textBoxMiddleLeft.Size = new System.Drawing.Size(170, 20);
            this.textBoxMiddleLeft.TabIndex = 4;
            // 
            // textBoxMiddleCenter
            // 
            this.textBoxMiddleCenter.Location = new System.Drawing.Point(188, 58);
            this.textBoxMiddleCenter.Name = "textBoxMiddleCenter";
            this.textBoxMiddleCenter.Size = new System.Drawing.Size(170, 20);
            this.textBoxMiddleCenter.TabIndex = 5;
            // 
            // textBoxMiddleRight
            // 
            this.textBoxMiddleRight.Location = new System.Drawing.Point(364, 58);
            this.textBoxMiddleRight.Name = "textBoxMiddleRight";
            this.textBoxMiddleRight.Size = new System.Drawing.Size(170, 20);
            this.textBoxMiddleRight.TabIndex = 6;
            // 
            // textBoxBottomLeft
            // 
            this.textBoxBottomLeft.Location = new System.Drawing.Point(12, 84);
            this.textBoxBottomLeft.Name = "textBoxBottomLeft";
            this.textBoxBottomLeft.Size = new System.Drawing.Size(170, 20);
            this.textBoxBottomLeft.TabIndex = 7;
            // 
            // textBoxBottomCenter
            // 
            this.textBoxBottomCenter.Location = new System.Drawing.Point(188, 84);
            this.textBoxBottomCenter.Name = "textBoxBottomCenter";
            this.textBoxBottomCenter.Size = new System.Drawing.Size(170, 20);
            this.textBoxBottomCenter.TabIndex = 8;
            // 
            // textBoxBottomRight
            // 
            this.textBoxBottomRight.Location = new System.Drawing.Point(364, 84);
            this.textBoxBottomRight.Name = "textBoxBottomRight";
            this.textBoxBottomRight.Size = new System.Drawing.Size(170, 20);
            this.textBoxBottomRight.TabIndex = 9;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, 116);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 52);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // buttonLogo
            // 
            this.buttonLogo.Location = new System.Drawing.Point(140, 116);
            this.buttonLogo.Name = "buttonLogo";
            this.buttonLogo.Size = new System.Drawing.Size(94, 23);
            this.buttonLogo.TabIndex = 10;
            this.buttonLogo.Text = "Logo...";
            this.buttonLogo.UseVisualStyleBackColor = true;
            this.buttonLogo.Click += new System.EventHandler(this.buttonLogo_Click);
            // 
            // buttonRemoveLogo
            // 
            this.buttonRemoveLogo.Location = new System.Drawing.Point(140, 145);
            this.buttonRemoveLogo.Name = "buttonRemoveLogo";
            this.buttonRemoveLogo.Size = new System.Drawing.Size(94, 23);
            this.buttonRemoveLogo.TabIndex = 11;
            this.buttonRemoveLogo.Text = "Remove Logo";
            this.buttonRemoveLogo.UseVisualStyleBackColor = true;
            this.buttonRemoveLogo.Click += new System.EventHandler(this.buttonRemoveLogo_Click);
            // 
            // checkBoxDefault
            // 
            this.checkBoxDefault.AutoSize = true;
            this.checkBoxDefault.Location = new System.Drawing.Point(12, 182);
            this.checkBoxDefault.Name = "checkBoxDefault";
            this.checkBoxDefault.TabIndex = 12;
            this.checkBoxDefault.Text = "Use as default for new files";
            this.checkBoxDefault.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(364, 178);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(445, 178);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PageHeader
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(540, 213);
            this.Controls.Add(this.labelFields);
            this.Controls.Add(this.textBoxTopLeft);
            this.Controls.Add(this.textBoxTopCenter);
            this.Controls.Add(this.textBoxTopRight);
            this.Controls.Add(this.textBoxMiddleLeft);
            this.Controls.Add(this.textBoxMiddleCenter);
            this.Controls.Add(this.textBoxMiddleRight);
            this.Controls.Add(this.textBoxBottomLeft);
            this.Controls.Add(this.textBoxBottomCenter);
            this.Controls.Add(this.textBoxBottomRight);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonLogo);
            this.Controls.Add(this.buttonRemoveLogo);
            this.Controls.Add(this.checkBoxDefault);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageHeader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Page Header";
            this.Load += new System.EventHandler(this.PageHeader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFields;
        private System.Windows.Forms.TextBox textBoxTopLeft;
        private System.Windows.Forms.TextBox textBoxTopCenter;
        private System.Windows.Forms.TextBox textBoxTopRight;
        private System.Windows.Forms.TextBox textBoxMiddleLeft;
        private System.Windows.Forms.TextBox textBoxMiddleCenter;
        private System.Windows.Forms.TextBox textBoxMiddleRight;
        private System.Windows.Forms.TextBox textBoxBottomLeft;
        private System.Windows.Forms.TextBox textBoxBottomCenter;
        private System.Windows.Forms.TextBox textBoxBottomRight;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Button buttonLogo;
        private System.Windows.Forms.Button buttonRemoveLogo;
        private System.Windows.Forms.CheckBox checkBoxDefault;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
