/*
 * Checks the plug-in entry against the host's interfaces and the rights list in EIP_RIGHTS.
 * Parallel runs are turned off for the whole assembly because these tests and BandGridFormTests
 * change process-wide state, namely an environment variable and the working directory.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Torvoza.Plugin.Tests
{
    using PluginManager;
    using System;
    using System.IO;
    using Xunit;

    public class PluginTests
    {
        [Fact]
        public void EntryAnswersTheHost()
        {
            object plugin = new ExtenUpdatesPurchasePrice();
            IPluginEx entry = (IPluginEx)plugin;
            IPluginCheckDataBySetting setting = (IPluginCheckDataBySetting)plugin;
            // Both file names the plug-in reports must equal the file name of its own assembly.
            string file = Path.GetFileName(typeof(ExtenUpdatesPurchasePrice).Assembly.Location);
            Assert.Equal("批量更新采购价", entry.GetText());
            Assert.Equal("", entry.ReplaceModule());
            Assert.Equal(file, setting.PluginFileName());
            Assert.Equal(file, setting.SystemFileName());
            Environment.SetEnvironmentVariable("EIP_RIGHTS", setting.MappingID);
            Assert.True(entry.IsHaveRight());
        }

        [Fact]
        public void AccessFollowsTheUsersRights()
        {
            IPluginEx entry = new ExtenUpdatesPurchasePrice();
            // Access is granted when the key is one entry of the comma-separated list, not only
            // when it stands alone.
            Environment.SetEnvironmentVariable("EIP_RIGHTS", "Other,UpdatesPurchasePricePlugin");
            Assert.True(entry.IsHaveRight());
            Environment.SetEnvironmentVariable("EIP_RIGHTS", "Other");
            Assert.False(entry.IsHaveRight());
        }
    }
}
