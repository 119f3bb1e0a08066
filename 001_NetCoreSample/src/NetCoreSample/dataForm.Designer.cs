namespace NetCoreSample
{
    partial class dataForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.WriteUnlock = new System.Windows.Forms.Button();
            this.WriteLock = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.textData = new System.Windows.Forms.TextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.MemSize2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // WriteUnlock
            // 
            this.helpProvider1.SetHelpString(this.WriteUnlock, "Data2の書き込みロックを解除します");
            this.WriteUnlock.Location = new System.Drawing.Point(672, 27);
            this.WriteUnlock.Name = "WriteUnlock";
            this.helpProvider1.SetShowHelp(this.WriteUnlock, true);
            this.WriteUnlock.Size = new System.Drawing.Size(168, 53);
            this.WriteUnlock.TabIndex = 2;
            this.WriteUnlock.Text = "書込ロック解除";
            this.WriteUnlock.UseVisualStyleBackColor = true;
            this.WriteUnlock.Click += new System.EventHandler(this.WriteUnlock_Click);
            // 
            // WriteLock
            // 
            this.helpProvider1.SetHelpString(this.WriteLock, "Data2 への書き込みをロック（書き込みできなくなります）");
            this.WriteLock.Location = new System.Drawing.Point(441, 27);
            this.WriteLock.Name = "WriteLock";
            this.helpProvider1.SetShowHelp(this.WriteLock, true);
            this.WriteLock.Size = new System.Drawing.Size(184, 53);
            this.WriteLock.TabIndex = 1;
            this.WriteLock.Text = "書込ロック";
            this.WriteLock.UseVisualStyleBackColor = true;
            this.WriteLock.Click += new System.EventHandler(this.WriteLock_Click);
            // 
            // btnWrite
            // 
            this.helpProvider1.SetHelpKeyword(this.btnWrite, "");
            this.helpProvider1.SetHelpString(this.btnWrite, "入力データをData2に書き込みます");
            this.btnWrite.Location = new System.Drawing.Point(215, 353);
            this.btnWrite.Name = "btnWrite";
            this.helpProvider1.SetShowHelp(this.btnWrite, true);
            this.btnWrite.Size = new System.Drawing.Size(441, 48);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "データ書込";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.helpProvider1.SetHelpString(this.btnRead, "Data2から読み込んだデータを表示します");
            this.btnRead.Location = new System.Drawing.Point(215, 407);
            this.btnRead.Name = "btnRead";
            this.helpProvider1.SetShowHelp(this.btnRead, true);
            this.btnRead.Size = new System.Drawing.Size(441, 41);
            this.btnRead.TabIndex = 5;
            this.btnRead.Text = "データ読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // textData
            // 
            this.helpProvider1.SetHelpString(this.textData, "Data2 領域に書き込むテキストを入力、又は、Data2 から読み込んでデータを表示します");
            this.textData.Location = new System.Drawing.Point(22, 107);
            this.textData.Multiline = true;
            this.textData.Name = "textData";
            this.textData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpProvider1.SetShowHelp(this.textData, true);
            this.textData.Size = new System.Drawing.Size(849, 227);
            this.textData.TabIndex = 3;
            // 
            // MemSize2
            // 
            this.MemSize2.Location = new System.Drawing.Point(55, 27);
            this.MemSize2.Name = "MemSize2";
            this.MemSize2.Size = new System.Drawing.Size(184, 53);
            this.MemSize2.TabIndex = 0;
            this.MemSize2.Text = "メモリー領域サイズ";
            this.MemSize2.UseVisualStyleBackColor = true;
            this.MemSize2.Click += new System.EventHandler(this.MemSize2_Click);
            // 
            // dataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 467);
            this.Controls.Add(this.MemSize2);
            this.Controls.Add(this.textData);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.WriteUnlock);
            this.Controls.Add(this.WriteLock);
            this.Controls.Add(this.btnWrite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ領域#2(Data2) 読書";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button WriteUnlock;
        private System.Windows.Forms.Button WriteLock;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox textData;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button MemSize2;
    }
}
