namespace NetFrameworkSample
{
    partial class SigForm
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
            this.DataText = new System.Windows.Forms.TextBox();
            this.btnSignature = new System.Windows.Forms.Button();
            this.SigText = new System.Windows.Forms.TextBox();
            this.btnVerify = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DataText
            // 
            this.DataText.Location = new System.Drawing.Point(55, 23);
            this.DataText.Multiline = true;
            this.DataText.Name = "DataText";
            this.DataText.Size = new System.Drawing.Size(664, 216);
            this.DataText.TabIndex = 0;
            // 
            // btnSignature
            // 
            this.btnSignature.Location = new System.Drawing.Point(157, 255);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(413, 40);
            this.btnSignature.TabIndex = 1;
            this.btnSignature.Text = "署名";
            this.btnSignature.UseVisualStyleBackColor = true;
            this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // SigText
            // 
            this.SigText.Location = new System.Drawing.Point(55, 316);
            this.SigText.Multiline = true;
            this.SigText.Name = "SigText";
            this.SigText.Size = new System.Drawing.Size(664, 178);
            this.SigText.TabIndex = 2;
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(171, 500);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(383, 42);
            this.btnVerify.TabIndex = 3;
            this.btnVerify.Text = "検証";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // SigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 571);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.SigText);
            this.Controls.Add(this.btnSignature);
            this.Controls.Add(this.DataText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RSA署名/検証";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox DataText;
        private System.Windows.Forms.Button btnSignature;
        private System.Windows.Forms.TextBox SigText;
        private System.Windows.Forms.Button btnVerify;
    }
}
