/*
 * Lets any thread change a Windows Forms control or form, and open the font, colour, file and
 * folder dialogs bound to a control. Every public method follows one pattern: if the caller is not
 * on the thread that owns the control's handle, the method calls itself again on that thread
 * through Control.Invoke and a delegate with the same signature; otherwise it does the work
 * directly. Invoke is synchronous, so a worker thread that calls a dialog method waits until the
 * user closes the dialog. Exceptions raised through Invoke are caught and dropped, so the caller
 * gets no sign that a marshalled call failed.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CyreLio.MicroReport.Utility
{
    public class WinUtility
    {
        /// <summary>
        /// Each delegate's parameter list must match the method it wraps, because Invoke passes the
        /// object array by position; SetControlTextDelegate, for example, takes (string, Control)
        /// to fit SetControlText.
        /// </summary>
        delegate void FormDelegate(Form control);
        delegate void SetControlStateDelegate(bool state, Control control);
        delegate void SetControlTextDelegate(string text, Control control);
        delegate void SetCursorDelegate(Cursor cursor, Control control);
        delegate void DialogDelegate(Control control);
        /// <summary>
        /// Gives the form a fixed dialog look: no maximize box, minimize box or control box, and
        /// centred on screen. It does not show the form, and StartPosition only takes effect when
        /// the form is shown, so call this before Show or ShowDialog.
        /// </summary>
        public static void ModalForm(Form frm)
        {
            if (frm.InvokeRequired)
            {
                try
                {
                    // The array's order must match the delegate's parameters; the call re-enters
                    // ModalForm on the UI thread, where InvokeRequired is false and the else
                    // branch runs.
                    object[] objs = new object[] { frm };
                    frm.Invoke(new FormDelegate(ModalForm), objs);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ControlBox = false;
            }
        }
        /// <summary>
        /// Sets Text on the owning thread; when called from a worker thread, the call blocks until
        /// the UI thread has applied the text.
        /// </summary>
        public static void SetControlText(string text, Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { text, control };
                    control.Invoke(new SetControlTextDelegate(SetControlText), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                control.Text = text;
            }
        }
        /// <summary>
        /// Marshalled the same way as SetControlText; the value goes to Enabled, so false greys the
        /// control out and stops its input.
        /// </summary>
        public static void SetControlState(bool state, Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { state, control };
                    control.Invoke(new SetControlStateDelegate(SetControlState), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                control.Enabled = state;
            }
        }
        /// <summary>
        /// Control.Cursor applies only while the pointer is over this control, not across the whole
        /// application.
        /// </summary>
        public static void SetControlCursor(Cursor cursor, Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { cursor, control };
                    control.Invoke(new SetCursorDelegate(SetControlCursor), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                control.Cursor = cursor;
            }
        }
     

        public static void OpenFontDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { control };
                    control.Invoke(new DialogDelegate(OpenFontDialog), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The dialog opens with the control's current font, and the control changes only
                // on OK, so Cancel leaves it as it was.
                FontDialog dialog = new FontDialog();
                dialog.Font = control.Font;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    control.Font = dialog.Font;
                }
            }
        }

        public static void OpenForeColorDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { control };
                    control.Invoke(new DialogDelegate(OpenForeColorDialog), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Starts from the current ForeColor; only OK writes the chosen colour back.
                ColorDialog dialog = new ColorDialog();
                dialog.Color = control.ForeColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    control.ForeColor = dialog.Color;
                }
            }
        }


        public static void OpenBackColorDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { control };
                    control.Invoke(new DialogDelegate(OpenBackColorDialog), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Same flow as the foreground dialog, but it reads and writes BackColor.
                ColorDialog dialog = new ColorDialog();
                dialog.Color = control.BackColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    control.BackColor = dialog.Color;
                }
            }
        }

        public static void OpenFileNameDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { control };
                    control.Invoke(new DialogDelegate(OpenFileNameDialog), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The control's text seeds the dialog, and on OK only the name part goes back:
                // choosing C:\data\report.xls stores report.xls and drops the folder.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = control.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    control.Text = Path.GetFileName(dialog.FileName);
                }
            }
        }
        public static void OpenFullFileNameDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { control };
                    control.Invoke(new DialogDelegate(OpenFullFileNameDialog), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Unlike OpenFileNameDialog, the whole selected path is written back, so
                // C:\data\report.xls is stored as it is.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = control.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    control.Text = dialog.FileName;
                }
            }
        }

        public static void OpenFolderBrowserDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { control };
                    control.Invoke(new DialogDelegate(OpenFolderBrowserDialog), args);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The control's text preselects the folder, and on OK the chosen folder's full
                // path replaces it.
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.SelectedPath = control.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    control.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
