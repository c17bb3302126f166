/*
 * A NumericUpDown that asks its attached control-area setting to refresh after each up or down
 * step; before InitComponent supplies one, it behaves like a plain NumericUpDown.
 */
using System.Windows.Forms;

namespace BradeVel.Drivers.DIG_GENE
{
    public class ExtendedNumericUpDown : NumericUpDown
    {
        private ControlAreaSetting_DIG_GENE m_CtrlAreaSetting = null;

        public void InitComponent(ControlAreaSetting_DIG_GENE CtrlAreaSetting)
        {
            m_CtrlAreaSetting = CtrlAreaSetting;
        }

        public override void UpButton()
        {
            base.UpButton();

            // The base step runs first, so the refresh sees the new value.
            if (m_CtrlAreaSetting != null)
                m_CtrlAreaSetting.UpdateControlArea();
        }

        public override void DownButton()
        {
            base.DownButton();

            if (m_CtrlAreaSetting != null)
                m_CtrlAreaSetting.UpdateControlArea();
        }
    }
}
