/*
 * Shows a custom message box on a DevExpress form. The constructor runs the designer layout and
 * then Initialize, which sets the theme, places the optional icon and lets SetMessageWidth choose
 * a wrap width for the message. It then stacks the optional hyperlink and checkbox below the
 * message, fills the buttons through SetupButtons and SetButtonText, and sizes the form around the
 * labels and the row of right-aligned buttons. The field hyperlinkAddress is shared by the link
 * click handler and CopyToClipboard, and aeroStyle drives the Paint handler. On the Windows-theme
 * path the Close command is grayed through the Win32 system menu, and WndProc drops
 * WM_CONTEXTMENU.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PriroRio.Common;
using DevExpress.LookAndFeel;

namespace PriroRio.UpdateView.Dialogs
{
    public partial class MessageBoxDialog : DevExpress.XtraEditors.XtraForm 
    {
        const int IconSpacing = 12; // space between icon and text
        const int FormBorderSpacing = 18; // space between text and edge of form
        const int LabelBlockTopSpacing = 21; // space above first label
        const int LabelBlockMidSpacing = 10; // space between middle labels
        const int LabelBlockEndSpacing = 40; // space below last label
        const int ButtonSpacing = 6; // space between buttons
        const int ButtonTextPadding = 4; // right spacing between text and button edge for wider buttons
        /// <summary>
        /// Both wrap widths include the icon column: SetMessageWidth subtracts the icon width plus
        /// IconSpacing (32 + 12 = 44), so with an icon the first attempt is 475 - 44 = 431 pixels.
        /// </summary>
        const int FirstWordWrap = 475; // for first attempt at not leaving a single word on next line
        const int SecondWordWrap = 575; // for second attempt at not leaving a single word on next line

        /// <summary>
        /// Because MF_BYCOMMAND is zero, the flag passed in EnableCloseButton makes EnableMenuItem
        /// treat SC_CLOSE as a command ID, not a menu position.
        /// </summary>
        const int SC_CLOSE = 0xF060;
        const int MF_BYCOMMAND = 0x00000000;
        const int MF_GRAYED = 0x00000001;
        const int MF_ENABLED = 0x00000000;
        const Int32 WM_CONTEXTMENU = 0x007B;

        /// <summary>
        /// Set only when a hyperlink is given and stays null otherwise; the click handler opens it
        /// and CopyToClipboard appends it while the link label is visible.
        /// </summary>
        private string hyperlinkAddress;
        /// <summary>
        /// True only on the Windows-theme path on OS major version 6 or later; it is read only by
        /// MessageBoxDialog_Paint.
        /// </summary>
        private bool aeroStyle;

        #region Disable the close button of the MessageBox
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
        #endregion

        /// <summary>
        /// Reads the live control state, so callers read it after the dialog closes. When no
        /// checkbox text was given, Initialize never assigns Checked, so this returns the control's
        /// default.
        /// </summary>
        public bool CheckBoxChecked
        {
            get { return checkEdit.Checked; }
        }

        /// <summary>
        /// InitializeComponent must run first, because Initialize moves and resizes the controls it
        /// creates.
        /// </summary>
        public MessageBoxDialog(string title, string message, AstMessageBoxIcon icon, AstMessageBoxButtons buttons, string hyperlink, string hyperlinkText, string checkBoxText, bool checkBoxChecked, bool useDevExpressSkin)
        {
            InitializeComponent();
            Initialize(title, message, icon, buttons, hyperlink, hyperlinkText, checkBoxText, checkBoxChecked, useDevExpressSkin);
        }

        private void Initialize(string title, string message, AstMessageBoxIcon icon, AstMessageBoxButtons buttons, string hyperlink, string hyperlinkText, string checkBoxText, bool checkBoxChecked, bool useDevExpressSkin)
        {
            // A false useDevExpressSkin selects the Windows theme; a true one makes the form
            // follow the application's default DevExpress look and feel.
            LookAndFeel.UseWindowsXPTheme = !useDevExpressSkin;
            LookAndFeel.UseDefaultLookAndFeel = useDevExpressSkin;

            if (LookAndFeel.UseWindowsXPTheme)
            {
                // Reading Handle inside EnableCloseButton creates the window handle early so that
                // the system menu can be changed; the skinned path hides the whole control box
                // instead.
                EnableCloseButton(false);
                this.BackColor = SystemColors.Control;
                // Major version 6 or higher turns on the light band and separator drawn in
                // MessageBoxDialog_Paint.
                aeroStyle = System.Environment.OSVersion.Version.Major >= 6;
                LookAndFeel.Style = global::DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;

            }
            else
            {
                ControlBox = false;
            }


            // Set window title
            Text = (title != null) ? title : global::PriroRio.UpdateView.Properties.Resources.UpdateServiceDialogTitle;

            // Show the icon
            bool iconVisible = DrawIcon(icon);

            // Determine left coordinates for the message, hyperlink, and checkbox
            int labelLeftIndent = (iconVisible) ? iconBox.Left + iconBox.Width + IconSpacing : FormBorderSpacing;
            // With an icon the indent is 12 + 32 + 12 = 56, which matches the designer's label
            // position; without one it is 18.
            messageLabel.Left = labelLeftIndent;
            hyperlinkLabel.Left = labelLeftIndent;
            checkEdit.Left = labelLeftIndent;

            // Message auto-sizes to width of form if possible
            messageLabel.MaximumSize = new Size((MaximumSize.Width - labelLeftIndent - FormBorderSpacing), messageLabel.MaximumSize.Height);
            // Each label width is capped so the form fits within its 740-pixel MaximumSize: 740 -
            // 56 - 18 = 666 with an icon. SetMessageWidth falls back to this cap for long
            // messages.
            hyperlinkLabel.MaximumSize = new Size((MaximumSize.Width - labelLeftIndent - FormBorderSpacing), hyperlinkLabel.MaximumSize.Height);
            checkEdit.MaximumSize = new Size((MaximumSize.Width - labelLeftIndent - FormBorderSpacing), checkEdit.MaximumSize.Height);
            // Sets messageLabel.Width before the centering below, because that step measures the
            // preferred height at this width.
            SetMessageWidth(message, iconVisible);

            // Center message against icon
            messageLabel.Top = LabelBlockTopSpacing - ((messageLabel.GetPreferredSize(new Size(messageLabel.Width, 0)).Height > Math.Floor(messageLabel.Font.GetHeight())) ? (int)Math.Floor(messageLabel.Font.GetHeight() / 2) : 0);
            // The line above lifts the message by half a line height when it wraps to more than
            // one line (21 - floor(13 / 2) = 15 for a 13-pixel font), so the text stays centered
            // beside the icon. Focus goes to the label so its Ctrl+C handler works right away.
            ActiveControl = messageLabel;
            // labelBlockBottom is the running bottom edge of the label stack; each optional
            // control is placed LabelBlockMidSpacing below it and then moves it down.
            int labelBlockBottom = messageLabel.Top + messageLabel.GetPreferredSize(new Size(messageLabel.Width, 0)).Height;

            // The link is shown whenever an address is given, even an empty one; its display text
            // falls back to the address itself.
            if (hyperlink != null)
            {
                this.hyperlinkAddress = hyperlink;
                this.hyperlinkLabel.Text = (hyperlinkText == null) ? hyperlink : hyperlinkText;
                hyperlinkLabel.Width = hyperlinkLabel.CalcBestSize().Width;
                hyperlinkLabel.Top = labelBlockBottom + LabelBlockMidSpacing;
                labelBlockBottom = hyperlinkLabel.Top + hyperlinkLabel.GetPreferredSize(new Size(hyperlinkLabel.Width, 0)).Height;
                hyperlinkLabel.Visible = true;
            }
            else
            {
                hyperlinkLabel.Visible = false;
            }

            // Unlike the link, the checkbox is hidden for both null and empty text.
            if (!string.IsNullOrEmpty(checkBoxText))
            {
                checkEdit.Text = checkBoxText;
                checkEdit.Checked = checkBoxChecked;
                checkEdit.Width = checkEdit.CalcBestSize().Width;
                checkEdit.Top = labelBlockBottom + LabelBlockMidSpacing;
                labelBlockBottom = checkEdit.Top + checkEdit.GetPreferredSize(new Size(checkEdit.Width, 0)).Height;
                checkEdit.Visible = true;
            }
            else
            {
                checkEdit.Visible = false;
            }

            // Hidden controls still take part in this maximum with their designer widths (52 for
            // the link, 75 for the checkbox).
            int formContentWidth = Math.Max((messageLabel.Width),
                                            (Math.Max((hyperlinkLabel.Width),
                                                      (checkEdit.Width))))
                                   + FormBorderSpacing;
            // Example: a 431-pixel message with an icon gives 431 + 18 = 449, plus the 56 indent =
            // 505.
            int formMinimumWidth = formContentWidth + labelLeftIndent;
            // Leaves 40 pixels below the last label for the button row.
            int formMinimumHeight = labelBlockBottom + LabelBlockEndSpacing;

            // set button text and calculate number of visible buttons to help sizing form
            int buttonsVisible = SetupButtons(buttons);

            // All four buttons are measured, visible or not, and every button receives this one
            // shared width.
            int buttonWidth = Math.Max(button1.CalcBestSize().Width,
                                       Math.Max(button2.CalcBestSize().Width,
                                                Math.Max(button3.CalcBestSize().Width,
                                                         button4.CalcBestSize().Width)));

            // Only buttons wider than the 75-pixel minimum get 4 extra pixels, so their text does
            // not touch the right edge.
            if (buttonWidth > button1.MinimumSize.Width)
            {
                buttonWidth += ButtonTextPadding;
            }
            // The button row may use at most 740 - indent pixels.
            int maxFormWidth = MaximumSize.Width - labelLeftIndent; // x position of the right edge of the rightmost button
            // Right margin plus each visible button and its gap; two 75-pixel buttons give 18 + 2
            // × (75 + 6) = 180.
            int buttonPadding = FormBorderSpacing + buttonsVisible * (buttonWidth + ButtonSpacing);
            // The overflow is split across the visible buttons and rounded down; an overflow of 10
            // with 3 buttons shrinks each by 3, and the row width is clamped to the limit.
            if (buttonPadding > maxFormWidth)
            {
                buttonWidth -= (int)Math.Floor((double)(buttonPadding - maxFormWidth) / buttonsVisible);
                buttonPadding = maxFormWidth;
            }

            // Set button left coordinate
            button1.Width = buttonWidth;
            button2.Width = buttonWidth;
            button3.Width = buttonWidth;
            button4.Width = buttonWidth;
            // The positions use the current form Width, and button1 is the rightmost button. The
            // designer anchors the buttons Bottom|Right, so the Width change below moves them with
            // the right edge.
            button1.Left = Width - FormBorderSpacing - button1.Width;
            button2.Left = button1.Left - ButtonSpacing - button2.Width;
            button3.Left = button2.Left - ButtonSpacing - button3.Width;
            button4.Left = button3.Left - ButtonSpacing - button4.Width;

            // Size to the maximum possible width
            if (formMinimumWidth > buttonPadding)
            {
                // The labels are wider than the button row, so they decide the form width.
                Width = formMinimumWidth;
            }
            else
            {
                // The button row is wider, so the form grows to fit it and the message label
                // stretches to the new right margin.
                Width = buttonPadding + labelLeftIndent;
                messageLabel.Width = Width - labelLeftIndent - FormBorderSpacing;
            }

            // The 23-pixel button height and the bottom margin are added below the label block.
            Height = formMinimumHeight + button1.Height + FormBorderSpacing;

            // Stay in the center of parent
            if (ParentForm == null || !ParentForm.Visible)
            {
                // The designer's CenterParent placement is replaced when no visible ParentForm
                // exists.
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// Returns false for None and for any unknown value, leaving iconBox without an image;
        /// Initialize then starts the labels at FormBorderSpacing.
        /// </summary>
        private bool DrawIcon(AstMessageBoxIcon icon)
        {
            bool iconVisible;

            switch (icon)
            {
                case AstMessageBoxIcon.Error:
                    iconBox.Image = global::System.Drawing.SystemIcons.Error.ToBitmap();
                    iconVisible = true;
                    break;
                case AstMessageBoxIcon.Information:
                    iconBox.Image = global::System.Drawing.SystemIcons.Information.ToBitmap();
                    iconVisible = true;
                    break;
                case AstMessageBoxIcon.Warning:
                    iconBox.Image = global::System.Drawing.SystemIcons.Warning.ToBitmap();
                    iconVisible = true;
                    break;
                case AstMessageBoxIcon.Question:
                    iconBox.Image = global::System.Drawing.SystemIcons.Question.ToBitmap();
                    iconVisible = true;
                    break;
                case AstMessageBoxIcon.None:
                default:
                    iconVisible = false;
                    break;
            }

            return iconVisible;
        }

        /// <summary>
        /// Sets messageLabel.Width and returns the chosen width; the label's MaximumSize must
        /// already be set, because the third attempt reads it.
        /// </summary>
        private int SetMessageWidth(string message, bool iconVisible)
        {
            // MessgeLabel automatically sizes itself
            messageLabel.Text = message;

            // Desired behavior:
            // attempt 1 - label word wraps between FirstWordWrap and MaxWidth
            // attempt 2 - if first attempt renders more than 2 lines, label word wraps between SecondWordWrap and MaxWidth
            // attempt 3 - everything else, label fills to MaxWidth, cropping last word in some cases

            // adjust the minimum width for icon content
            int messageLabelWidth;

            // A message with explicit line breaks keeps its natural width and skips the wrap
            // attempts; the MaximumSize cap still applies.
            if (message.Contains(System.Environment.NewLine))
            {
                messageLabelWidth = messageLabel.CalcBestSize().Width;
            }
            else
            {

                messageLabelWidth = FirstWordWrap - ((iconVisible) ? iconBox.Width + IconSpacing : 0);
                // The check below compares against twice one line's height, i.e. "more than two
                // lines".
                int lineHeight = (int)Math.Floor(messageLabel.Font.GetHeight());
                // Measures the label height when wrapped at the proposed width; the height part of
                // the proposal is one line.
                Size firstAttempt = messageLabel.GetPreferredSize(new Size(messageLabelWidth, lineHeight));

                // With a 13-pixel line, a three-line result (39) exceeds 26 and leads to the wider
                // second attempt.
                if (firstAttempt.Height > 2 * lineHeight)
                {
                    messageLabelWidth = SecondWordWrap - ((iconVisible) ? iconBox.Width + IconSpacing : 0);
                    Size secondAttempt = messageLabel.GetPreferredSize(new Size(messageLabelWidth, lineHeight));

                    // More than three lines even at the wider width makes the label use its full
                    // capped width (666 with an icon).
                    if (secondAttempt.Height > 3 * lineHeight)
                    {
                        messageLabelWidth = messageLabel.MaximumSize.Width;
                    }
                }
            }

            // Stored on the label here; Initialize may widen it again when the button row is
            // wider.
            messageLabel.Width = messageLabelWidth;

            return messageLabelWidth;
        }

        /// <summary>
        /// Maps each button set to texts and DialogResults and returns the number of visible
        /// buttons for sizing. The arguments run from the leftmost button4 to the rightmost
        /// button1.
        /// </summary>
        private int SetupButtons(AstMessageBoxButtons buttons)
        {
            int buttonsVisible;

            switch (buttons)
            {
                case AstMessageBoxButtons.YesNo:
                    // First set button text, then set dialog result.
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_yesButton, DialogResult.Yes,
                        PriroRio.UpdateView.Properties.Resources.Control_noButton, DialogResult.No);
                    // With no AcceptButton and no CancelButton, Enter and Esc do not trigger any
                    // button through the form.
                    AcceptButton = null;
                    CancelButton = null;
                    break;
                case AstMessageBoxButtons.OKCancel:
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_okButton, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_cancelButton, DialogResult.Cancel);
                    AcceptButton = null;
                    CancelButton = null;
                    break;
                // View returns Yes and Proceed returns No. Because button1 (Proceed) is the
                // AcceptButton, pressing Enter yields No, which callers must treat as proceeding.
                case AstMessageBoxButtons.ViewIncompatibilitiesProceedWithInstallation:
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_ViewIncompatibilitiesButton, DialogResult.Yes,
                        PriroRio.UpdateView.Properties.Resources.Control_ProceedWithInstallationButton, DialogResult.No);
                    // Set Install button as the default action
                    this.AcceptButton = this.button1;
                    CancelButton = null;
                    break;
                    case AstMessageBoxButtons.ViewIncompatibilitiesProceedWithDownload:
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_ViewIncompatibilitiesButton, DialogResult.Yes,
                        PriroRio.UpdateView.Properties.Resources.Control_ProceedWithDownloadButton, DialogResult.No);
                    // Set Download button as the default action
                    this.AcceptButton = this.button1;
                    CancelButton = null;
                    break;
                // Three buttons: Save returns Yes, Delete returns No and Continue returns Cancel,
                // from left to right.
                case AstMessageBoxButtons.SaveDeleteContinue:
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_SaveAndExitButton, DialogResult.Yes,
                        PriroRio.UpdateView.Properties.Resources.Control_DeleteAndExitButton, DialogResult.No,
                        PriroRio.UpdateView.Properties.Resources.Control_ContinueDownloadingButton, DialogResult.Cancel);
                    AcceptButton = null;
                    CancelButton = null;
                    break;
                case AstMessageBoxButtons.ResumeDiscard:
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_ResumeSessionButton, DialogResult.Yes,
                        PriroRio.UpdateView.Properties.Resources.Control_DiscardSessionButton, DialogResult.No);
                    AcceptButton = null;
                    CancelButton = null;
                    break;
                // OK and any unrecognized value show a single OK button on button1, which Enter
                // also triggers.
                case AstMessageBoxButtons.OK:
                default:
                    buttonsVisible = this.SetButtonText(null, DialogResult.OK,
                        null, DialogResult.OK,
                        null, DialogResult.OK,
                        PriroRio.UpdateView.Properties.Resources.Control_okButton, DialogResult.OK);
                    // Set OK button as the default action
                    this.AcceptButton = this.button1;
                    CancelButton = null;
                    break;
            }

            return buttonsVisible;
        }

        /// <summary>
        /// A null text hides that button; a hidden button keeps its previous Text and DialogResult,
        /// and the count of non-null texts is returned.
        /// </summary>
        private int SetButtonText(string button4text = null, DialogResult button4result = DialogResult.OK, 
                                  string button3text = null, DialogResult button3result = DialogResult.OK, 
                                  string button2text = null, DialogResult button2result = DialogResult.OK, 
                                  string button1text = null, DialogResult button1result = DialogResult.OK)
        {
            int buttonsVisible = 0;

            button4.Visible = button4text != null;
            if (button4text != null)
            {
                button4.Text = button4text;
                button4.DialogResult = button4result;
                buttonsVisible++;
            }

            button3.Visible = button3text != null;
            if (button3text != null)
            {
                button3.Text = button3text;
                button3.DialogResult = button3result;
                buttonsVisible++;
            }

            button2.Visible = button2text != null;
            if (button2text != null)
            {
                button2.Text = button2text;
                button2.DialogResult = button2result;
                buttonsVisible++;
            }

            button1.Visible = button1text != null;
            if (button1text != null)
            {
                button1.Text = button1text;
                button1.DialogResult = button1result;
                buttonsVisible++;
            }

            return buttonsVisible;
        }

        /// <summary>
        /// Example output: "[Window Title]", the title, a blank line, "[Content]", the message, a
        /// blank line, then "[Yes] [No]". Buttons are listed left to right, and the link adds its
        /// address, not its display text. The checkbox is not included, and the label's Text is
        /// copied as is.
        /// </summary>
        private void CopyToClipboard()
        {
            string content = string.Format("[Window Title]{0}{1}{0}{0}[Content]{0}{2}{0}{0}{3}{4}{5}{6}",
                Environment.NewLine, Text,
                messageLabel.Text + ((hyperlinkLabel.Visible) ? string.Format("{0}{1}", Environment.NewLine, hyperlinkAddress) : string.Empty),
                ((button4.Visible) ? string.Format("[{0}] ", button4.Text) : string.Empty),
                ((button3.Visible) ? string.Format("[{0}] ", button3.Text) : string.Empty),
                ((button2.Visible) ? string.Format("[{0}] ", button2.Text) : string.Empty),
                ((button1.Visible) ? string.Format("[{0}]", button1.Text) : string.Empty));
            Clipboard.SetText(content);
        }

        #region GUI events

        /// <summary>
        /// Opens the stored address, not the displayed text, with a new UrlLauncher for each click.
        /// </summary>
        private void hyperlinkLabel_Click(object sender, EventArgs e)
        {
            UrlLauncher urlLauncher = new UrlLauncher();
            urlLauncher.LaunchUrl(this.hyperlinkAddress);
        }

        /// <summary>
        /// The window below is SystemColors.Control (set in Initialize), so this fill makes a
        /// lighter upper area with a separator 12 pixels above the buttons.
        /// </summary>
        private void MessageBoxDialog_Paint(object sender, PaintEventArgs e)
        {
            // Paint the area above the buttons and draw a separator line
            if (LookAndFeel.UseWindowsXPTheme && aeroStyle)
            {
                int buttonY = button1.Top - IconSpacing;
                e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, new Rectangle(0, 0, Width, buttonY));
                e.Graphics.DrawLine(SystemPens.ControlLight, new Point(0, buttonY), new Point(Width, buttonY));                
            }
        }

        /// <summary>
        /// This and the handlers below run the same Ctrl+C check, so the shortcut copies the dialog
        /// text from the form or from whichever wired control has focus.
        /// </summary>
        private void MessageBoxDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }

        /// <summary>
        /// The message label receives focus in Initialize, so this handler serves Ctrl+C as soon as
        /// the dialog opens.
        /// </summary>
        private void messageLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }

        private void hyperlinkLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }

        /// <summary>
        /// Each of the four button handlers repeats the check, so Ctrl+C works whichever button
        /// holds focus.
        /// </summary>
        private void button1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }

        private void button2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }

        private void button3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }

        private void button4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //Hit Ctrl + C
            {
                CopyToClipboard();
            }
        }
        #endregion

        #region Enable/Disable CloseButton

        /// <summary>
        /// GetSystemMenu with bRevert false returns the window's own menu copy, and the Close item
        /// is grayed or enabled by command ID. Initialize calls this only with false.
        /// </summary>
        void EnableCloseButton(bool enable)
        {
            EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, (uint)(enable ? MF_ENABLED : MF_GRAYED));
        }
        #endregion

        /// <summary>
        /// WM_CONTEXTMENU gets a zero result without reaching the base handler, so the form's
        /// default handling and the context menu are skipped; every other message passes through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //Prevent the context menu from being displayed.
            if (m.Msg == WM_CONTEXTMENU)
            {
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
