namespace ExcelFilterExport.Utility
{
    partial class ExcelDataRangeEditor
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
            this.numTitleRowIndex = new System.Windows.Forms.NumericUpDown();
            this.numDataStartRowIndex = new System.Windows.Forms.NumericUpDown();
            this.chbHasTitle = new System.Windows.Forms.CheckBox();
            this.numDataEndRowIndex = new System.Windows.Forms.NumericUpDown();
            this.chbHasEndRow = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbHasEndCol = new System.Windows.Forms.CheckBox();
            this.numDataEndColIndex = new System.Windows.Forms.NumericUpDown();
            this.numDataStartColIndex = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbAlphabet = new System.Windows.Forms.ComboBox();
            this.txtAlphabet = new System.Windows.Forms.TextBox();
            this.txtNumber = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numTitleRowIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataStartRowIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataEndRowIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataEndColIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataStartColIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // numTitleRowIndex
            // 
            this.numTitleRowIndex.Location = new System.Drawing.Point(144, 10);
            this.numTitleRowIndex.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.numTitleRowIndex.Maximum = new decimal(new int[] { 666666, 0, 0, 0 });
            this.numTitleRowIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTitleRowIndex.Name = "numTitleRowIndex";
            this.numTitleRowIndex.Size = new System.Drawing.Size(145, 31);
            this.numTitleRowIndex.TabIndex = 1;
            this.numTitleRowIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numDataStartRowIndex
            // 
            this.numDataStartRowIndex.Location = new System.Drawing.Point(144, 60);
            this.numDataStartRowIndex.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.numDataStartRowIndex.Maximum = new decimal(new int[] { 6666666, 0, 0, 0 });
            this.numDataStartRowIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDataStartRowIndex.Name = "numDataStartRowIndex";
            this.numDataStartRowIndex.Size = new System.Drawing.Size(145, 31);
            this.numDataStartRowIndex.TabIndex = 1;
            this.numDataStartRowIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chbHasTitle
            // 
            this.chbHasTitle.AutoSize = true;
            this.chbHasTitle.Enabled = false;
            this.chbHasTitle.Location = new System.Drawing.Point(10, 10);
            this.chbHasTitle.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.chbHasTitle.Name = "chbHasTitle";
            this.chbHasTitle.Size = new System.Drawing.Size(92, 25);
            this.chbHasTitle.TabIndex = 2;
            this.chbHasTitle.Text = "表头行";
            this.chbHasTitle.UseVisualStyleBackColor = true;
            this.chbHasTitle.CheckedChanged += new System.EventHandler(this.chbHasTitle_CheckedChanged);
            // 
            // numDataEndRowIndex
            // 
            this.numDataEndRowIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numDataEndRowIndex.Location = new System.Drawing.Point(438, 62);
            this.numDataEndRowIndex.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.numDataEndRowIndex.Maximum = new decimal(new int[] { 6666666, 0, 0, 0 });
            this.numDataEndRowIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDataEndRowIndex.Name = "numDataEndRowIndex";
            this.numDataEndRowIndex.Size = new System.Drawing.Size(234, 31);
            this.numDataEndRowIndex.TabIndex = 1;
            this.numDataEndRowIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chbHasEndRow
            // 
            this.chbHasEndRow.AutoSize = true;
            this.chbHasEndRow.Location = new System.Drawing.Point(304, 64);
            this.chbHasEndRow.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.chbHasEndRow.Name = "chbHasEndRow";
            this.chbHasEndRow.Size = new System.Drawing.Size(134, 25);
            this.chbHasEndRow.TabIndex = 2;
            this.chbHasEndRow.Text = "数据结束行";
            this.chbHasEndRow.UseVisualStyleBackColor = true;
            this.chbHasEndRow.CheckedChanged += new System.EventHandler(this.chbHasEndRow_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 63);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "数据开始行";
            // 
            // chbHasEndCol
            // 
            this.chbHasEndCol.AutoSize = true;
            this.chbHasEndCol.Location = new System.Drawing.Point(304, 105);
            this.chbHasEndCol.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.chbHasEndCol.Name = "chbHasEndCol";
            this.chbHasEndCol.Size = new System.Drawing.Size(134, 25);
            this.chbHasEndCol.TabIndex = 6;
            this.chbHasEndCol.Text = "数据结束列";
            this.chbHasEndCol.UseVisualStyleBackColor = true;
            this.chbHasEndCol.CheckedChanged += new System.EventHandler(this.chbHasEndCol_CheckedChanged);
            // 
            // numDataEndColIndex
            // 
            this.numDataEndColIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numDataEndColIndex.Location = new System.Drawing.Point(438, 103);
            this.numDataEndColIndex.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.numDataEndColIndex.Maximum = new decimal(new int[] { 6666666, 0, 0, 0 });
            this.numDataEndColIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDataEndColIndex.Name = "numDataEndColIndex";
            this.numDataEndColIndex.Size = new System.Drawing.Size(234, 31);
            this.numDataEndColIndex.TabIndex = 5;
            this.numDataEndColIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numDataStartColIndex
            // 
            this.numDataStartColIndex.Location = new System.Drawing.Point(144, 101);
            this.numDataStartColIndex.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.numDataStartColIndex.Maximum = new decimal(new int[] { 6666666, 0, 0, 0 });
            this.numDataStartColIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDataStartColIndex.Name = "numDataStartColIndex";
            this.numDataStartColIndex.Size = new System.Drawing.Size(145, 31);
            this.numDataStartColIndex.TabIndex = 4;
            this.numDataStartColIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 104);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "数据开始列";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(301, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 21);
            this.label3.TabIndex = 7;
            this.label3.Text = "列换算：";
            // 
            // cmbAlphabet
            // 
            this.cmbAlphabet.FormattingEnabled = true;
            this.cmbAlphabet.Location = new System.Drawing.Point(380, 11);
            this.cmbAlphabet.Name = "cmbAlphabet";
            this.cmbAlphabet.Size = new System.Drawing.Size(58, 29);
            this.cmbAlphabet.TabIndex = 8;
            this.cmbAlphabet.SelectedIndexChanged += new System.EventHandler(this.cmbAlphabet_SelectedIndexChanged);
            // 
            // txtAlphabet
            // 
            this.txtAlphabet.Location = new System.Drawing.Point(445, 11);
            this.txtAlphabet.MaxLength = 4;
            this.txtAlphabet.Name = "txtAlphabet";
            this.txtAlphabet.Size = new System.Drawing.Size(81, 31);
            this.txtAlphabet.TabIndex = 9;
            this.txtAlphabet.TextChanged += new System.EventHandler(this.txtAlphabet_TextChanged);
            // 
            // txtNumber
            // 
            this.txtNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumber.BackColor = System.Drawing.SystemColors.Info;
            this.txtNumber.Location = new System.Drawing.Point(532, 10);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.ReadOnly = true;
            this.txtNumber.Size = new System.Drawing.Size(140, 31);
            this.txtNumber.TabIndex = 9;
            // 
            // ExcelDataRangeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.txtAlphabet);
            this.Controls.Add(this.cmbAlphabet);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chbHasEndCol);
            this.Controls.Add(this.numDataEndColIndex);
            this.Controls.Add(this.numDataStartColIndex);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chbHasEndRow);
            this.Controls.Add(this.chbHasTitle);
            this.Controls.Add(this.numDataEndRowIndex);
            this.Controls.Add(this.numDataStartRowIndex);
            this.Controls.Add(this.numTitleRowIndex);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "ExcelDataRangeEditor";
            this.Size = new System.Drawing.Size(684, 152);
            ((System.ComponentModel.ISupportInitialize)(this.numTitleRowIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataStartRowIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataEndRowIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataEndColIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataStartColIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numTitleRowIndex;
        private System.Windows.Forms.NumericUpDown numDataStartRowIndex;
        private System.Windows.Forms.CheckBox chbHasTitle;
        private System.Windows.Forms.NumericUpDown numDataEndRowIndex;
        private System.Windows.Forms.CheckBox chbHasEndRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbHasEndCol;
        private System.Windows.Forms.NumericUpDown numDataEndColIndex;
        private System.Windows.Forms.NumericUpDown numDataStartColIndex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbAlphabet;
        private System.Windows.Forms.TextBox txtAlphabet;
        private System.Windows.Forms.TextBox txtNumber;
    }
}
