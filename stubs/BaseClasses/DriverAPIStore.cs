// Stand-in for the host editor's driver SDK: one driver's property store, and the address
// service of its one stand-in device, whose words are numbered 0 to 65535 with bits 00 to 15.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DriverAPIStore : IDriverAPIs
    {
        private const ushort KIND_BIT = 1;
        private const ushort KIND_WORD = 2;

        private readonly Hashtable m_props = new Hashtable();

        public object this[string key]
        {
            get { return m_props[key]; }
            set { m_props[key] = value; }
        }

        /// <summary>The stored keys, for a host that lists them.</summary>
        public ICollection Keys
        {
            get { return m_props.Keys; }
        }

        // Item: bytes 0 and 1 the word number, 2 and 3 the device code (0), 4 the bit; all low
        // byte first.
        private static byte[] MakeItem(int iWord, int iBit)
        {
            return new byte[] { (byte)iWord, (byte)(iWord >> 8), 0, 0, (byte)iBit };
        }

        private static bool ParseNumber(string strText, int iMax, out int iValue)
        {
            iValue = -1;
            if (strText.Length == 0)
                return false;
            foreach (char c in strText)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return int.TryParse(strText, out iValue) && iValue <= iMax;
        }

        public uint StringToDeviceItem(ushort usModel, string strAddress, ref byte[] item, bool bBit)
        {
            if (string.IsNullOrEmpty(strAddress))
                return 1;
            string[] parts = strAddress.Split('.');
            int iWord, iBit = 0;
            if (parts.Length != (bBit ? 2 : 1) || !ParseNumber(parts[0], 65535, out iWord))
                return 1;
            if (bBit && (parts[1].Length > 2 || !ParseNumber(parts[1], 15, out iBit)))
                return 1;
            item = MakeItem(iWord, iBit);
            return 0;
        }

        public uint DeviceItemToString(ushort usModel, byte[] item, ref string strAddress, bool bBit)
        {
            if (item == null || item.Length < 5 || item[2] != 0 || item[3] != 0 || item[4] > 15)
                return 1;
            string strText = (item[0] | (item[1] << 8)).ToString();
            if (bBit)
                strText += "." + item[4].ToString("00");
            strAddress = strText;
            return 0;
        }

        public uint GetDefaultAddress(ushort usModel, ushort usKind, ref byte[] item)
        {
            if (usKind != KIND_BIT && usKind != KIND_WORD)
                return 1;
            item = MakeItem(0, 0);
            return 0;
        }
    }
}
