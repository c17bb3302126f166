// Stand-in for the host editor's driver SDK: the panel a driver hands to the host.
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverControl
    {
    }
}
