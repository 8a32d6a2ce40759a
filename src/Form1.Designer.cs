namespace LOTO_WinChecker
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
            this.labelLoto = new System.Windows.Forms.Label();
            this.comboBoxLoto = new System.Windows.Forms.ComboBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.buttonLatest = new System.Windows.Forms.Button();
            this.buttonResult = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLoto
            // 
            this.labelLoto.AutoSize = true;
            this.labelLoto.Location = new System.Drawing.Point(12, 15);
            this.labelLoto.Name = "labelLoto";
            this.labelLoto.Size = new System.Drawing.Size(29, 12);
            this.labelLoto.TabIndex = 0;
            this.labelLoto.Text = "種類";
            // 
            // comboBoxLoto
            // 
            this.comboBoxLoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoto.FormattingEnabled = true;
            this.comboBoxLoto.Items.AddRange(new object[] {
            "ロト6",
            "ロト7",
            "ミニロト"});
            this.comboBoxLoto.Location = new System.Drawing.Point(60, 12);
            this.comboBoxLoto.Name = "comboBoxLoto";
            this.comboBoxLoto.Size = new System.Drawing.Size(100, 20);
            this.comboBoxLoto.TabIndex = 1;
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(12, 45);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(29, 12);
            this.labelNumber.TabIndex = 2;
            this.labelNumber.Text = "回号";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(60, 42);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(100, 19);
            this.textBoxNumber.TabIndex = 3;
            // 
            // buttonLatest
            // 
            this.buttonLatest.Location = new System.Drawing.Point(176, 10);
            this.buttonLatest.Name = "buttonLatest";
            this.buttonLatest.Size = new System.Drawing.Size(100, 23);
            this.buttonLatest.TabIndex = 4;
            this.buttonLatest.Text = "最新回を取得";
            this.buttonLatest.UseVisualStyleBackColor = true;
            this.buttonLatest.Click += new System.EventHandler(this.buttonLatest_Click);
            // 
            // buttonResult
            // 
            this.buttonResult.Location = new System.Drawing.Point(176, 40);
            this.buttonResult.Name = "buttonResult";
            this.buttonResult.Size = new System.Drawing.Size(100, 23);
            this.buttonResult.TabIndex = 5;
            this.buttonResult.Text = "当選番号を表示";
            this.buttonResult.UseVisualStyleBackColor = true;
            this.buttonResult.Click += new System.EventHandler(this.buttonResult_Click);
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(12, 78);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(360, 23);
            this.labelResult.TabIndex = 6;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonResult);
            this.Controls.Add(this.buttonLatest);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.comboBoxLoto);
            this.Controls.Add(this.labelLoto);
            this.Name = "Form1";
            this.Text = "LOTO_WinChecker";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLoto;
        private System.Windows.Forms.ComboBox comboBoxLoto;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Button buttonLatest;
        private System.Windows.Forms.Button buttonResult;
        private System.Windows.Forms.Label labelResult;
    }
}
