/*
 * Maps editor group names to editing controls for the DIG_GENE driver, and answers summary, name
 * and maker-name queries. NewGUI picks a control for each group, then attaches the driver's APIs
 * and the group name to it. GetPropertySummary reuses NewGUI with the port group to produce the
 * port summary. Name and maker name are read from a resource named after the runtime type's
 * namespace, and parameter queries pass straight to the base class.
 */
using System;
using System.Text;

namespace BradeVel.Drivers.DIG_GENE
{
    /// <summary>
    /// DIG_GENE 驱动设备属性编辑控件
    /// </summary>
    public class DriverProperty : BaseClasses.EditDriver.DriverProperty
    {
        ///<summary>
        ///构造方法
        ///</summary>
        public DriverProperty()
            : base()
        {
        }

        ///<summary>
        ///根据设备类型名返回 IDriverControl 接口对象的实例
        ///</summary>
        ///<param name="DriverID">设备ID</param>
        ///<param name="Group">设备类型名</param>
        public override BradeVel.BaseClasses.EditDriver.IDriverControl NewGUI(System.UInt32 DriverID, System.String Group)
        {
            BradeVel.BaseClasses.EditDriver.IDriverControl _pDriverControl = null;
            // The bit, word and system device groups share one device control, the port group gets
            // its own control, and the machine group defers to the base class; an unknown group
            // returns null before any setup.
            switch (Group)
            {
                case "guiportlan":
                    _pDriverControl = new PortLANControl_DIG_GENE();
                    break;
                case "guibitdevice":
                    _pDriverControl = new DeviceControl_DIG_GENE();
                    break;
                case "guiworddevice":
                    _pDriverControl = new DeviceControl_DIG_GENE();
                    break;
                case "guidsystemdevice":
                    _pDriverControl = new DeviceControl_DIG_GENE();
                    break;
                case "guimachinelan":
                    _pDriverControl = base.NewGUI(DriverID, Group);
                    break;
                default:
                    return null;
            }
            // The base call can yield null for the machine group. The two assignments below cast
            // to DriverControl, so every control returned here must derive from it.
            if (_pDriverControl == null)
            {
                return null;
            }
            ((BradeVel.BaseClasses.EditDriver.DriverControl)_pDriverControl).DriverAPIs = this.DriverAPIs(DriverID);
            ((BradeVel.BaseClasses.EditDriver.DriverControl)_pDriverControl).Group = Group;
            return _pDriverControl;
        }

        ///<summary>
        ///查询设备参数
        ///</summary>
        public override UInt32 InQuiry(System.UInt32 DriverID, System.String Key)
        {
            return base.InQuiry(DriverID, Key);
        }

        ///<summary>
        ///返回指定设类型名对应的设备摘要信息
        ///若不支持请返回 null
        ///</summary>
        ///<param name="DriverID">设备ID</param>
        ///<param name="strKey">
        ///端口摘要为"[lan,summary]"，节点摘要为"[node,summary]"
        ///</param>
        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            BradeVel.BaseClasses.EditDriver.DriverControl _pDriverControl = null;
            switch (strKey)
            {
                case "[lan,summary]":
                    _pDriverControl = this.NewGUI(DriverID, "guiportlan") as BradeVel.BaseClasses.EditDriver.DriverControl;
                    break;
                case "[node,summary]":
                    _pDriverControl = null;
                    break;
            }
            // The node key, and any key other than the port key, leaves the control null, so the
            // method returns null for them.
            if (_pDriverControl == null)
            {
                return null;
            }
            // The port control already carries the driver's APIs and group from NewGUI when it
            // builds the summary.
            return _pDriverControl.GetSummary();
        }

        ///<summary>
        ///返回指定设备类型的名字
        ///若不支持请返回null
        ///</summary>
        public override object GetPropertyName(uint DriverID)
        {
            // For this class the base name is "BradeVel.Drivers.DIG_GENE.String", looked up in the
            // executing assembly; a new ResourceManager is built on each call.
            string _strResourceName = string.Format("{0}.String", base.GetType().Namespace);
            System.Resources.ResourceManager _pResourceManager = new System.Resources.ResourceManager(_strResourceName, System.Reflection.Assembly.GetExecutingAssembly());
            return _pResourceManager.GetString("Name");
        }

        ///<summary>
        ///返回指定设备类型的所属厂家名
        ///若不支持请返回null
        ///</summary>
        public override object GetPropertyMakerName(uint DriverID)
        {
            // Same resource lookup as GetPropertyName, with the key "MakerName" instead of "Name".
            string _strResourceName = string.Format("{0}.String", base.GetType().Namespace);
            System.Resources.ResourceManager _pResourceManager = new System.Resources.ResourceManager(_strResourceName, System.Reflection.Assembly.GetExecutingAssembly());
            return _pResourceManager.GetString("MakerName");
        }
    }
}
