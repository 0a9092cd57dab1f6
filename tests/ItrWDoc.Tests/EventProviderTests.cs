using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using DocServer;
using ItrWDoc;
using Xunit;

namespace ItrWDoc.Tests
{
    public class EventProviderTests
    {
        private class Doc : clsDoc
        {
        }

        /// <summary>
        /// A container that counts its look-ups and can lack every connection point.
        /// </summary>
        private class Container : IConnectionPointContainer
        {
            public readonly DocList Server = new DocList();
            public bool Missing;
            public int Lookups;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Lookups++;
                if (Missing)
                {
                    throw new COMException("missing", DocList.CONNECT_E_NOCONNECTION);
                }
                // Hands the look-up to the real DocList, so the sinks land on Server, where the
                // test fires and counts them.
                Server.FindConnectionPoint(ref riid, out ppCP);
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        }

        [Fact]
        public void HandlersGetTheServersArgumentsAndHandBackRefValues()
        {
            var server = new DocList();
            var events = ComEvents.Create<__clsDocList_Event>(server);
            clsDoc replacement = new Doc();
            int calls = 0;
            events.add_AddDoc((ref clsDoc pDoc) => pDoc = replacement);
            events.add_RefreshTrPts((ref bool pbRedrawDrw) => pbRedrawDrw = true);
            // DocIndicesChanged(3, 7) adds 3 * 10 + 7 = 37 here and 100 in the next handler,
            // giving the 137 asserted below.
            events.add_DocIndicesChanged((lPos, lPos4Rec) => calls += lPos * 10 + lPos4Rec);
            events.add_DocIndicesChanged((lPos, lPos4Rec) => calls += 100);

            clsDoc doc = new Doc();
            bool redraw = false;
            server.Fire<__clsDocList>(sink => sink.AddDoc(ref doc));
            server.Fire<__clsDocList>(sink => sink.RefreshTrPts(ref redraw));
            server.Fire<__clsDocList>(sink => sink.DocIndicesChanged(3, 7));

            Assert.Same(replacement, doc);
            Assert.True(redraw);
            Assert.Equal(137, calls);
            // Four sinks: one per add, with each DocIndicesChanged handler advised on its own.
            Assert.Equal(4, server.SinkCount<__clsDocList>());
        }

        [Fact]
        public void RemoveTakesOnlyTheFirstMatchingSinkAndTheLastOrDisposeReleasesThePoint()
        {
            var container = new Container();
            var events = ComEvents.Create<__clsDocList_Event>(container);
            int first = 0, second = 0;
            __clsDocList_ChangeCurrentEventHandler one = () => first++;
            __clsDocList_ChangeCurrentEventHandler two = () => second++;
            events.add_ChangeCurrent(one);
            events.add_ChangeCurrent(one);
            events.add_ChangeCurrent(two);

            // Only one of handler one's two sinks goes. Removing a fresh lambda, or a handler of
            // an event never subscribed, changes nothing and throws nothing.
            events.remove_ChangeCurrent(one);
            events.remove_ChangeCurrent(() => { });
            events.remove_DocSaveBegin(pDoc => { });
            container.Server.Fire<__clsDocList>(sink => sink.ChangeCurrent());
            Assert.Equal(1, first);
            Assert.Equal(1, second);
            // first is 1 because one sink of handler one remains.
            Assert.Equal(2, container.Server.SinkCount<__clsDocList>());

            events.remove_ChangeCurrent(two);
            events.remove_ChangeCurrent(one);
            // No sink is left for this handler, so the remove is ignored.
            events.remove_ChangeCurrent(one);
            Assert.Equal(0, container.Server.SinkCount<__clsDocList>());
            // Only the first add looked the point up.
            Assert.Equal(1, container.Lookups);

            events.add_ChangeCurrent(two);
            // The last remove released the point, so this add looks it up again.
            Assert.Equal(2, container.Lookups);
            container.Server.Fire<__clsDocList>(sink => sink.ChangeCurrent());
            Assert.Equal(2, second);

            events.add_AddDoc((ref clsDoc pDoc) => { });
            ((IDisposable)events).Dispose();
            // Dispose unadvised every sink, here those of ChangeCurrent and AddDoc, and released
            // the point, so the next add makes a third look-up.
            Assert.Equal(0, container.Server.SinkCount<__clsDocList>());
            events.add_ChangeCurrent(two);
            Assert.Equal(3, container.Lookups);
        }

        [Fact]
        public void OnLoadingSubscribesAndDisposeEndsEverySubscription()
        {
            var container = new Container();
            var notifier = ComEvents.Create<__DocNotifier_Event>(container);
            string loaded = null;
            __DocNotifier_OnLoadingEventHandler handler = (path, x) => loaded = path;
            notifier.OnLoading += handler;
            notifier.OnLoading += (path, x) => { };
            container.Server.Fire<__DocNotifier>(sink => sink.OnLoading("/plans/a.dwg", null));
            Assert.Equal("/plans/a.dwg", loaded);

            notifier.OnLoading -= handler;
            container.Server.Fire<__DocNotifier>(sink => sink.OnLoading("/plans/b.dwg", null));
            // The removed handler is not called, so loaded keeps the first path, while the
            // anonymous handler's sink remains.
            Assert.Equal("/plans/a.dwg", loaded);
            Assert.Equal(1, container.Server.SinkCount<__DocNotifier>());

            ((IDisposable)notifier).Dispose();
            Assert.Equal(0, container.Server.SinkCount<__DocNotifier>());
            notifier.OnLoading += handler;
            // Dispose released the point, so subscribing again makes a second look-up.
            Assert.Equal(2, container.Lookups);
        }

        [Fact]
        public void AMissingConnectionPointFailsTheAddKeepsNothingAndIsLookedUpAgain()
        {
            var container = new Container { Missing = true };
            var events = ComEvents.Create<__clsDocList_Event>(container);
            var notifier = ComEvents.Create<__DocNotifier_Event>(container);
            __clsDocList_LoadDocEventHandler handler = (ref clsDoc pDoc) => { };

            // The failed look-up surfaces from the add as a COMException carrying the container's
            // HRESULT.
            var error = Assert.Throws<COMException>(() => events.add_LoadDoc(handler));
            Assert.Equal(DocList.CONNECT_E_NOCONNECTION, error.ErrorCode);
            Assert.Throws<COMException>(() => notifier.OnLoading += (path, x) => { });
            // The failed add kept no sink, so removing its handler is ignored.
            events.remove_LoadDoc(handler);

            container.Missing = false;
            events.add_LoadDoc(handler);
            // Neither failed add kept the point, so this third look-up fetches it anew, and its
            // sink is the only one.
            Assert.Equal(3, container.Lookups);
            Assert.Equal(1, container.Server.SinkCount<__clsDocList>());
        }

        [Fact]
        public void AProviderNeedsAConnectionPointContainer()
        {
            var provider = typeof(__clsDocList_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(provider, new object()));
            // Activator wraps the constructor's failure: a plain object fails the provider's cast
            // of its source to IConnectionPointContainer.
            Assert.IsType<InvalidCastException>(error.InnerException);
        }
    }
}
