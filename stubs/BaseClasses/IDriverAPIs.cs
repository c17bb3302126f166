// Stand-in for the host editor's driver SDK: the host's per-driver property store and address service.
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverAPIs
    {
        /// <summary>A stored property; null for a key never set.</summary>
        object this[string key] { get; set; }

        /// <summary>Parses an address into a device item; 0 means success.</summary>
        uint StringToDeviceItem(ushort usModel, string strAddress, ref byte[] item, bool bBit);

        /// <summary>Formats a device item as its normalised address; 0 means success.</summary>
        uint DeviceItemToString(ushort usModel, byte[] item, ref string strAddress, bool bBit);

        /// <summary>The default item of a kind (1 bit, 2 word); 0 means success.</summary>
        uint GetDefaultAddress(ushort usModel, ushort usKind, ref byte[] item);
    }
}
