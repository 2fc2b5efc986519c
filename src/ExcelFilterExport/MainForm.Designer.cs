namespace ExcelFilterExport
{
    partial class MainForm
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
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.excelDataRangeEditor = new ExcelFilterExport.Utility.ExcelDataRangeEditor();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.TabIndex = 0;
            // 
            // excelDataRangeEditor
            // 
            this.excelDataRangeEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.excelDataRangeEditor.Name = "excelDataRangeEditor";
            this.excelDataRangeEditor.Size = new System.Drawing.Size(684, 152);
            this.excelDataRangeEditor.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(684, 36);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 560);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.excelDataRangeEditor);
            this.Controls.Add(this.btnSave);
            this.Name = "MainForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PropertyGrid propertyGrid;
        private ExcelFilterExport.Utility.ExcelDataRangeEditor excelDataRangeEditor;
        private System.Windows.Forms.Button btnSave;
    }
}
