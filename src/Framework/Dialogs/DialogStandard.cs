/*
 * Builds the program's message dialog. The constructor lays out an icon box, a bold message label,
 * a small hints label and a bottom row for buttons, and puts one OK button into Buttons. The
 * caller sets DialogIcon, the texts and Buttons, then calls ShowDialog. ShowDialog turns the icon
 * choice into a system icon, refills the button row from Buttons and shows the dialog modally over
 * the main window. It returns the Tag of the button that was clicked.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Norletec.Framework.Controls;

namespace Norletec.Framework.Dialogs
{
    public enum DialogIcon
    {
        None,
        Information,
        Warning,
        Error,
        Question,
    }

    internal static class NativeMethodsW
    {
        /// <summary>
        /// The window title of the program's task dialogs.
        /// </summary>
        public static readonly string TASKDIALOG_TITLE = ThisProgram.Title;
    }

    /// <summary>
    /// A message dialog with icon, message, hints and a row of buttons. It starts with one OK
    /// button; ShowDialog returns the Tag of the button clicked, and Cancel when it is closed.
    /// </summary>
    public class DialogStandard : DialogFormBase
    {
        private readonly PictureBox pictureIcon = new PictureBox();
        private readonly XLabel labelMessage = new XLabel();
        private readonly XLabel labelHints = new XLabel();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();

        public DialogStandard()
        {
            ClientSize = new Size(480, 170);
            Padding = new Padding(12);

            pictureIcon.SetBounds(12, 12, 32, 32);
            labelMessage.SetBounds(60, 12, 408, 60);
            labelMessage.XFont = XFonts.NormalBold;
            labelHints.SetBounds(60, 76, 408, 36);
            labelHints.XFont = XFonts.Small;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 44;
            // Right-to-left flow puts the first button of Buttons at the right edge, with each
            // later one to its left.
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            Controls.AddRange(new Control[] { pictureIcon, labelMessage, labelHints, panelButtons });

            // This default button stays in Buttons, so a caller who wants other buttons must
            // remove it, or it is shown as well.
            Buttons.Add(new XButton() { Text = "OK", Tag = DialogResult.OK });
        }

        #region Public Properties

        public DialogIcon DialogIcon { get; set; }

        public string TitleText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string MessageText
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }

        public string HintsText
        {
            get { return labelHints.Text; }
            set { labelHints.Text = value; }
        }

        public Collection<Button> Buttons { get; } = new Collection<Button>();

        #endregion

        public new DialogResult ShowDialog()
        {
            // None, and any value not matched here, leaves the icon null, so the picture box stays
            // empty.
            Icon icon = DialogIcon == DialogIcon.Error ? SystemIcons.Error : DialogIcon == DialogIcon.Warning ? SystemIcons.Warning
                : DialogIcon == DialogIcon.Question ? SystemIcons.Question : DialogIcon == DialogIcon.Information ? SystemIcons.Information : null;
            pictureIcon.Image = icon?.ToBitmap();

            // Clearing first keeps a repeated ShowDialog from adding the same buttons to the row
            // twice.
            panelButtons.Controls.Clear();
            foreach (Button button in Buttons)
            {
                button.Size = new Size(100, 32);
                // Each button's Tag must hold a DialogResult, or this cast throws.
                button.DialogResult = (DialogResult)button.Tag;
                panelButtons.Controls.Add(button);
            }
            return ShowDialog(ThisProgram.MainForm);
        }
    }
}
