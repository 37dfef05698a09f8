/*
 * A read-only view of a device, built in the constructor: each AddRow appends a label and a
 * read-only text box as one auto-sized table row, and a last row holding the close button takes
 * the remaining height.
 */
using System.Drawing;
using System.Windows.Forms;
using Norletec.Framework;
using Norletec.Framework.Controls;
using Norletec.Framework.Dialogs;

namespace Norletec.Instruments.Forms.Dialogs
{
    /// <summary>
    /// Shows the identity and the port of a device as read-only fields.
    /// </summary>
    public class DeviceDetailsDialog : DialogFormBase
    {
        private readonly TableLayoutPanel layout = new TableLayoutPanel();

        public DeviceDetailsDialog(AdxDevice device)
        {
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.Dock = DockStyle.Fill;
            layout.Padding = new Padding(12);
            AddRow("Name:", device.Info.Name);
            AddRow("Serial No:", device.Info.SerialNo);
            AddRow("Module No:", device.Info.ModuleNo);
            AddRow("Software:", device.Info.Software);
            AddRow("Hardware:", device.Info.Hardware);
            AddRow("Build info:", device.Info.BuildInfo);
            AddRow("Port:", device.PortName);
            AddRow("Baudrate:", device.PortBaudrate.ToString());
            AddRow("Address:", device.Address.IpString);

            XButton buttonClose = new XButton { Text = "Close", Size = new Size(100, 30), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // RowCount++ hands out the next free row, 9 after the nine AddRow calls, and raises
            // the count to 10.
            layout.Controls.Add(buttonClose, 1, layout.RowCount++);
            // One button serves as accept and cancel, so Enter and Esc both close the form with
            // OK.
            AcceptButton = CancelButton = buttonClose;

            ClientSize = new Size(480, 340);
            Controls.Add(layout);
            Text = "Device details";
        }

        private void AddRow(string label, string value)
        {
            // Post-increment: the first call gets row 0, and each call grows RowCount by one so
            // the next call gets the next row.
            int row = layout.RowCount++;
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(new XLabel { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            layout.Controls.Add(new XTextEditBox { Text = value, XReadOnly = true, XBackColor = XColors.BackColor, XFrameStyle = XFrameStyles.Bottom, Dock = DockStyle.Top, AutoSize = true }, 1, row);
        }
    }
}
