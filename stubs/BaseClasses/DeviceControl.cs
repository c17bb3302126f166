// Stand-in for the host editor's driver SDK: the host's device address panel.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DeviceControl : DriverControl
    {
        /// <summary>Device code to device type name.</summary>
        protected Hashtable m_Tbl = new Hashtable();

        public DeviceControl()
        {
            Label lbType = new Label();
            lbType.Text = "Device";
            lbType.Location = new Point(8, 10);
            lbType.Size = new Size(60, 16);
            ComboBox combo = new ComboBox();
            combo.Name = "ComboDeviceType";
            combo.Location = new Point(72, 8);
            combo.Size = new Size(120, 21);
            Label lbAddress = new Label();
            lbAddress.Text = "Address";
            lbAddress.Location = new Point(8, 38);
            lbAddress.Size = new Size(60, 16);
            TextBox edit = new TextBox();
            edit.Name = "EditAddress";
            edit.Location = new Point(72, 36);
            edit.Size = new Size(120, 20);
            Controls.AddRange(new Control[] { lbType, combo, lbAddress, edit });
            Size = new Size(210, 68);
        }

        /// <summary>Fills the panel's device types for a group; a driver overrides it.</summary>
        public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
        }
    }
}
