/*
 * Declares COM interop types for a plugin manager component: a dispatch events interface with no
 * members, a dual manager interface, a creatable class exposing one plugin-hiding query, and
 * helpers for attaching event sinks. The event provider casts the COM object to
 * IConnectionPointContainer when constructed, and Init then looks up the connection point for the
 * events interface GUID and creates the sink list. PluginManager shares IPluginManager's GUID and
 * names PluginManagerClass as its coclass.
 */
namespace PrireNo {

    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("760B0FBA-D2AC-4BF0-8193-D568FAE39528")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPluginManagerEvents {
    }
    
    [ComEventInterface(typeof(_IPluginManagerEvents), typeof(_IPluginManagerEvents_EventProvider))]
    public interface _IPluginManagerEvents_Event {
    }
    
    [ComImport()]
    [Guid("5A17FDA3-DEA4-4CDF-A6B8-76525190005D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPluginManager {
    }
    
    /// <summary>
    /// The CoClass attribute lets C# code write new PluginManager() and receive a
    /// PluginManagerClass instance typed as this interface.
    /// </summary>
    [ComImport()]
    [Guid("5A17FDA3-DEA4-4CDF-A6B8-76525190005D")]
    [CoClass(typeof(PluginManagerClass))]
    public interface PluginManager : IPluginManager, _IPluginManagerEvents_Event {
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IPluginManagerEvents_SinkHelper : _IPluginManagerEvents {
        
        /// <summary>
        /// Cookie identifying this sink's connection on a connection point; the constructor sets it
        /// to zero.
        /// </summary>
        public int m_dwCookie;

        internal _IPluginManagerEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _IPluginManagerEvents_EventProvider : _IPluginManagerEvents_Event, IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Guid eventsInterfaceId = typeof(_IPluginManagerEvents).GUID;
            // The out argument writes the found connection point straight into the field.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _IPluginManagerEvents_EventProvider(object pPluginManager) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer; no connection point is looked up here.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pPluginManager));
        }

        public void Dispose() {
            // Finalize is protected, so it is reached through reflection; SuppressFinalize then
            // stops the garbage collector from running it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    [ComImport()]
    [Guid("94645699-E762-4BF8-A0C3-DA82DFCB64C4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPluginInfo {
        
        /// <summary>
        /// DispId 1 is the member number IDispatch callers use to invoke HidePlugin.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HidePlugin();
    }
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8F8BF0E8-FA49-469F-86F4-660EBD2F9620")]
    [ComSourceInterfaces("PrireNo._IPluginManagerEvents\0\0")]
    public class PluginManagerClass : IPluginManager, PluginManager, _IPluginManagerEvents_Event, IPluginInfo {
        
        /// <summary>
        /// Being extern with InternalCall, the body comes from the runtime's COM interop, which
        /// forwards the call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HidePlugin();
    }
}
