// Stand-in for the media SDK (hymediasdk), a device host that is not rebuilt here: the engine is
// created with the event handler, keeps it, and is released. It captures and plays nothing.
namespace hymediasdk
{
    internal unsafe struct IHYMediaEngine
    {
        internal CIHyMediaEngineEventHandler* handler_;

        internal static IHYMediaEngine* Create(CIHyMediaEngineEventHandler* handler)
        {
            IHYMediaEngine* engine = (IHYMediaEngine*)Module1.@new((uint)sizeof(IHYMediaEngine));
            engine->handler_ = handler;
            return engine;
        }

        internal static void Release(IHYMediaEngine* engine)
        {
            Module1.delete(engine);
        }
    }
}
