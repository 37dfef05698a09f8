using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// The status bar at the bottom of the main window: one line of text whose category sets the
    /// bar's colour.
    /// </summary>
    [ToolboxItem(false)]
    public class XFooterPanel : UserControl
    {
        private readonly Label statusLabel = new Label();

        public XFooterPanel()
        {
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            statusLabel.AutoEllipsis = true;
            Controls.Add(statusLabel);
        }

        /// <summary>
        /// Shows the text; the category is a style key such as "FooterStatusErrorBackColor".
        /// </summary>
        public void StatusText(string category, string text)
        {
            BackColor = BackColorOf(category);
            statusLabel.Text = text;
            statusLabel.Refresh();
        }

        private static Color BackColorOf(string category)
        {
            switch (category)
            {
                case "FooterStatusInfoBackColor": return XColors.NorletecBlue.GetColor();
                case "FooterStatusWarningBackColor": return Color.DarkOrange;
                case "FooterStatusErrorBackColor": return Color.Firebrick;
                case "FooterStatusSuccessBackColor": return Color.ForestGreen;
                default: return XColorValues.MainFormDarkColor;
            }
        }
    }
}
