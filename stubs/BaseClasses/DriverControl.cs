// Stand-in for the host editor's driver SDK: the base of every driver panel, which moves values
// between controls and the driver's store and builds summaries.
using System.Collections;
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DriverControl : UserControl, IDriverControl
    {
        protected IDriverAPIs m_api;
        protected string m_strGroup;
        /// <summary>Key to caption, for summary lines.</summary>
        protected Hashtable m_TitleTbl = new Hashtable();
        protected bool m_IsSummary;
        protected string m_strSummary = "";
        /// <summary>The driver's own string table.</summary>
        public ResourceManager m_rmString;

        public DriverControl()
        {
            m_rmString = new ResourceManager(string.Format("{0}.String", GetType().Namespace), GetType().Assembly);
        }

        public IDriverAPIs DriverAPIs
        {
            get { return m_api; }
            set
            {
                m_api = value;
                EventSetDriverAPI();
            }
        }

        public string Group
        {
            get { return m_strGroup; }
            set { m_strGroup = value; }
        }

        public virtual void EventSetDriverAPI()
        {
        }

        public virtual uint DoDataExchange(bool bSave)
        {
            return 0;
        }

        /// <summary>A child control by Name, nested ones too; null when there is none.</summary>
        public Control ControlGet(string strName)
        {
            Control[] found = Controls.Find(strName, true);
            return found.Length > 0 ? found[0] : null;
        }

        public void ControlShow(string strName, bool bShow)
        {
            ControlGet(strName).Visible = bShow;
        }

        public void DDX_Text(bool bSave, Control c, string strKey)
        {
            if (bSave)
            {
                m_api[strKey] = c.Text;
                return;
            }
            object value = m_api[strKey];
            if (value != null)
                c.Text = value.ToString();
            if (m_IsSummary)
                AddSummary((string)m_TitleTbl[strKey] ?? strKey, c.Text);
        }

        public void DDX_Check(bool bSave, CheckBox checkBox, string strKey)
        {
            if (bSave)
            {
                m_api[strKey] = checkBox.Checked ? "1" : "0";
                return;
            }
            object value = m_api[strKey];
            if (value != null)
                checkBox.Checked = value.ToString() == "1";
            if (m_IsSummary)
                AddSummary(checkBox.Text, checkBox.Checked ? "1" : "0");
        }

        public virtual void AddSummary(string strTitle, string strValue)
        {
            m_strSummary += string.Format(",{0}={1}", strTitle, strValue);
        }

        /// <summary>The stored settings as "title=value" pairs joined by commas.</summary>
        public string GetSummary()
        {
            m_IsSummary = true;
            m_strSummary = "";
            try
            {
                DoDataExchange(false);
            }
            finally
            {
                m_IsSummary = false;
            }
            return m_strSummary.Length > 0 ? m_strSummary.Substring(1) : m_strSummary;
        }

        public string GetRangeFormat()
        {
            return "{0} - {1}";
        }

        public void ShowRangeError(string strMin, string strMax, bool bHex)
        {
            string strRange = string.Format(GetRangeFormat(), strMin, strMax);
            ShowRangeError(bHex ? strRange + " (hex)" : strRange);
        }

        public virtual void ShowRangeError(string strRange)
        {
            MessageBox.Show(FindForm(),
                m_rmString.GetString("MsgRange1") + "\n" + string.Format(m_rmString.GetString("MsgRange2"), strRange),
                m_rmString.GetString("TitleRange"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public virtual void ShowInputError()
        {
            MessageBox.Show(FindForm(), m_rmString.GetString("MsgInput"), m_rmString.GetString("TitleInput"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
