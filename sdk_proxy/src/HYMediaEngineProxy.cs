using System.Runtime.InteropServices;

/// <summary>
/// The native event handler that the media SDK calls: its vtable slot at 0, then the slot at byte 4
/// that holds the GCHandle of the managed wrapper (room for a pointer).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CIHyMediaEngineEventHandler
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct EventHandlerSlot
{
}

public partial class HYMediaEngineProxy
{
    unsafe void _initEnginer()
    {
        eventHandler_ = (CIHyMediaEngineEventHandler*)Module1.@new((uint)sizeof(CIHyMediaEngineEventHandler));
        Module1.AllocWrapperHandle((EventHandlerSlot*)((byte*)eventHandler_ + 4), this);
        m_HYMediaEngine = hymediasdk.IHYMediaEngine.Create(eventHandler_);
    }

    /// <summary>
    /// Releases the engine, then frees the wrapper handle and the handler; a second call finds
    /// nothing left to release.
    /// </summary>
    unsafe void release()
    {
        if (m_HYMediaEngine != null)
        {
            hymediasdk.IHYMediaEngine.Release(m_HYMediaEngine);
            m_HYMediaEngine = null;
        }
        if (eventHandler_ != null)
        {
            Module1.FreeWrapperHandle((EventHandlerSlot*)((byte*)eventHandler_ + 4));
            Module1.delete(eventHandler_);
            eventHandler_ = null;
        }
    }
}
