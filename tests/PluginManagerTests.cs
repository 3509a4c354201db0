/*
 * Checks HidePlugin twice: through IPluginInfo with PRIRENO_HIDE set, then on PluginManagerClass
 * after the variable is cleared.
 */
using System;
using PrireNo;
using Xunit;

public class PluginManagerTests {
    [Fact]
    public void HidePluginAnswersTheServer() {
        Environment.SetEnvironmentVariable("PRIRENO_HIDE", "1");
        Assert.True(((IPluginInfo)new PluginManager()).HidePlugin());
        // A null value deletes the variable from this process's environment.
        Environment.SetEnvironmentVariable("PRIRENO_HIDE", null);
        Assert.False(new PluginManagerClass().HidePlugin());
    }
}
