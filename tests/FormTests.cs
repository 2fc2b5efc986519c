/*
 * Drives the Windows Forms parts without a user: the settings window's load and save, the range
 * editor's mapping to and from a range descriptor and its enabled states, column letter numbers,
 * worker-thread helpers that update controls on the UI thread, and the file name picker. Controls
 * are found by name, so renaming a designer control breaks these tests.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CyreLio.MicroReport.Utility;
using ExcelFilterExport;
using ExcelFilterExport.Descriptor;
using ExcelFilterExport.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Windows Forms tests: they need a display, so the suite runs under xvfb-run.
/// </summary>
public class FormTests
{
    /// <summary>
    /// Searches all nested children and takes the first match; an unknown name throws
    /// IndexOutOfRangeException from the empty result array.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    [Fact]
    public void MainFormSavesTheEditedRangeAndKeepsTheFilters()
    {
        string file = Path.GetTempFileName();
        MicroReportDescriptor settings = new MicroReportDescriptor() { DataSheetName = "Sheet1" };
        settings.ExcelDataRange.HasEndRow = true;
        settings.ExcelDataRange.DataEndRowIndex = 9;
        settings.Filters.Add(new FilterDescriptor() { FieldName = "Amount", CompareOperator = ">", PropertyValue = "10" });
        settings.SaveToFile(file);
        using (MainForm form = new MainForm(file))
        {
            // PerformClick raises Click only when the button can be selected, which needs the form
            // to be visible.
            form.Show();
            Assert.Equal("Sheet1", ((MicroReportDescriptor)Find<PropertyGrid>(form, "propertyGrid").SelectedObject).DataSheetName);
            Find<NumericUpDown>(form, "numDataStartRowIndex").Value = 5;
            Find<Button>(form, "btnSave").PerformClick();
        }
        MicroReportDescriptor saved = MicroReportDescriptor.LoadDescriptor(file);
        // Only the start row was edited; the end row, sheet name and filter must pass through the
        // editor and the save unchanged, and the filter must not be duplicated.
        Assert.Equal(5, saved.ExcelDataRange.DataStartRowIndex);
        Assert.True(saved.ExcelDataRange.HasEndRow);
        Assert.Equal(9, saved.ExcelDataRange.DataEndRowIndex);
        Assert.Equal("Sheet1", saved.DataSheetName);
        Assert.Equal(settings.Filters[0].GetContent(), saved.Filters[0].GetContent());
        Assert.Single(saved.Filters);
    }

    [Fact]
    public void RangeEditorShowsAndReturnsTheRange()
    {
        ExcelDataRangeEditor editor = new ExcelDataRangeEditor();
        Assert.False(Find<NumericUpDown>(editor, "numDataEndRowIndex").Enabled);
        ExcelDataRangeDescriptor range = new ExcelDataRangeDescriptor() { HasTitle = false, TitleRowIndex = 2, DataStartRowIndex = 3, HasEndRow = true, DataEndRowIndex = 9, HasEndCol = true, DataStartColIndex = 2, DataEndColIndex = 4 };
        editor.SetDataRange(range);
        Assert.Equal(range.GetContent(), editor.GetDataRange().GetContent());
        // Each Has flag drives its number box: HasTitle false disables the title row, HasEndRow
        // and HasEndCol true enable the ends, and clearing the end column box disables it at once.
        Assert.False(Find<NumericUpDown>(editor, "numTitleRowIndex").Enabled);
        Assert.True(Find<NumericUpDown>(editor, "numDataEndRowIndex").Enabled);
        Assert.True(Find<NumericUpDown>(editor, "numDataEndColIndex").Enabled);
        Find<CheckBox>(editor, "chbHasEndCol").Checked = false;
        Assert.False(Find<NumericUpDown>(editor, "numDataEndColIndex").Enabled);

        // Values outside the number boxes' ranges throw rather than being clamped: a start row of
        // 0 and a title row of 666667 are both rejected.
        Assert.Throws<ArgumentOutOfRangeException>(() => editor.SetDataRange(new ExcelDataRangeDescriptor() { DataStartRowIndex = 0 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => editor.SetDataRange(new ExcelDataRangeDescriptor() { TitleRowIndex = 666667 }));
    }

    [Fact]
    public void ColumnLettersShowTheirNumber()
    {
        using (Form form = new Form())
        {
            ExcelDataRangeEditor editor = new ExcelDataRangeEditor();
            form.Controls.Add(editor);
            form.Show();
            TextBox letters = Find<TextBox>(editor, "txtAlphabet");
            ComboBox list = Find<ComboBox>(editor, "cmbAlphabet");
            TextBox number = Find<TextBox>(editor, "txtNumber");
            letters.Text = "A";
            list.SelectedIndex = 1;
            Assert.Equal("AB", letters.Text);
            // Columns count in base 26 with A as 1, so AB is 1 × 26 + 2 = 28.
            Assert.Equal("28", number.Text);
            letters.Text = "zzzz";
            // Lower case counts as upper case: zzzz is 26⁴ + 26³ + 26² + 26 = 475254, and an empty
            // text gives 0.
            Assert.Equal("475254", number.Text);
            list.SelectedIndex = 2;
            Assert.Equal("zzzz", letters.Text);
            letters.Text = "";
            Assert.Equal("0", number.Text);
        }
    }

    [Fact]
    public void WorkerThreadUpdatesLandOnTheUiThread()
    {
        using (Form form = new Form())
        {
            Button button = new Button();
            form.Controls.Add(button);
            form.Show();
            // The handler records the thread that raised TextChanged, so the test can tell that
            // the worker's update ran on the UI thread.
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            int textThread = 0;
            button.TextChanged += delegate { textThread = Thread.CurrentThread.ManagedThreadId; };
            Thread worker = new Thread(() =>
            {
                WinUtility.SetControlText("done", button);
                WinUtility.SetControlState(false, button);
                WinUtility.SetControlCursor(Cursors.WaitCursor, button);
                WinUtility.ModalForm(form);
            });
            worker.Start();
            // Pumping messages while waiting lets the UI thread run the calls the worker hands to
            // it; a plain Join would leave them unprocessed.
            while (!worker.Join(10))
                Application.DoEvents();

            Assert.Equal("done", button.Text);
            Assert.Equal(uiThread, textThread);
            Assert.False(button.Enabled);
            Assert.Equal(Cursors.WaitCursor, button.Cursor);
            Assert.False(form.ControlBox || form.MaximizeBox || form.MinimizeBox);
            Assert.Equal(FormStartPosition.CenterScreen, form.StartPosition);
        }
    }

    /// <summary>
    /// Opens the file picker and presses its accept or cancel button from a timer.
    /// </summary>
    static void Pick(Control control, bool accept)
    {
        // The picker blocks this thread, so the timer, which ticks on the UI thread through the
        // dialog's message loop, presses the button after 300 ms.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 300 };
        timer.Tick += delegate
        {
            timer.Stop();
            // The picker is taken to be the newest open form, with both its accept and cancel
            // buttons set.
            Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
            ((Button)(accept ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
        };
        timer.Start();
        WinUtility.OpenFileNameDialog(control);
        timer.Dispose();
    }

    [Fact]
    public void FileNamePickerPutsTheBareNameOnOkOnly()
    {
        string file = Path.GetTempFileName();
        TextBox box = new TextBox() { Text = file };
        // Cancel must leave the text as it was; OK must replace the full path with the bare file
        // name.
        Pick(box, false);
        Assert.Equal(file, box.Text);
        Pick(box, true);
        Assert.Equal(Path.GetFileName(file), box.Text);
    }
}
