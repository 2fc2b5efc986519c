/*
 * Edits one report settings file: the constructor loads it into a property grid and a range
 * editor, and saving writes both back to the same path.
 */
using System;
using System.Windows.Forms;
using ExcelFilterExport.Descriptor;

namespace ExcelFilterExport
{
    /// <summary>
    /// 报表设置窗口
    /// </summary>
    public partial class MainForm : Form
    {
        private string fileName;

        private MicroReportDescriptor descriptor;

        public MainForm(string fileName)
        {
            InitializeComponent();
            this.fileName = fileName;
            Text = fileName;
            descriptor = MicroReportDescriptor.LoadDescriptor(fileName);
            propertyGrid.SelectedObject = descriptor;
            excelDataRangeEditor.SetDataRange(descriptor.ExcelDataRange);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Range edits reach the descriptor only through this copy-back; the filters and other
            // grid fields are written as loaded.
            descriptor.ExcelDataRange = excelDataRangeEditor.GetDataRange();
            descriptor.SaveToFile(fileName);
        }
    }
}
