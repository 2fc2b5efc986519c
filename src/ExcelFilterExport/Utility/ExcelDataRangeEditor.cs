/*
 * A user control for choosing where data sits in a sheet: a title row, a data start row and
 * column, and an optional end row and end column, each 1 or more. SetDataRange loads a descriptor
 * into the controls and GetDataRange builds a new one from them. Each checkbox enables or disables
 * its number box through its CheckedChanged handler. A small converter turns column letters,
 * picked from the combo box or typed in, into a column number shown in a read-only box.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ExcelFilterExport.Descriptor;

namespace ExcelFilterExport.Utility
{
    /// <summary>
    /// Excel数据区域编辑控件
    /// </summary>
    public partial class ExcelDataRangeEditor : UserControl
    {
        public ExcelDataRangeEditor()
        {
            InitializeComponent();
            // Checked raises CheckedChanged only when the value changes, so each box is set twice
            // in turn to make its handler run; the title row ends enabled and the end row and end
            // column disabled.
            chbHasTitle.Checked = false;
            chbHasTitle.Checked = true;
            chbHasEndRow.Checked = true;
            chbHasEndRow.Checked = false;
            chbHasEndCol.Checked = true;
            chbHasEndCol.Checked = false;

            List<string> letters = new List<string>();
            char first = 'A';
            char last = 'Z';
            // count is 26, one item per letter A to Z.
            for (int count = last - first + 1, i = 0; i < count; i++)
            {
                letters.Add(((char)(first + i)).ToString());
            }
            cmbAlphabet.DataSource = letters;
        }

        public void SetDataRange(ExcelDataRangeDescriptor dataRange)
        {
            // Setting the checkboxes here also runs their handlers, keeping the number boxes'
            // Enabled state in step; each index must lie within its box's Minimum and Maximum, or
            // NumericUpDown.Value throws.
            chbHasTitle.Checked = dataRange.HasTitle;
            chbHasEndRow.Checked = dataRange.HasEndRow;
            chbHasEndCol.Checked = dataRange.HasEndCol;
            numTitleRowIndex.Value = dataRange.TitleRowIndex;
            numDataStartRowIndex.Value = dataRange.DataStartRowIndex;
            numDataEndRowIndex.Value = dataRange.DataEndRowIndex;
            numDataStartColIndex.Value = dataRange.DataStartColIndex;
            numDataEndColIndex.Value = dataRange.DataEndColIndex;
        }

        public ExcelDataRangeDescriptor GetDataRange()
        {
            // Indexes are read even from disabled boxes, so the descriptor always carries all five
            // numbers alongside the flags.
            return new ExcelDataRangeDescriptor()
            {
                HasTitle = chbHasTitle.Checked,
                HasEndRow = chbHasEndRow.Checked,
                TitleRowIndex = (int)numTitleRowIndex.Value,
                DataStartRowIndex = (int)numDataStartRowIndex.Value,
                DataEndRowIndex = (int)numDataEndRowIndex.Value,
                HasEndCol = chbHasEndCol.Checked,
                DataStartColIndex = (int)numDataStartColIndex.Value,
                DataEndColIndex = (int)numDataEndColIndex.Value
            };
        }

        private void chbHasTitle_CheckedChanged(object sender, EventArgs e)
        {
            numTitleRowIndex.Enabled = chbHasTitle.Checked;
        }

        private void chbHasEndRow_CheckedChanged(object sender, EventArgs e)
        {
            numDataEndRowIndex.Enabled = chbHasEndRow.Checked;
        }

        private void cmbAlphabet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A letter is appended only while the text is shorter than MaxLength. Choosing the
            // letter that is already selected raises no event, so a repeated letter has to be
            // typed.
            if (cmbAlphabet.SelectedItem != null && txtAlphabet.MaxLength > txtAlphabet.Text.Length)
            {
                txtAlphabet.Text += cmbAlphabet.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// 将列字母换算为列号
        /// </summary>
        private void txtAlphabet_TextChanged(object sender, EventArgs e)
        {
            // Upper-casing first lets lowercase input count, and the result shows in the read-only
            // txtNumber box whether the text was typed or built from the combo box.
            string text = Regex.Replace(txtAlphabet.Text.ToUpper(), "[^A-Z]", "");
            char first = 'A';
            char last = 'Z';
            int radix = last - first + 1;
            int number = 0;
            for (int i = 0; i < text.Length; i++)
            {
                // Letters are digits 1..26 in base 26 with no zero, so "AB" = 1*26 + 2 = 28 and
                // "ZZZZ" = 475254. Other characters are skipped; empty text gives 0.
                number += (int)((text[i] - first + 1) * Math.Pow(radix, text.Length - i - 1));
            }
            txtNumber.Text = number.ToString();
        }

        private void chbHasEndCol_CheckedChanged(object sender, EventArgs e)
        {
            numDataEndColIndex.Enabled = chbHasEndCol.Checked;
        }
    }
}
