using System;
using DocServer;
using ItrWDoc;

namespace ItrWDoc.Example
{
    /// <summary>
    /// Subscribes to the stand-in document list's events, has it fire them and shows what the
    /// handlers got, before and after the handlers are removed.
    /// </summary>
    internal static class Program
    {
        private class Doc : clsDoc
        {
            public string Name;
            /// <summary>
            /// The AddDoc handler prints pDoc through this ToString, so its line reads "AddDoc:
            /// plan.dwg".
            /// </summary>
            public override string ToString() => Name;
        }

        private static void Main()
        {
            var docList = new DocList();
            var docEvents = ComEvents.Create<__clsDocList_Event>(docList);
            var notifier = ComEvents.Create<__DocNotifier_Event>(docList);

            __clsDocList_AddDocEventHandler onAddDoc = (ref clsDoc pDoc) => Console.WriteLine("AddDoc: " + pDoc);
            __clsDocList_RefreshTrPtsEventHandler onRefreshTrPts = (ref bool pbRedrawDrw) =>
            {
                Console.WriteLine("RefreshTrPts: asked to redraw: " + pbRedrawDrw + ", answering True");
                // The new value goes back through the ref parameter into FireAll's redraw
                // variable, so the first FireAll ends with "redraw = True". The second FireAll,
                // with no handler left, ends with False.
                pbRedrawDrw = true;
            };
            __clsDocList_DocIndicesChangedEventHandler onIndices = (lPos, lPos4Rec) => Console.WriteLine("DocIndicesChanged: " + lPos + ", " + lPos4Rec);
            __DocNotifier_OnLoadingEventHandler onLoading = (path, x) => Console.WriteLine("OnLoading: " + path);

            docEvents.add_AddDoc(onAddDoc);
            docEvents.add_RefreshTrPts(onRefreshTrPts);
            docEvents.add_DocIndicesChanged(onIndices);
            notifier.OnLoading += onLoading;
            Console.WriteLine("Subscribed: " + docList.SinkCount<__clsDocList>() + " document-list sinks, " + docList.SinkCount<__DocNotifier>() + " notifier sink");
            FireAll(docList);

            docEvents.remove_AddDoc(onAddDoc);
            docEvents.remove_RefreshTrPts(onRefreshTrPts);
            docEvents.remove_DocIndicesChanged(onIndices);
            notifier.OnLoading -= onLoading;
            Console.WriteLine("Removed: " + docList.SinkCount<__clsDocList>() + " document-list sinks, " + docList.SinkCount<__DocNotifier>() + " notifier sinks");
            FireAll(docList);
        }

        private static void FireAll(DocList docList)
        {
            Console.WriteLine("The server fires OnLoading, AddDoc, RefreshTrPts and DocIndicesChanged:");
            docList.Fire<__DocNotifier>(sink => sink.OnLoading("/data/plan.dwg", null));
            clsDoc doc = new Doc { Name = "plan.dwg" };
            docList.Fire<__clsDocList>(sink => sink.AddDoc(ref doc));
            bool redraw = false;
            // The lambda captures redraw and passes it by ref to each sink, which is how a
            // handler's answer reaches the closing WriteLine.
            docList.Fire<__clsDocList>(sink => sink.RefreshTrPts(ref redraw));
            docList.Fire<__clsDocList>(sink => sink.DocIndicesChanged(3, 7));
            Console.WriteLine("The server sees redraw = " + redraw);
        }
    }
}
