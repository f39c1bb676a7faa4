namespace PolyLicense.WinFormsLibrary.WinFormControls {
    partial class LicenseWarningWindow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            MessageTextBlock = new System.Windows.Forms.RichTextBox();
            CloseButton = new System.Windows.Forms.Button();
            RetryButton = new System.Windows.Forms.Button();
            SignOutButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageTextBlock
            // 
            MessageTextBlock.Enabled = false;
            MessageTextBlock.Location = new System.Drawing.Point(12, 12);
            MessageTextBlock.Name = "MessageTextBlock";
            MessageTextBlock.Size = new System.Drawing.Size(360, 108);
            MessageTextBlock.TabIndex = 1;
            MessageTextBlock.Text = "";
            // 
            // CloseButton
            // 
            CloseButton.Location = new System.Drawing.Point(297, 126);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(75, 23);
            CloseButton.TabIndex = 2;
            CloseButton.Text = "Close";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += this.CloseButton_Click;
            // 
            // RetryButton
            // 
            RetryButton.Location = new System.Drawing.Point(216, 126);
            RetryButton.Name = "RetryButton";
            RetryButton.Size = new System.Drawing.Size(75, 23);
            RetryButton.TabIndex = 3;
            RetryButton.Text = "Retry";
            RetryButton.UseVisualStyleBackColor = true;
            RetryButton.Click += this.RetryButton_Click;
            // 
            // SignOutButton
            // 
            SignOutButton.Location = new System.Drawing.Point(12, 126);
            SignOutButton.Name = "SignOutButton";
            SignOutButton.Size = new System.Drawing.Size(75, 23);
            SignOutButton.TabIndex = 4;
            SignOutButton.Text = "Sign out";
            SignOutButton.UseVisualStyleBackColor = true;
            SignOutButton.Click += this.SignOutButton_Click;
            // 
            // LicenseWarningWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 161);
            Controls.Add(SignOutButton);
            Controls.Add(RetryButton);
            Controls.Add(CloseButton);
            Controls.Add(MessageTextBlock);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LicenseWarningWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "License Warning";
            TopMost = true;
            Shown += this.LicenseWarningWindow_Shown;
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.RichTextBox MessageTextBlock;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button RetryButton;
        private System.Windows.Forms.Button SignOutButton;
    }
}
