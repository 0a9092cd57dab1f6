namespace ItrWDoc
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Runtime.InteropServices.ComTypes;
    
    
    // Provide Event support for COM Connectable objects.
    internal sealed class __clsDocList_EventProvider : ItrWDoc.__clsDocList_Event, System.IDisposable
    {
        
        // Private reference to the connection point container.
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        // Private list to hold all the event sink helpers.
        private ArrayList m_aEventSinkHelpers;
        
        // Private reference to the connection point for this event provider.
        private IConnectionPoint m_ConnectionPoint;
        
        // Initialize the event provider.
        private void Init()
        {
            // Runs only with the lock on this held, from an add method when m_ConnectionPoint is
            // null. If the container has no connection point for the source interface,
            // FindConnectionPoint throws and the exception reaches the caller of the add method.
            IConnectionPoint tmp = null;
            // Find the GUID of the source interface for this event provider.
            System.Guid sourceInterfaceId = new System.Guid(new byte[] { 50, 8, 33, 176, 34, 146, 203, 64, 178, 226, 170, 133, 120, 138, 170, 223 });
            // Find the connection point for the above event interface.
            // Store the IConnectionPoint object for non/lazzy initialization during subscription
            this.m_ConnectionPointContainer.FindConnectionPoint(ref sourceInterfaceId, out tmp);
            // Both fields are set only after FindConnectionPoint has returned. If it throws,
            // m_ConnectionPoint stays null and the next add tries Init again.
            m_ConnectionPoint = tmp;
            // Init builds a new list each time it runs. The remove methods drop the list at the
            // same moment they release the connection point, so both are null or both are set.
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Subscribes an AddDoc handler. The lock, the lazy Init and one Advise per handler are
        /// shared by every add method below.
        /// </summary>
        public void add_AddDoc(__clsDocList_AddDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // lockTaken becomes true only once the monitor is actually held, so the finally
                // block exits the monitor only when this call entered it. The lock is on this
                // instance, so outside code that locks the provider also blocks subscription
                // changes.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    // The connection point is looked up on the first subscription rather than in
                    // the constructor. It is looked up again after the last handler was removed
                    // and the connection point released.
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                // Each handler gets its own sink and its own Advise, so with n handlers the source
                // holds n connections and calls every sink. Each sink carries only the one
                // delegate set below. Advise runs before the sink is listed, so if it throws,
                // nothing is added and there is no cookie to undo.
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                // The cookie stays on the sink because Unadvise needs the exact value Advise
                // returned for that sink.
                tmp.m_dwCookie = tmpCookie;
                tmp.m_AddDocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose AddDoc delegate equals handler. The steps are shared
        /// by every remove method below.
        /// </summary>
        public void remove_AddDoc(__clsDocList_AddDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                // The list is null before any handler was added and after the last one was
                // removed. Removing then changes nothing, and so does removing a handler that was
                // never added.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    // The loop breaks right after a match, so the indices that shift after
                    // RemoveAt are never read. That is why reading the count once before the loop
                    // is enough.
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        // Delegate Equals compares target and method, so a new delegate built from
                        // the same method on the same object matches. Only the first match in list
                        // order is removed, so a handler added twice needs two removes. A sink
                        // whose delegate for this event is null never matches, whether it serves
                        // another event or was added with a null handler.
                        if (((tmpSinkHelper.m_AddDocDelegate != null) 
                                    && tmpSinkHelper.m_AddDocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            // The cookie is the one Advise returned for this sink alone, so only
                            // this handler's connection is cut. Sinks for other handlers keep
                            // receiving events.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                // tmpCount was read before RemoveAt, so a value above one means at
                                // least one sink is still advised, for this event or any other.
                                // For example, 3 sinks before the removal leave 2 after it, and
                                // the connection point stays open.
                                break;
                            }
                            // The list holds the sinks of every event on this provider, so this
                            // point is reached only when the last handler of any kind is removed.
                            // Releasing here and nulling both fields makes the next add method run
                            // Init again and look up the connection point afresh.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a RemoveDoc handler with its own sink and cookie, in the same steps as
        /// add_AddDoc.
        /// </summary>
        public void add_RemoveDoc(__clsDocList_RemoveDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_RemoveDocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose RemoveDoc delegate equals handler. Sinks set for other
        /// events share the list but never match here.
        /// </summary>
        public void remove_RemoveDoc(__clsDocList_RemoveDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_RemoveDocDelegate != null) 
                                    && tmpSinkHelper.m_RemoveDocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a LoadDoc handler with its own sink and cookie, in the same steps as
        /// add_AddDoc.
        /// </summary>
        public void add_LoadDoc(__clsDocList_LoadDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_LoadDocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose LoadDoc delegate equals handler. Sinks set for other
        /// events never match here.
        /// </summary>
        public void remove_LoadDoc(__clsDocList_LoadDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_LoadDocDelegate != null) 
                                    && tmpSinkHelper.m_LoadDocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocCurrentLayerChanged handler with its own sink and cookie.
        /// </summary>
        public void add_DocCurrentLayerChanged(__clsDocList_DocCurrentLayerChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocCurrentLayerChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocCurrentLayerChanged delegate equals handler.
        /// </summary>
        public void remove_DocCurrentLayerChanged(__clsDocList_DocCurrentLayerChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocCurrentLayerChangedDelegate != null) 
                                    && tmpSinkHelper.m_DocCurrentLayerChangedDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocChangeLayers4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_DocChangeLayers4Doc(__clsDocList_DocChangeLayers4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocChangeLayers4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocChangeLayers4Doc delegate equals handler.
        /// </summary>
        public void remove_DocChangeLayers4Doc(__clsDocList_DocChangeLayers4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocChangeLayers4DocDelegate != null) 
                                    && tmpSinkHelper.m_DocChangeLayers4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocChangeTxds4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_DocChangeTxds4Doc(__clsDocList_DocChangeTxds4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocChangeTxds4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocChangeTxds4Doc delegate equals handler.
        /// </summary>
        public void remove_DocChangeTxds4Doc(__clsDocList_DocChangeTxds4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocChangeTxds4DocDelegate != null) 
                                    && tmpSinkHelper.m_DocChangeTxds4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocChangeSids4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_DocChangeSids4Doc(__clsDocList_DocChangeSids4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocChangeSids4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocChangeSids4Doc delegate equals handler.
        /// </summary>
        public void remove_DocChangeSids4Doc(__clsDocList_DocChangeSids4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocChangeSids4DocDelegate != null) 
                                    && tmpSinkHelper.m_DocChangeSids4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocChangePenStyles4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_DocChangePenStyles4Doc(__clsDocList_DocChangePenStyles4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocChangePenStyles4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocChangePenStyles4Doc delegate equals handler.
        /// </summary>
        public void remove_DocChangePenStyles4Doc(__clsDocList_DocChangePenStyles4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocChangePenStyles4DocDelegate != null) 
                                    && tmpSinkHelper.m_DocChangePenStyles4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocChangePenColors4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_DocChangePenColors4Doc(__clsDocList_DocChangePenColors4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocChangePenColors4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocChangePenColors4Doc delegate equals handler.
        /// </summary>
        public void remove_DocChangePenColors4Doc(__clsDocList_DocChangePenColors4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocChangePenColors4DocDelegate != null) 
                                    && tmpSinkHelper.m_DocChangePenColors4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocChangeBlkDefs4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_DocChangeBlkDefs4Doc(__clsDocList_DocChangeBlkDefs4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocChangeBlkDefs4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocChangeBlkDefs4Doc delegate equals handler.
        /// </summary>
        public void remove_DocChangeBlkDefs4Doc(__clsDocList_DocChangeBlkDefs4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocChangeBlkDefs4DocDelegate != null) 
                                    && tmpSinkHelper.m_DocChangeBlkDefs4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocAttributeChanged handler with its own sink and cookie.
        /// </summary>
        public void add_DocAttributeChanged(__clsDocList_DocAttributeChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocAttributeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocAttributeChanged delegate equals handler.
        /// </summary>
        public void remove_DocAttributeChanged(__clsDocList_DocAttributeChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocAttributeChangedDelegate != null) 
                                    && tmpSinkHelper.m_DocAttributeChangedDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocRefresh handler with its own sink and cookie.
        /// </summary>
        public void add_DocRefresh(__clsDocList_DocRefreshEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocRefreshDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocRefresh delegate equals handler.
        /// </summary>
        public void remove_DocRefresh(__clsDocList_DocRefreshEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocRefreshDelegate != null) 
                                    && tmpSinkHelper.m_DocRefreshDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a ShowModifiedRecs4Doc handler with its own sink and cookie.
        /// </summary>
        public void add_ShowModifiedRecs4Doc(__clsDocList_ShowModifiedRecs4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_ShowModifiedRecs4DocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose ShowModifiedRecs4Doc delegate equals handler.
        /// </summary>
        public void remove_ShowModifiedRecs4Doc(__clsDocList_ShowModifiedRecs4DocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_ShowModifiedRecs4DocDelegate != null) 
                                    && tmpSinkHelper.m_ShowModifiedRecs4DocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a RefreshTrPts handler with its own sink and cookie.
        /// </summary>
        public void add_RefreshTrPts(__clsDocList_RefreshTrPtsEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_RefreshTrPtsDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose RefreshTrPts delegate equals handler.
        /// </summary>
        public void remove_RefreshTrPts(__clsDocList_RefreshTrPtsEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_RefreshTrPtsDelegate != null) 
                                    && tmpSinkHelper.m_RefreshTrPtsDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a ChangeCurrent handler with its own sink and cookie.
        /// </summary>
        public void add_ChangeCurrent(__clsDocList_ChangeCurrentEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_ChangeCurrentDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose ChangeCurrent delegate equals handler.
        /// </summary>
        public void remove_ChangeCurrent(__clsDocList_ChangeCurrentEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_ChangeCurrentDelegate != null) 
                                    && tmpSinkHelper.m_ChangeCurrentDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnFullDoc handler with its own sink and cookie.
        /// </summary>
        public void add_OnFullDoc(__clsDocList_OnFullDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_OnFullDocDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose OnFullDoc delegate equals handler.
        /// </summary>
        public void remove_OnFullDoc(__clsDocList_OnFullDocEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnFullDocDelegate != null) 
                                    && tmpSinkHelper.m_OnFullDocDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a NameChanged handler with its own sink and cookie.
        /// </summary>
        public void add_NameChanged(__clsDocList_NameChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_NameChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose NameChanged delegate equals handler.
        /// </summary>
        public void remove_NameChanged(__clsDocList_NameChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_NameChangedDelegate != null) 
                                    && tmpSinkHelper.m_NameChangedDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocSaveBegin handler with its own sink and cookie.
        /// </summary>
        public void add_DocSaveBegin(__clsDocList_DocSaveBeginEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocSaveBeginDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocSaveBegin delegate equals handler.
        /// </summary>
        public void remove_DocSaveBegin(__clsDocList_DocSaveBeginEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocSaveBeginDelegate != null) 
                                    && tmpSinkHelper.m_DocSaveBeginDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocIndicesChanged handler with its own sink and cookie.
        /// </summary>
        public void add_DocIndicesChanged(__clsDocList_DocIndicesChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocIndicesChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocIndicesChanged delegate equals handler.
        /// </summary>
        public void remove_DocIndicesChanged(__clsDocList_DocIndicesChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocIndicesChangedDelegate != null) 
                                    && tmpSinkHelper.m_DocIndicesChangedDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a DocDimXYChanged handler with its own sink and cookie.
        /// </summary>
        public void add_DocDimXYChanged(__clsDocList_DocDimXYChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                __clsDocList_SinkHelper tmp = new __clsDocList_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmpCookie);
                tmp.m_dwCookie = tmpCookie;
                tmp.m_DocDimXYChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose DocDimXYChanged delegate equals handler.
        /// </summary>
        public void remove_DocDimXYChanged(__clsDocList_DocDimXYChangedEventHandler handler)
        {
            bool tmpLockTaken = false;
            try
            {
                // If we have no event sink helpers registered, there is nothing to do here.
                System.Threading.Monitor.Enter(this, ref tmpLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Search the list of registered sink helpers for non-null entries with
                    // matching delegates.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        __clsDocList_SinkHelper tmpSinkHelper = ((__clsDocList_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_DocDimXYChangedDelegate != null) 
                                    && tmpSinkHelper.m_DocDimXYChangedDelegate.Equals(handler)))
                        {
                            // We found a match; remove the corresponding sink helper from the
                            // list and unadvise its connection point.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If we don't have any more sink helpers, then release the
                            // connection point and set it and the sink helper collection to
                            // null again.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one for any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmpLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Takes the object whose events are wanted. Nothing is advised here; the first add method
        /// does that.
        /// </summary>
        public __clsDocList_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException when pContainer does not implement
            // IConnectionPointContainer, so a wrong source fails here rather than at the first
            // subscription.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(pContainer));
        }
        
        // .NOTE - this class does not define a destructor since it contains no unmanaged
        // resources - it's enough to have the destructors on the underlying sources and sinks,
        // and have the GC call those on garbage collection.
        public void Dispose()
        {
            // Ends every subscription, as the last remove does: each listed sink is unadvised and
            // the connection point released, so the next add looks it up again.
            lock (this)
            {
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (__clsDocList_SinkHelper tmpSinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
