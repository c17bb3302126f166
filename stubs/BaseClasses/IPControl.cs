// Stand-in for the host editor's driver SDK: an IP address field.
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class IPControl : UserControl
    {
        private readonly TextBox m_edit = new TextBox();

        public IPControl()
        {
            m_edit.Dock = DockStyle.Fill;
            Controls.Add(m_edit);
        }

        /// <summary>The address text shown in the field.</summary>
        public override string Text
        {
            get { return m_edit.Text; }
            set { m_edit.Text = value; }
        }
    }
}
