// Stand-in for the host editor's driver SDK: the host's LAN port panel, one row a setting.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class PortLANControl : DriverControl
    {
        public PortLANControl()
        {
            AddRow(0, "label1", "Own port No.", "udMyPort", 1024, 65535, null);
            Label lbTimeout = AddRow(1, "label2", "Response timeout", "udTimeout", 1, 60, "label3");
            AddRow(2, "label10", "Retry count", "udRetry", 0, 10, null);
            Label lbTxWait = AddRow(3, "label7", "Send wait", "udTxWait", 0, 10000, "label4");
            Controls["label3"].Text = "s";
            Controls["label4"].Text = "ms";
            Button bnDefault = new Button();
            bnDefault.Name = "bnDefault";
            bnDefault.Text = "Default";
            bnDefault.Size = new Size(75, 23);
            Controls.Add(bnDefault);
            Size = new Size(400, 160);
            m_TitleTbl["[lan],timeout"] = lbTimeout.Text;
            m_TitleTbl["[lan],txwait"] = lbTxWait.Text;
        }

        private Label AddRow(int iRow, string strLabel, string strCaption, string strSpin, int iMin, int iMax, string strUnit)
        {
            int y = 8 + 28 * iRow;
            Label label = new Label();
            label.Name = strLabel;
            label.Text = strCaption;
            label.Location = new Point(8, y + 2);
            label.Size = new Size(136, 16);
            NumericUpDown spin = new NumericUpDown();
            spin.Name = strSpin;
            spin.Minimum = iMin;
            spin.Maximum = iMax;
            spin.Location = new Point(150, y);
            spin.Size = new Size(80, 20);
            Controls.Add(label);
            Controls.Add(spin);
            if (strUnit != null)
            {
                Label unit = new Label();
                unit.Name = strUnit;
                unit.Location = new Point(236, y + 2);
                unit.Size = new Size(40, 16);
                Controls.Add(unit);
            }
            return label;
        }

        /// <summary>Switches the panel between TCP (true) and UDP (false); this stand-in's rows serve both.</summary>
        public virtual void ChangeModeDisp(bool bTcp)
        {
        }

        public override void EventSetDriverAPI()
        {
            base.EventSetDriverAPI();
            object lantype = m_api["[lan],lantype"];
            ChangeModeDisp(lantype != null && lantype.ToString() == "2");
        }
    }
}
