/*
 * Declares a plugin entry for batch updating purchase prices. It supplies the display text and the
 * access check, names the plugin DLL, and returns empty strings for the replaced module and both
 * validators.
 */
namespace Torvoza.Plugin
{
    using PluginManager;
    using Torvoza.Eip;

    public class ExtenUpdatesPurchasePrice : IPluginEx, IPluginCheckDataBySetting
    {
        string IPluginEx.GetText()
        {
            return "批量更新采购价";
        }

        bool IPluginEx.IsHaveRight()
        {
            // The access check uses the same key that MappingID returns.
            return AccessRightManager.IsHaveRight("UpdatesPurchasePricePlugin");
        }

        string IPluginEx.ReplaceModule()
        {
            return "";
        }

        public string MappingID
        {
            get
            {
                return "UpdatesPurchasePricePlugin";
            }
        }

        public string PluginFileName()
        {
            return "Torvoza.Plugin.UpdatesPurchasePrice.dll";
        }

        public string PluginValidatorName()
        {
            return "";
        }

        public string SystemFileName()
        {
            return "Torvoza.Plugin.UpdatesPurchasePrice.dll";
        }

        public string SystemValidatorName()
        {
            return "";
        }
    }
}
