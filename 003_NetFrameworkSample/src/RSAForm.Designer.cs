namespace NetFrameworkSample
{
    partial class RSAForm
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
            this.createkey = new System.Windows.Forms.Button();
            this.PlainText = new System.Windows.Forms.TextBox();
            this.Encrypt = new System.Windows.Forms.Button();
            this.CipherText = new System.Windows.Forms.TextBox();
            this.Decrypt = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelLength = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // createkey
            // 
            this.createkey.Location = new System.Drawing.Point(200, 28);
            this.createkey.Name = "createkey";
            this.createkey.Size = new System.Drawing.Size(351, 46);
            this.createkey.TabIndex = 0;
            this.createkey.Text = "キーペア生成(#1)";
            this.createkey.UseVisualStyleBackColor = true;
            this.createkey.Click += new System.EventHandler(this.createkey_Click);
            // 
            // PlainText
            // 
            this.PlainText.Location = new System.Drawing.Point(120, 125);
            this.PlainText.Name = "PlainText";
            this.PlainText.Size = new System.Drawing.Size(525, 28);
            this.PlainText.TabIndex = 1;
            // 
            // Encrypt
            // 
            this.Encrypt.Location = new System.Drawing.Point(237, 160);
            this.Encrypt.Name = "Encrypt";
            this.Encrypt.Size = new System.Drawing.Size(271, 42);
            this.Encrypt.TabIndex = 2;
            this.Encrypt.Text = "暗号化";
            this.Encrypt.UseVisualStyleBackColor = true;
            this.Encrypt.Click += new System.EventHandler(this.Encrypt_Click);
            // 
            // CipherText
            // 
            this.CipherText.Location = new System.Drawing.Point(39, 233);
            this.CipherText.Multiline = true;
            this.CipherText.Name = "CipherText";
            this.CipherText.Size = new System.Drawing.Size(712, 148);
            this.CipherText.TabIndex = 3;
            // 
            // Decrypt
            // 
            this.Decrypt.Location = new System.Drawing.Point(237, 388);
            this.Decrypt.Name = "Decrypt";
            this.Decrypt.Size = new System.Drawing.Size(253, 40);
            this.Decrypt.TabIndex = 4;
            this.Decrypt.Text = "復号化";
            this.Decrypt.UseVisualStyleBackColor = true;
            this.Decrypt.Click += new System.EventHandler(this.Decrypt_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(116, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 21);
            this.label1.TabIndex = 5;
            this.label1.Text = "暗号化するテキスト";
            // 
            // labelLength
            // 
            this.labelLength.AutoSize = true;
            this.labelLength.Location = new System.Drawing.Point(39, 206);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(0, 21);
            this.labelLength.TabIndex = 6;
            // 
            // RSAForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.labelLength);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Decrypt);
            this.Controls.Add(this.CipherText);
            this.Controls.Add(this.Encrypt);
            this.Controls.Add(this.PlainText);
            this.Controls.Add(this.createkey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RSAForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RSAForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button createkey;
        private System.Windows.Forms.TextBox PlainText;
        private System.Windows.Forms.Button Encrypt;
        private System.Windows.Forms.TextBox CipherText;
        private System.Windows.Forms.Button Decrypt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLength;
    }
}
