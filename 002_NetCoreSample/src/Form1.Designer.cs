namespace NetCoreSample
{
    partial class Form1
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
            components = new System.ComponentModel.Container();
            ReadGUSN = new Button();
            Timer = new Button();
            Data = new Button();
            RSAEncrypt = new Button();
            LEDON = new Button();
            LEDOFF = new Button();
            LEDBLINK = new Button();
            Rand = new Button();
            Signature = new Button();
            ELTimerBtn = new Button();
            toolTip1 = new ToolTip(components);
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // ReadGUSN
            // 
            ReadGUSN.Location = new Point(30, 117);
            ReadGUSN.Name = "ReadGUSN";
            ReadGUSN.Size = new Size(234, 49);
            ReadGUSN.TabIndex = 3;
            ReadGUSN.Text = "固有SN読込";
            ReadGUSN.UseVisualStyleBackColor = true;
            ReadGUSN.Click += ReadGUSN_Click;
            // 
            // Timer
            // 
            Timer.Location = new Point(287, 104);
            Timer.Name = "Timer";
            Timer.Size = new Size(234, 49);
            Timer.TabIndex = 4;
            Timer.Text = "タイマー";
            toolTip1.SetToolTip(Timer, "バックグラウンドでELのタイマーを起動、プログラムを３０秒スリープ後、ELタイマーの値を表示します");
            Timer.UseVisualStyleBackColor = true;
            // 
            // Data
            // 
            Data.Location = new Point(154, 192);
            Data.Name = "Data";
            Data.Size = new Size(441, 56);
            Data.TabIndex = 6;
            Data.Text = "データ書込/読込";
            Data.UseVisualStyleBackColor = true;
            Data.Click += Data_Click;
            // 
            // RSAEncrypt
            // 
            RSAEncrypt.Location = new Point(154, 267);
            RSAEncrypt.Name = "RSAEncrypt";
            RSAEncrypt.Size = new Size(439, 59);
            RSAEncrypt.TabIndex = 7;
            RSAEncrypt.Text = "RSA暗号化/復号化";
            RSAEncrypt.UseVisualStyleBackColor = true;
            RSAEncrypt.Click += RSAEncrypt_Click;
            // 
            // LEDON
            // 
            LEDON.Location = new Point(30, 34);
            LEDON.Name = "LEDON";
            LEDON.Size = new Size(234, 49);
            LEDON.TabIndex = 0;
            LEDON.Text = "LED点灯";
            LEDON.UseVisualStyleBackColor = true;
            LEDON.Click += LEDON_Click;
            // 
            // LEDOFF
            // 
            LEDOFF.Location = new Point(287, 34);
            LEDOFF.Name = "LEDOFF";
            LEDOFF.Size = new Size(234, 49);
            LEDOFF.TabIndex = 1;
            LEDOFF.Text = "LED消灯";
            LEDOFF.UseVisualStyleBackColor = true;
            LEDOFF.Click += LEDOFF_Click;
            // 
            // LEDBLINK
            // 
            LEDBLINK.Location = new Point(547, 34);
            LEDBLINK.Name = "LEDBLINK";
            LEDBLINK.Size = new Size(234, 49);
            LEDBLINK.TabIndex = 2;
            LEDBLINK.Text = "LED点滅";
            LEDBLINK.UseVisualStyleBackColor = true;
            LEDBLINK.Click += LEDBLINK_Click;
            // 
            // Rand
            // 
            Rand.Location = new Point(547, 117);
            Rand.Name = "Rand";
            Rand.Size = new Size(234, 49);
            Rand.TabIndex = 5;
            Rand.Text = "乱数（32byte）生成";
            Rand.UseVisualStyleBackColor = true;
            Rand.Click += Rand_Click;
            // 
            // Signature
            // 
            Signature.Location = new Point(154, 345);
            Signature.Name = "Signature";
            Signature.Size = new Size(441, 53);
            Signature.TabIndex = 8;
            Signature.Text = "RSA署名/検証";
            Signature.UseVisualStyleBackColor = true;
            Signature.Click += Signature_Click;
            // 
            // ELTimerBtn
            // 
            ELTimerBtn.Location = new Point(287, 117);
            ELTimerBtn.Name = "ELTimerBtn";
            ELTimerBtn.Size = new Size(234, 49);
            ELTimerBtn.TabIndex = 0;
            ELTimerBtn.Text = "タイマー";
            ELTimerBtn.Click += ELTimerBtn_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new Size(28, 28);
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new Point(0, 423);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(815, 22);
            statusStrip1.TabIndex = 9;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Font = new Font("Yu Gothic UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            toolStripStatusLabel1.ForeColor = SystemColors.MenuHighlight;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(0, 13);
            toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            toolStripStatusLabel1.Click += toolStripStatusLabel1_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(12F, 30F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(815, 445);
            Controls.Add(statusStrip1);
            Controls.Add(ELTimerBtn);
            Controls.Add(Signature);
            Controls.Add(Rand);
            Controls.Add(LEDBLINK);
            Controls.Add(LEDOFF);
            Controls.Add(LEDON);
            Controls.Add(RSAEncrypt);
            Controls.Add(Data);
            Controls.Add(ReadGUSN);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Genjiデモ";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Button ReadGUSN;
        private Button Timer;
        private Button Data;
        private Button RSAEncrypt;
        private Button LEDON;
        private Button LEDOFF;
        private Button LEDBLINK;
        private Button Rand;
        private Button Signature;
        private Button ELTimerBtn;
        private ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
    }

    
}
