// Stand-in for the host editor's driver SDK: the panel a driver hands to the host.
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverControl
    {
        /// <summary>Saves (true) or loads (false) the panel; 0 means success.</summary>
        uint DoDataExchange(bool bSave);
    }
}
