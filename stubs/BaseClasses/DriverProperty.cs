// Stand-in for the host editor's driver SDK: the base of a driver's property class.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DriverProperty
    {
        private readonly Hashtable m_stores = new Hashtable();

        /// <summary>The one store of a driver, made on first use and kept.</summary>
        public IDriverAPIs DriverAPIs(uint DriverID)
        {
            IDriverAPIs api = (IDriverAPIs)m_stores[DriverID];
            if (api == null)
            {
                api = new DriverAPIStore();
                m_stores[DriverID] = api;
            }
            return api;
        }

        /// <summary>The host's own panel for "guimachinelan"; null for other groups.</summary>
        public virtual IDriverControl NewGUI(uint DriverID, string Group)
        {
            if (Group == "guimachinelan")
                return new DriverControl();
            return null;
        }

        /// <summary>A stored value as a number; 0 when absent or not a number.</summary>
        public virtual uint InQuiry(uint DriverID, string Key)
        {
            uint uiValue;
            if (uint.TryParse(System.Convert.ToString(DriverAPIs(DriverID)[Key]), out uiValue))
                return uiValue;
            return 0;
        }

        public virtual object GetPropertySummary(uint DriverID, string strKey)
        {
            return null;
        }

        public virtual object GetPropertyName(uint DriverID)
        {
            return null;
        }

        public virtual object GetPropertyMakerName(uint DriverID)
        {
            return null;
        }
    }
}
