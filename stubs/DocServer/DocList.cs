// Stand-in for the document server (a CAD system's COM objects), which cannot run here. It is not
// the server: it only holds the connection points of the document list's two source interfaces,
// fires their events on the advised sinks, and does the runtime's part of creating event providers.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ItrWDoc;

namespace DocServer
{
    /// <summary>
    /// The document list: a connection point container for __clsDocList and __DocNotifier.
    /// </summary>
    public class DocList : IConnectionPointContainer
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION: the object has no such connection point or connection.
        /// </summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, ConnectionPoint> m_points = new Dictionary<Guid, ConnectionPoint>();

        public DocList()
        {
            foreach (Type source in new[] { typeof(__clsDocList), typeof(__DocNotifier) })
            {
                m_points.Add(source.GUID, new ConnectionPoint(this, source.GUID));
            }
        }

        /// <summary>
        /// Calls the source interface T on every advised sink, as the server fires an event. A
        /// handler's ref value comes back in the variable that the call passes by ref.
        /// </summary>
        public void Fire<T>(Action<T> call)
        {
            foreach (object sink in m_points[typeof(T).GUID].Sinks)
            {
                call((T)sink);
            }
        }

        /// <summary>
        /// The number of sinks advised on the connection point of source interface T.
        /// </summary>
        public int SinkCount<T>() => m_points[typeof(T).GUID].Sinks.Count;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!m_points.TryGetValue(riid, out ConnectionPoint point))
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            // The providers release the point with Marshal.ReleaseComObject, so it is handed out
            // as a COM object wrapping the managed point, as the server's would be.
            IntPtr unknown = Marshal.GetIUnknownForObject(point);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ComConnectionPoint));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The runtime's part, which Mono lacks.
    /// </summary>
    public static class ComEvents
    {
        /// <summary>
        /// What the runtime does on Windows when a caller subscribes to a COM object's events:
        /// creates the provider that the event interface T's [ComEventInterface] names, for source.
        /// </summary>
        public static T Create<T>(object source)
        {
            var attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (T)Activator.CreateInstance(attribute.EventProvider, source);
        }
    }

    /// <summary>
    /// The COM class under which a connection point is handed out.
    /// </summary>
    [ComImport, Guid("5d1b6c0e-8f4a-4c1e-9a37-2f0d6b8e4c11")]
    internal class ComConnectionPoint
    {
    }

    /// <summary>
    /// One source interface's connection point: Advise keeps a sink under a new cookie, Unadvise
    /// drops it.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConnectionPoint : IConnectionPoint
    {
        private readonly DocList m_container;
        private readonly Guid m_iid;
        private readonly SortedDictionary<int, object> m_sinks = new SortedDictionary<int, object>();
        private int m_lastCookie;

        internal ConnectionPoint(DocList container, Guid iid)
        {
            m_container = container;
            m_iid = iid;
        }

        /// <summary>
        /// The advised sinks, in the order of their cookies.
        /// </summary>
        internal List<object> Sinks => new List<object>(m_sinks.Values);

        public void Advise(object pUnkSink, out int pdwConnection)
        {
            pdwConnection = ++m_lastCookie;
            m_sinks.Add(pdwConnection, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!m_sinks.Remove(dwCookie))
            {
                throw new COMException("No connection for cookie " + dwCookie, DocList.CONNECT_E_NOCONNECTION);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = m_iid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = m_container;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
