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
            if (disposing && (components != null))
            {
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
            WriteUnlock = new Button();
            WriteLock = new Button();
            btnWrite = new Button();
            btnRead = new Button();
            textData = new TextBox();
            helpProvider1 = new HelpProvider();
            MemSize2 = new Button();
            SuspendLayout();
            // 
            // WriteUnlock
            // 
            helpProvider1.SetHelpString(WriteUnlock, "Data2の書き込みロックを解除します");
            WriteUnlock.Location = new Point(672, 27);
            WriteUnlock.Name = "WriteUnlock";
            helpProvider1.SetShowHelp(WriteUnlock, true);
            WriteUnlock.Size = new Size(168, 53);
            WriteUnlock.TabIndex = 2;
            WriteUnlock.Text = "書込ロック解除";
            WriteUnlock.UseVisualStyleBackColor = true;
            WriteUnlock.Click += WriteUnlock_Click;
            // 
            // WriteLock
            // 
            helpProvider1.SetHelpString(WriteLock, "Data2 への書き込みをロック（書き込みできなくなります）");
            WriteLock.Location = new Point(441, 27);
            WriteLock.Name = "WriteLock";
            helpProvider1.SetShowHelp(WriteLock, true);
            WriteLock.Size = new Size(184, 53);
            WriteLock.TabIndex = 1;
            WriteLock.Text = "書込ロック";
            WriteLock.UseVisualStyleBackColor = true;
            WriteLock.Click += WriteLock_Click;
            // 
            // btnWrite
            // 
            helpProvider1.SetHelpKeyword(btnWrite, "");
            helpProvider1.SetHelpString(btnWrite, "入力データをData2に書き込みます");
            btnWrite.Location = new Point(215, 353);
            btnWrite.Name = "btnWrite";
            helpProvider1.SetShowHelp(btnWrite, true);
            btnWrite.Size = new Size(441, 48);
            btnWrite.TabIndex = 4;
            btnWrite.Text = "データ書込";
            btnWrite.UseVisualStyleBackColor = true;
            btnWrite.Click += btnWrite_Click;
            // 
            // btnRead
            // 
            helpProvider1.SetHelpString(btnRead, "Data2から読み込んだデータを表示します");
            btnRead.Location = new Point(215, 407);
            btnRead.Name = "btnRead";
            helpProvider1.SetShowHelp(btnRead, true);
            btnRead.Size = new Size(441, 41);
            btnRead.TabIndex = 5;
            btnRead.Text = "データ読込";
            btnRead.UseVisualStyleBackColor = true;
            btnRead.Click += btnRead_Click;
            // 
            // textData
            // 
            helpProvider1.SetHelpString(textData, "Data2 領域に書き込むテキストを入力、又は、Data2 から読み込んでデータを表示します");
            textData.Location = new Point(22, 107);
            textData.Multiline = true;
            textData.Name = "textData";
            textData.ScrollBars = ScrollBars.Vertical;
            helpProvider1.SetShowHelp(textData, true);
            textData.Size = new Size(849, 227);
            textData.TabIndex = 3;
            // 
            // MemSize2
            // 
            MemSize2.Location = new Point(55, 27);
            MemSize2.Name = "MemSize2";
            MemSize2.Size = new Size(184, 53);
            MemSize2.TabIndex = 0;
            MemSize2.Text = "メモリー領域サイズ";
            MemSize2.UseVisualStyleBackColor = true;
            MemSize2.Click += MemSize2_Click;
            // 
            // dataForm
            // 
            AutoScaleDimensions = new SizeF(12F, 30F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(897, 467);
            Controls.Add(MemSize2);
            Controls.Add(textData);
            Controls.Add(btnRead);
            Controls.Add(WriteUnlock);
            Controls.Add(WriteLock);
            Controls.Add(btnWrite);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "dataForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "データ領域#2(Data2) 読書";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Button WriteUnlock;
        private Button WriteLock;
        private Button btnWrite;
        private Button btnRead;
        private TextBox textData;
        private HelpProvider helpProvider1;
        private Button MemSize2;
    }
}
