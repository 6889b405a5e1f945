/*
 * A debug log window, owned by the main form, that shows text lines sent to it from any thread and
 * remembers its own size and position across runs. The constructor builds the controls, sets the
 * title and owner, then restores the saved bounds through getSettings. setOutputText and clearLog
 * hop onto the UI thread with Invoke when called from elsewhere, and the log is wiped once it
 * passes 2000 lines. Closing the form stores its bounds through saveSettings, and CreateParams ORs
 * a flag into the window class style to drop the close button.
 */
namespace Gizmo
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// comunications form class
    /// </summary>
    public partial class communicationsForm : Form
    {
        /// <summary>
        /// ORed into the window class style in CreateParams below.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 512;
        /// <summary>
        /// Reset to false when the form closes.
        /// </summary>
        public bool isShown = false;
        /// <summary>
        /// Matches setOutputText's signature so that method can be sent to Invoke with its text
        /// argument.
        /// </summary>
        private delegate void SetTextCallback(string text);

        public communicationsForm(mainForm mainFormInstance)
        {
            this.InitializeComponent();
            this.Text = mainFormInstance.SoftwareVersion;
            this.Owner = mainFormInstance;
            // Runs after InitializeComponent so MinimumSize is already 300x300 when the saved
            // values are checked against it.
            this.getSettings();
        }

        /// <summary>
        /// override of CreateParams
        /// disables the window close button
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams CP = base.CreateParams;
                // A bitwise OR keeps the base class style bits and adds this one.
                CP.ClassStyle = CP.ClassStyle | CP_NOCLOSE_BUTTON;
                return CP;
            }
        }

        /// <summary>
        /// getSettings from app/user settings
        /// </summary>
        public void getSettings()
        {
            // SIZE : Load from settings
            if ((Properties.Settings.Default.settings_communicationsWindowFormWidth >= this.MinimumSize.Width)
                && (Properties.Settings.Default.settings_communicationsWindowFormHeight >= this.MinimumSize.Height)
                && (Properties.Settings.Default.settings_communicationsWindowFormWidth < SystemInformation.VirtualScreen.Width)
                && (Properties.Settings.Default.settings_communicationsWindowFormHeight < SystemInformation.VirtualScreen.Height)
            )
            {    
                // Size is set before position because the position check below uses this.Width.
                this.Width = Properties.Settings.Default.settings_communicationsWindowFormWidth;
                this.Height = Properties.Settings.Default.settings_communicationsWindowFormHeight;
            } 
            else
            {
                // Out-of-range stored sizes fall back to the minimum; for example, a stored width
                // of 250 is below 300, so the form opens at 300x300.
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }        

            // POSITION : Load from settings
            if (((Properties.Settings.Default.settings_communicationWindowFormLeft + this.Width) >= 0)
                && (Properties.Settings.Default.settings_communicationWindowFormTop >= 0)
                && (Properties.Settings.Default.settings_communicationWindowFormLeft < SystemInformation.VirtualScreen.Width)
                && (Properties.Settings.Default.settings_communicationWindowFormTop < SystemInformation.VirtualScreen.Height)
                )
            {
                // Left may be negative while part of the form stays on screen: Left -100 with
                // Width 400 gives 300, which is kept, while Left -500 gives -100 and resets to
                // 0,0. Top must not be negative.
                this.Left = Properties.Settings.Default.settings_communicationWindowFormLeft;
                this.Top = Properties.Settings.Default.settings_communicationWindowFormTop;
            }
            else
            {
                this.Left = 0;
                this.Top = 0;
            }
        }

        /// <summary>
        /// Save the form size and possition to app/user settings
        /// </summary>
        private void saveSettings()
        {
            // Uses the same range rules as getSettings, so values written here pass its checks on
            // the next load; any failure, including in Save, is swallowed.
            try
            {
                // SAVE SIZE
                if ((this.Width >= this.MinimumSize.Width)
                    && (this.Height >= this.MinimumSize.Height)
                    && (this.Width < SystemInformation.VirtualScreen.Width)
                    && (this.Height < SystemInformation.VirtualScreen.Height)
                )
                {
                    Properties.Settings.Default.settings_communicationsWindowFormWidth = this.Width;
                    Properties.Settings.Default.settings_communicationsWindowFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_communicationsWindowFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_communicationsWindowFormHeight = this.MinimumSize.Height;
                }

                // SAVE POSITION
                if (((this.Left + this.Width) >= 0)
                    && (this.Top >= 0 )
                    && (this.Left < SystemInformation.VirtualScreen.Width)
                    && (this.Top < SystemInformation.VirtualScreen.Height)
                )
                {
                    Properties.Settings.Default.settings_communicationWindowFormLeft = this.Left;
                    Properties.Settings.Default.settings_communicationWindowFormTop = this.Top;
                }
                else
                {
                    Properties.Settings.Default.settings_communicationWindowFormLeft = 0;
                    Properties.Settings.Default.settings_communicationWindowFormTop = 0;
                }

                // ACTUALLY SAVE THE SETTINGS
                Properties.Settings.Default.Save();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// clear the output window log
        /// </summary>
        public void clearLog()
        {
            if (this.logWin.InvokeRequired)
            {
                // Invoke runs clearLog again on the UI thread, where InvokeRequired is false, and
                // waits for it to finish.
                this.Invoke(new MethodInvoker(this.clearLog));
            }
            else
            {
                this.logWin.Clear();
            }
        }

        public void setOutputText(string text)
        {
            if (this.logWin != null)
            {
                if (this.logWin.InvokeRequired)
                {
                    try
                    {
                        SetTextCallback d = new SetTextCallback(this.setOutputText);
                        // Re-enters this method on the UI thread with the same text; a form
                        // disposed during shutdown raises ObjectDisposedException, which is
                        // ignored.
                        this.Invoke(d, new object[] { text });
                    }
                    catch (System.ObjectDisposedException)
                    {
                        ; // NOP
                    }
                }
                else
                {
                    // Past 2000 lines the whole log is cleared, not trimmed, so the new line
                    // starts an empty log.
                    if (this.logWin.Lines.Length > 2000)
                    {
                        this.clearLog();
                    }
                    try
                    {
                        this.logWin.AppendText(text + '\n');
                        // Moving the caret to the end and scrolling to it keeps the newest line in
                        // view.
                        this.logWin.SelectionStart = this.logWin.TextLength;
                        this.logWin.ScrollToCaret();
                    }
                    catch (System.ObjectDisposedException)
                    {
                        ; // NOP
                    }
                }
            }
        }

        /// <summary>
        /// save window size and position
        /// </summary>
        private void communicationsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the bounds while the form still has its final size and position.
            this.saveSettings();
            isShown = false;
        }
    }
}
