namespace NetFrameworkSample
{
    partial class dataForm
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
            this.MemSize2 = new System.Windows.Forms.Button();
            this.WriteLock = new System.Windows.Forms.Button();
            this.WriteUnlock = new System.Windows.Forms.Button();
            this.textData = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MemSize2
            // 
            this.MemSize2.Location = new System.Drawing.Point(57, 42);
            this.MemSize2.Name = "MemSize2";
            this.MemSize2.Size = new System.Drawing.Size(197, 54);
            this.MemSize2.TabIndex = 0;
            this.MemSize2.Text = "メモリー領域サイズ";
            this.MemSize2.UseVisualStyleBackColor = true;
            this.MemSize2.Click += new System.EventHandler(this.MemSize2_Click);
            // 
            // WriteLock
            // 
            this.WriteLock.Location = new System.Drawing.Point(349, 42);
            this.WriteLock.Name = "WriteLock";
            this.WriteLock.Size = new System.Drawing.Size(185, 54);
            this.WriteLock.TabIndex = 1;
            this.WriteLock.Text = "書込ロック";
            this.WriteLock.UseVisualStyleBackColor = true;
            this.WriteLock.Click += new System.EventHandler(this.WriteLock_Click);
            // 
            // WriteUnlock
            // 
            this.WriteUnlock.Location = new System.Drawing.Point(540, 42);
            this.WriteUnlock.Name = "WriteUnlock";
            this.WriteUnlock.Size = new System.Drawing.Size(185, 54);
            this.WriteUnlock.TabIndex = 2;
            this.WriteUnlock.Text = "書込ロック解除";
            this.WriteUnlock.UseVisualStyleBackColor = true;
            this.WriteUnlock.Click += new System.EventHandler(this.WriteUnlock_Click);
            // 
            // textData
            // 
            this.textData.Location = new System.Drawing.Point(57, 129);
            this.textData.Multiline = true;
            this.textData.Name = "textData";
            this.textData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textData.Size = new System.Drawing.Size(667, 198);
            this.textData.TabIndex = 3;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(171, 342);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(407, 53);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "データ書込";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(171, 412);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(407, 47);
            this.btnRead.TabIndex = 5;
            this.btnRead.Text = "データ読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 498);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.textData);
            this.Controls.Add(this.WriteUnlock);
            this.Controls.Add(this.WriteLock);
            this.Controls.Add(this.MemSize2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ領域#2(Data2) 読書";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button MemSize2;
        private System.Windows.Forms.Button WriteLock;
        private System.Windows.Forms.Button WriteUnlock;
        private System.Windows.Forms.TextBox textData;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
    }
}
