/*
 * Creates a PluginManager, views it through IPluginInfo, and prints what HidePlugin returns.
 */
using System;
using PrireNo;

class Program {
    static void Main() {
        IPluginInfo info = (IPluginInfo)new PluginManager();
        Console.WriteLine("HidePlugin: " + info.HidePlugin());
    }
}
