/*
 * Bridges COM connection-point events into .NET delegates. The document-notifier event provider
 * wraps a COM object that must implement IConnectionPointContainer and looks up the connection
 * point for a fixed source interface ID on the first subscription. For each added handler it
 * creates a sink helper, advises the connection point with it and keeps the sink and its cookie in
 * a list. When the COM source raises an event it calls the sink's method, which forwards the
 * arguments to the stored delegate if one is set. Removing a handler finds its sink by delegate
 * equality, unadvises it by cookie, and releases the connection point once the last sink is gone;
 * the document-list sink follows the same forwarding pattern for twenty events.
 */
using System;

namespace ItrWDoc
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class __DocNotifier_SinkHelper : __DocNotifier
    {
        /// <summary>
        /// Handler that OnLoading calls from the COM source are forwarded to; null until the event
        /// provider assigns it.
        /// </summary>
        public __DocNotifier_OnLoadingEventHandler m_OnLoadingDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink; remove passes it to Unadvise
        /// to detach exactly this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source when it raises OnLoading; with no delegate set the call does
        /// nothing.
        /// </summary>
        public void OnLoading(string cDocFullPath, object X)
        {
            if (m_OnLoadingDelegate != null)
            {
                m_OnLoadingDelegate(cDocFullPath, X);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, creates sinks;
        /// starts with no cookie and no handler.
        /// </summary>
        internal __DocNotifier_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnLoadingDelegate = null;
        }
    } // ItrWDoc.__DocNotifier_SinkHelper

    internal sealed partial class __DocNotifier_EventProvider : __DocNotifier_Event, IDisposable
    {
        /// <summary>
        /// Source of the connection point; kept for the provider's lifetime so Init can run again
        /// after the last handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink per added handler, in subscription order; null before the first Init and after
        /// the last handler is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet looked up or already released; add uses this to decide whether to
        /// call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the source interface and starts a fresh, empty sink
        /// list; add calls it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // These sixteen bytes form the source interface ID that FindConnectionPoint matches
            // against.
            System.Guid sourceInterfaceId = new System.Guid(new byte[]
                {
                    0xcf,
                    0x60,
                    0xa0,
                    0x87,
                    0x77,
                    0x1e,
                    0xd5,
                    0x4c,
                    0xb0,
                    0x09,
                    0x52,
                    0x7a,
                    0x92,
                    0xe7,
                    0x6a,
                    0x25
                });
            // FindConnectionPoint raises a COM exception if the container has no point for this
            // ID, which leaves m_ConnectionPoint null.
            m_ConnectionPointContainer.FindConnectionPoint(ref sourceInterfaceId, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event __DocNotifier_OnLoadingEventHandler OnLoading
        {
            add
            {
                // Locking the provider instance serializes add and remove, so the list and the
                // connection point change together.
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var tmpSinkHelper = new __DocNotifier_SinkHelper();
                    var tmpCookie = 0;
                    // Advise hands the sink to the COM source and returns its cookie; if Advise
                    // throws, the sink is never added to the list.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Each handler gets its own sink and cookie, so adding the same delegate twice
                    // gives two sinks and two callbacks per event.
                    tmpSinkHelper.m_OnLoadingDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Null when nothing was ever added or all handlers were removed; in that case
                    // removing does nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        int tmpCount;
                        int tmpIndex;
                        __DocNotifier_SinkHelper tmpSinkHelper;

                        tmpCount = m_aEventSinkHelpers.Count;
                        tmpIndex = 0;
                        // Scans the sinks in order and stops at the first match, so at most one
                        // sink is removed per call.
                        if (tmpIndex < tmpCount)
                        {
                            do
                            {
                                tmpSinkHelper = (__DocNotifier_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                                // Matching uses delegate equality (same target and method), so a
                                // handler that is not in the list is ignored, and for a duplicate
                                // only the earliest sink is removed.
                                if (tmpSinkHelper.m_OnLoadingDelegate != null && tmpSinkHelper.m_OnLoadingDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                    // Unadvise detaches the sink on the COM side using the cookie
                                    // saved when it was added.
                                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                    // tmpCount still holds the count from before RemoveAt. If
                                    // other sinks remain, the connection point stays open for
                                    // them.
                                    if (tmpCount > 1)
                                    {
                                        break;
                                    }
                                    // The last sink is gone: release the reference to the
                                    // connection point and clear both fields so a later add calls
                                    // Init again. Example: with one handler tmpCount is 1 and this
                                    // branch runs; with three handlers the loop breaks above and
                                    // two sinks remain.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }

                                tmpIndex++;
                            }
                            while (tmpIndex < tmpCount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RCWHandle must implement IConnectionPointContainer or this cast throws
        /// InvalidCastException; no connection is made until the first handler is added.
        /// </summary>
        public __DocNotifier_EventProvider(object RCWHandle)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWHandle;
        }

        public void Dispose()
        {
            // Calls the type's Finalize, then tells the GC not to run the finalizer again for this
            // object.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    } // ItrWDoc.__DocNotifier_EventProvider

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class __clsDocList_SinkHelper : __clsDocList
    {
        /// <summary>
        /// One delegate per event of the document-list source; each forwarding method checks only
        /// its own field, so an event with no handler set does nothing.
        /// </summary>
        public __clsDocList_AddDocEventHandler m_AddDocDelegate;
        public __clsDocList_RemoveDocEventHandler m_RemoveDocDelegate;
        public __clsDocList_LoadDocEventHandler m_LoadDocDelegate;
        public __clsDocList_DocCurrentLayerChangedEventHandler m_DocCurrentLayerChangedDelegate;
        public __clsDocList_DocChangeLayers4DocEventHandler m_DocChangeLayers4DocDelegate;
        public __clsDocList_DocChangeTxds4DocEventHandler m_DocChangeTxds4DocDelegate;
        public __clsDocList_DocChangeSids4DocEventHandler m_DocChangeSids4DocDelegate;
        public __clsDocList_DocChangePenStyles4DocEventHandler m_DocChangePenStyles4DocDelegate;
        public __clsDocList_DocChangePenColors4DocEventHandler m_DocChangePenColors4DocDelegate;
        public __clsDocList_DocChangeBlkDefs4DocEventHandler m_DocChangeBlkDefs4DocDelegate;
        public __clsDocList_DocAttributeChangedEventHandler m_DocAttributeChangedDelegate;
        public __clsDocList_DocRefreshEventHandler m_DocRefreshDelegate;
        public __clsDocList_ShowModifiedRecs4DocEventHandler m_ShowModifiedRecs4DocDelegate;
        public __clsDocList_RefreshTrPtsEventHandler m_RefreshTrPtsDelegate;
        public __clsDocList_ChangeCurrentEventHandler m_ChangeCurrentDelegate;
        public __clsDocList_OnFullDocEventHandler m_OnFullDocDelegate;
        public __clsDocList_NameChangedEventHandler m_NameChangedDelegate;
        public __clsDocList_DocSaveBeginEventHandler m_DocSaveBeginDelegate;
        public __clsDocList_DocIndicesChangedEventHandler m_DocIndicesChangedDelegate;
        public __clsDocList_DocDimXYChangedEventHandler m_DocDimXYChangedDelegate;
        /// <summary>
        /// Cookie for this sink's connection, held the same way as in the document-notifier sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Like most methods here, this one passes pDoc by reference, so a handler's reassignment
        /// is written back to pDoc before the method returns.
        /// </summary>
        public void AddDoc(ref clsDoc pDoc)
        {
            if (m_AddDocDelegate != null)
            {
                m_AddDocDelegate(ref pDoc);
                return;
            }
        }

        public void RemoveDoc(ref clsDoc pDoc)
        {
            if (m_RemoveDocDelegate != null)
            {
                m_RemoveDocDelegate(ref pDoc);
                return;
            }
        }

        public void LoadDoc(ref clsDoc pDoc)
        {
            if (m_LoadDocDelegate != null)
            {
                m_LoadDocDelegate(ref pDoc);
                return;
            }
        }

        public void DocCurrentLayerChanged(ref clsDoc pDoc)
        {
            if (m_DocCurrentLayerChangedDelegate != null)
            {
                m_DocCurrentLayerChangedDelegate(ref pDoc);
                return;
            }
        }

        public void DocChangeLayers4Doc(ref clsDoc pDoc)
        {
            if (m_DocChangeLayers4DocDelegate != null)
            {
                m_DocChangeLayers4DocDelegate(ref pDoc);
                return;
            }
        }

        public void DocChangeTxds4Doc(ref clsDoc pDoc)
        {
            if (m_DocChangeTxds4DocDelegate != null)
            {
                m_DocChangeTxds4DocDelegate(ref pDoc);
                return;
            }
        }

        public void DocChangeSids4Doc(ref clsDoc pDoc)
        {
            if (m_DocChangeSids4DocDelegate != null)
            {
                m_DocChangeSids4DocDelegate(ref pDoc);
                return;
            }
        }

        public void DocChangePenStyles4Doc(ref clsDoc pDoc)
        {
            if (m_DocChangePenStyles4DocDelegate != null)
            {
                m_DocChangePenStyles4DocDelegate(ref pDoc);
                return;
            }
        }

        public void DocChangePenColors4Doc(ref clsDoc pDoc)
        {
            if (m_DocChangePenColors4DocDelegate != null)
            {
                m_DocChangePenColors4DocDelegate(ref pDoc);
                return;
            }
        }

        public void DocChangeBlkDefs4Doc(ref clsDoc pDoc)
        {
            if (m_DocChangeBlkDefs4DocDelegate != null)
            {
                m_DocChangeBlkDefs4DocDelegate(ref pDoc);
                return;
            }
        }

        public void DocAttributeChanged(ref clsDoc pDoc)
        {
            if (m_DocAttributeChangedDelegate != null)
            {
                m_DocAttributeChangedDelegate(ref pDoc);
                return;
            }
        }

        public void DocRefresh(ref clsDoc pDoc)
        {
            if (m_DocRefreshDelegate != null)
            {
                m_DocRefreshDelegate(ref pDoc);
                return;
            }
        }

        public void ShowModifiedRecs4Doc(ref clsDoc pDoc)
        {
            if (m_ShowModifiedRecs4DocDelegate != null)
            {
                m_ShowModifiedRecs4DocDelegate(ref pDoc);
                return;
            }
        }

        /// <summary>
        /// pbRedrawDrw is passed by reference, so the handler can set a value for the caller to
        /// read back.
        /// </summary>
        public void RefreshTrPts(ref bool pbRedrawDrw)
        {
            if (m_RefreshTrPtsDelegate != null)
            {
                m_RefreshTrPtsDelegate(ref pbRedrawDrw);
                return;
            }
        }

        /// <summary>
        /// The only event here that has no arguments.
        /// </summary>
        public void ChangeCurrent()
        {
            if (m_ChangeCurrentDelegate != null)
            {
                m_ChangeCurrentDelegate();
                return;
            }
        }

        public void OnFullDoc(ref clsDoc pDoc)
        {
            if (m_OnFullDocDelegate != null)
            {
                m_OnFullDocDelegate(ref pDoc);
                return;
            }
        }

        /// <summary>
        /// NameChanged, DocSaveBegin and DocDimXYChanged take the document by value, so a handler
        /// cannot replace the caller's reference.
        /// </summary>
        public void NameChanged(clsDoc pDoc)
        {
            if (m_NameChangedDelegate != null)
            {
                m_NameChangedDelegate(pDoc);
                return;
            }
        }

        public void DocSaveBegin(clsDoc pDoc)
        {
            if (m_DocSaveBeginDelegate != null)
            {
                m_DocSaveBeginDelegate(pDoc);
                return;
            }
        }

        /// <summary>
        /// Forwards the two integer positions unchanged.
        /// </summary>
        public void DocIndicesChanged(int lPos, int lPos4Rec)
        {
            if (m_DocIndicesChangedDelegate != null)
            {
                m_DocIndicesChangedDelegate(lPos, lPos4Rec);
                return;
            }
        }

        public void DocDimXYChanged(int lDimXY, clsDoc X)
        {
            if (m_DocDimXYChangedDelegate != null)
            {
                m_DocDimXYChangedDelegate(lDimXY, X);
                return;
            }
        }

        /// <summary>
        /// Starts with every handler null and no cookie; the delegates are public fields assigned
        /// after construction.
        /// </summary>
        internal __clsDocList_SinkHelper()
        {
            m_dwCookie = 0;
            m_AddDocDelegate = null;
            m_RemoveDocDelegate = null;
            m_LoadDocDelegate = null;
            m_DocCurrentLayerChangedDelegate = null;
            m_DocChangeLayers4DocDelegate = null;
            m_DocChangeTxds4DocDelegate = null;
            m_DocChangeSids4DocDelegate = null;
            m_DocChangePenStyles4DocDelegate = null;
            m_DocChangePenColors4DocDelegate = null;
            m_DocChangeBlkDefs4DocDelegate = null;
            m_DocAttributeChangedDelegate = null;
            m_DocRefreshDelegate = null;
            m_ShowModifiedRecs4DocDelegate = null;
            m_RefreshTrPtsDelegate = null;
            m_ChangeCurrentDelegate = null;
            m_OnFullDocDelegate = null;
            m_NameChangedDelegate = null;
            m_DocSaveBeginDelegate = null;
            m_DocIndicesChangedDelegate = null;
            m_DocDimXYChangedDelegate = null;
        }
    }

}
