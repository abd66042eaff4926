namespace IXVANOR.Cam.GenericCamUI
{
    partial class EnterPasswordForm
    {
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label userNameHeaderLabel;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label passwordHeaderLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label notificationLabel;
        private System.Windows.Forms.Button confirmPasswordButton;
        private System.Windows.Forms.Button cancelButton;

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

        private void InitializeComponent()
        {
            this.headerLabel = new System.Windows.Forms.Label();
            this.userNameHeaderLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.passwordHeaderLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.notificationLabel = new System.Windows.Forms.Label();
            this.confirmPasswordButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(12, 12);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(360, 20);
            this.headerLabel.TabIndex = 0;
            // 
            // userNameHeaderLabel
            // 
            this.userNameHeaderLabel.Location = new System.Drawing.Point(12, 48);
            this.userNameHeaderLabel.Name = "userNameHeaderLabel";
            this.userNameHeaderLabel.Size = new System.Drawing.Size(100, 20);
            this.userNameHeaderLabel.TabIndex = 1;
            // 
            // userNameLabel
            // 
            this.userNameLabel.Location = new System.Drawing.Point(118, 48);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(254, 20);
            this.userNameLabel.TabIndex = 2;
            // 
            // passwordHeaderLabel
            // 
            this.passwordHeaderLabel.Location = new System.Drawing.Point(12, 80);
            this.passwordHeaderLabel.Name = "passwordHeaderLabel";
            this.passwordHeaderLabel.Size = new System.Drawing.Size(100, 20);
            this.passwordHeaderLabel.TabIndex = 3;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(118, 77);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(254, 20);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // notificationLabel
            // 
            this.notificationLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.notificationLabel.Location = new System.Drawing.Point(12, 110);
            this.notificationLabel.Name = "notificationLabel";
            this.notificationLabel.Size = new System.Drawing.Size(360, 32);
            this.notificationLabel.TabIndex = 5;
            // 
            // confirmPasswordButton
            // 
            this.confirmPasswordButton.Enabled = false;
            this.confirmPasswordButton.Location = new System.Drawing.Point(216, 150);
            this.confirmPasswordButton.Name = "confirmPasswordButton";
            this.confirmPasswordButton.Size = new System.Drawing.Size(75, 23);
            this.confirmPasswordButton.TabIndex = 6;
            this.confirmPasswordButton.Text = "OK";
            this.confirmPasswordButton.Click += new System.EventHandler(this.OnConfirmPasswordButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 150);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            // 
            // EnterPasswordForm
            // 
            this.AcceptButton = this.confirmPasswordButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 185);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.userNameHeaderLabel);
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.passwordHeaderLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.notificationLabel);
            this.Controls.Add(this.confirmPasswordButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::IXVANOR.Cam.GenericCamUI.Properties.Resources.CAMPluginIXVANORImport;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterPasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IXVANOR Tool Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
