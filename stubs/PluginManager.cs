// Stand-in for the host's plug-in interfaces, which no registry serves.
namespace PluginManager
{
    public interface IPluginEx
    {
        string GetText();

        bool IsHaveRight();

        string ReplaceModule();
    }

    public interface IPluginCheckDataBySetting
    {
        string MappingID { get; }

        string PluginFileName();

        string PluginValidatorName();

        string SystemFileName();

        string SystemValidatorName();
    }
}
