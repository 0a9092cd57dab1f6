/*
 * Declares the managed side of the document server's document-list events. It has the clsDoc
 * marker interface, the dispatch source interface __clsDocList that the server calls on each
 * advised sink, and one delegate per source method with the same parameters. It also has the event
 * interface whose add_ and remove_ pairs a client calls. ComEventInterface ties that interface to
 * __clsDocList_EventProvider, which ComEvents.Create builds over the server object. Each add_ call
 * advises a sink of its own, so adding one handler twice makes two sinks and the handler runs
 * twice per event.
 */
namespace ItrWDoc
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A document of the server's document list, as the events pass it.
    /// </summary>
    public interface clsDoc
    {
    }

    /// <summary>
    /// The source interface of the document list: the server calls these methods on every sink
    /// advised on its connection point.
    /// </summary>
    [Guid("b0210832-9222-40cb-b2e2-aa85788aaadf")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __clsDocList
    {
        /// <summary>
        /// With a ref parameter a handler can hand a value back: when it assigns pDoc, the server's
        /// variable holds the new document after the call, as the tests check for AddDoc.
        /// </summary>
        void AddDoc(ref clsDoc pDoc);
        void RemoveDoc(ref clsDoc pDoc);
        void LoadDoc(ref clsDoc pDoc);
        void DocCurrentLayerChanged(ref clsDoc pDoc);
        void DocChangeLayers4Doc(ref clsDoc pDoc);
        void DocChangeTxds4Doc(ref clsDoc pDoc);
        void DocChangeSids4Doc(ref clsDoc pDoc);
        void DocChangePenStyles4Doc(ref clsDoc pDoc);
        void DocChangePenColors4Doc(ref clsDoc pDoc);
        void DocChangeBlkDefs4Doc(ref clsDoc pDoc);
        void DocAttributeChanged(ref clsDoc pDoc);
        void DocRefresh(ref clsDoc pDoc);
        void ShowModifiedRecs4Doc(ref clsDoc pDoc);
        /// <summary>
        /// The server passes its redraw flag in. A handler that sets it to true leaves true in the
        /// server's variable once the call returns.
        /// </summary>
        void RefreshTrPts(ref bool pbRedrawDrw);
        /// <summary>
        /// ChangeCurrent carries no arguments, and its handler type takes none.
        /// </summary>
        void ChangeCurrent();
        void OnFullDoc(ref clsDoc pDoc);
        /// <summary>
        /// NameChanged and DocSaveBegin pass the document by value. Unlike the ref events, a
        /// handler's assignment to pDoc stays inside the handler.
        /// </summary>
        void NameChanged(clsDoc pDoc);
        void DocSaveBegin(clsDoc pDoc);
        /// <summary>
        /// Both ints arrive by value as fired, for example 3 and 7 in the example and the tests.
        /// </summary>
        void DocIndicesChanged(int lPos, int lPos4Rec);
        void DocDimXYChanged(int lDimXY, clsDoc X);
    }

    /// <summary>
    /// Each delegate matches its source method's parameters exactly, ref included, so the server's
    /// arguments, and a handler's writes to ref parameters, pass straight through.
    /// </summary>
    public delegate void __clsDocList_AddDocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_RemoveDocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_LoadDocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocCurrentLayerChangedEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocChangeLayers4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocChangeTxds4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocChangeSids4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocChangePenStyles4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocChangePenColors4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocChangeBlkDefs4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocAttributeChangedEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_DocRefreshEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_ShowModifiedRecs4DocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_RefreshTrPtsEventHandler(ref bool pbRedrawDrw);
    public delegate void __clsDocList_ChangeCurrentEventHandler();
    public delegate void __clsDocList_OnFullDocEventHandler(ref clsDoc pDoc);
    public delegate void __clsDocList_NameChangedEventHandler(clsDoc pDoc);
    public delegate void __clsDocList_DocSaveBeginEventHandler(clsDoc pDoc);
    public delegate void __clsDocList_DocIndicesChangedEventHandler(int lPos, int lPos4Rec);
    public delegate void __clsDocList_DocDimXYChangedEventHandler(int lDimXY, clsDoc X);

    /// <summary>
    /// The events of the document list. The attribute names the provider that the runtime creates
    /// when a caller subscribes to them.
    /// </summary>
    [ComEventInterface(typeof(__clsDocList), typeof(__clsDocList_EventProvider))]
    public interface __clsDocList_Event
    {
        /// <summary>
        /// The first add_ looks up the server's connection point for __clsDocList. Later adds reuse
        /// it until the last remove or Dispose releases it, as the tests count.
        /// </summary>
        void add_AddDoc(__clsDocList_AddDocEventHandler handler);
        /// <summary>
        /// Drops one sink whose handler equals the given one. A handler never added, or an event
        /// never subscribed, is ignored without an error.
        /// </summary>
        void remove_AddDoc(__clsDocList_AddDocEventHandler handler);
        void add_RemoveDoc(__clsDocList_RemoveDocEventHandler handler);
        void remove_RemoveDoc(__clsDocList_RemoveDocEventHandler handler);
        void add_LoadDoc(__clsDocList_LoadDocEventHandler handler);
        void remove_LoadDoc(__clsDocList_LoadDocEventHandler handler);
        void add_DocCurrentLayerChanged(__clsDocList_DocCurrentLayerChangedEventHandler handler);
        void remove_DocCurrentLayerChanged(__clsDocList_DocCurrentLayerChangedEventHandler handler);
        void add_DocChangeLayers4Doc(__clsDocList_DocChangeLayers4DocEventHandler handler);
        void remove_DocChangeLayers4Doc(__clsDocList_DocChangeLayers4DocEventHandler handler);
        void add_DocChangeTxds4Doc(__clsDocList_DocChangeTxds4DocEventHandler handler);
        void remove_DocChangeTxds4Doc(__clsDocList_DocChangeTxds4DocEventHandler handler);
        void add_DocChangeSids4Doc(__clsDocList_DocChangeSids4DocEventHandler handler);
        void remove_DocChangeSids4Doc(__clsDocList_DocChangeSids4DocEventHandler handler);
        void add_DocChangePenStyles4Doc(__clsDocList_DocChangePenStyles4DocEventHandler handler);
        void remove_DocChangePenStyles4Doc(__clsDocList_DocChangePenStyles4DocEventHandler handler);
        void add_DocChangePenColors4Doc(__clsDocList_DocChangePenColors4DocEventHandler handler);
        void remove_DocChangePenColors4Doc(__clsDocList_DocChangePenColors4DocEventHandler handler);
        void add_DocChangeBlkDefs4Doc(__clsDocList_DocChangeBlkDefs4DocEventHandler handler);
        void remove_DocChangeBlkDefs4Doc(__clsDocList_DocChangeBlkDefs4DocEventHandler handler);
        void add_DocAttributeChanged(__clsDocList_DocAttributeChangedEventHandler handler);
        void remove_DocAttributeChanged(__clsDocList_DocAttributeChangedEventHandler handler);
        void add_DocRefresh(__clsDocList_DocRefreshEventHandler handler);
        void remove_DocRefresh(__clsDocList_DocRefreshEventHandler handler);
        void add_ShowModifiedRecs4Doc(__clsDocList_ShowModifiedRecs4DocEventHandler handler);
        void remove_ShowModifiedRecs4Doc(__clsDocList_ShowModifiedRecs4DocEventHandler handler);
        void add_RefreshTrPts(__clsDocList_RefreshTrPtsEventHandler handler);
        void remove_RefreshTrPts(__clsDocList_RefreshTrPtsEventHandler handler);
        /// <summary>
        /// The tests use this pair to show that adding the same handler twice makes two sinks and
        /// that one remove drops only one of them.
        /// </summary>
        void add_ChangeCurrent(__clsDocList_ChangeCurrentEventHandler handler);
        void remove_ChangeCurrent(__clsDocList_ChangeCurrentEventHandler handler);
        void add_OnFullDoc(__clsDocList_OnFullDocEventHandler handler);
        void remove_OnFullDoc(__clsDocList_OnFullDocEventHandler handler);
        void add_NameChanged(__clsDocList_NameChangedEventHandler handler);
        void remove_NameChanged(__clsDocList_NameChangedEventHandler handler);
        void add_DocSaveBegin(__clsDocList_DocSaveBeginEventHandler handler);
        void remove_DocSaveBegin(__clsDocList_DocSaveBeginEventHandler handler);
        void add_DocIndicesChanged(__clsDocList_DocIndicesChangedEventHandler handler);
        void remove_DocIndicesChanged(__clsDocList_DocIndicesChangedEventHandler handler);
        void add_DocDimXYChanged(__clsDocList_DocDimXYChangedEventHandler handler);
        void remove_DocDimXYChanged(__clsDocList_DocDimXYChangedEventHandler handler);
    }
}
