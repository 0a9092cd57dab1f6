namespace ItrWDoc
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The source interface that notifies a document being loaded.
    /// </summary>
    [Guid("87a060cf-1e77-4cd5-b009-527a92e76a25")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __DocNotifier
    {
        void OnLoading(string cDocFullPath, object X);
    }

    public delegate void __DocNotifier_OnLoadingEventHandler(string cDocFullPath, object X);

    [ComEventInterface(typeof(__DocNotifier), typeof(__DocNotifier_EventProvider))]
    public interface __DocNotifier_Event
    {
        event __DocNotifier_OnLoadingEventHandler OnLoading;
    }

    internal sealed partial class __DocNotifier_EventProvider
    {
        /// <summary>
        /// Ends every subscription, as the last remove does: each listed sink is unadvised and the
        /// connection point released, so the next add looks it up again.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (__DocNotifier_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
