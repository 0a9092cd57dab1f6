using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using WebViewGM;
using Xunit;

namespace WebViewGM.Tests
{
    /// <summary>
    /// Runs with TEMP set and an en-US culture, under an X display (see the README).
    /// </summary>
    public class ViewFormTests : IDisposable
    {
        private readonly ViewForm form = new ViewForm();
        private readonly WebView2 webView;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ViewFormTests()
        {
            // Single fails unless the form holds exactly one WebView2. The tests read its
            // CoreWebView2 right after construction, so the form has created it by then.
            webView = form.Controls.OfType<WebView2>().Single();
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private ToolStripMenuItem MenuItem(string text)
        {
            var items = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>();
            // Searches the menu bar and one level of drop-downs. Text found zero times or more
            // than once makes Single throw.
            return items.Concat(items.SelectMany(item => item.DropDownItems.OfType<ToolStripMenuItem>())).Single(item => item.Text == text);
        }

        private void SendCopyData(int command, string text)
        {
            // This is the COPYDATASTRUCT the host sends. cbData counts the text plus its
            // terminating zero, so "1;2" gives 4.
            IntPtr data = Marshal.StringToHGlobalAnsi(text);
            IntPtr copyData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CopyData)));
            try
            {
                Marshal.StructureToPtr(new CopyData { dwData = (IntPtr)command, cbData = text.Length + 1, lpData = data }, copyData, false);
                var message = Message.Create(IntPtr.Zero, WinMsg.WM_COPYDATA, IntPtr.Zero, copyData);
                // WndProc is protected, so it is invoked by reflection. The form must read the
                // text during this call, because both blocks are freed right after it.
                typeof(ViewForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });
            }
            finally
            {
                Marshal.FreeHGlobal(copyData);
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// The last script reads AddGeoJson(&lt;json&gt;); cutting off the prefix and the trailing
        /// parentheses leaves the layer object to parse.
        /// </summary>
        private JObject LastLayer() => JObject.Parse(webView.ExecutedScripts.Last().Substring("AddGeoJson(".Length).TrimEnd(')'));

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void StartNavigatesTheMergedPageAndPostsTheFullScreenFlag()
        {
            string page = webView.CoreWebView2.Page;
            string[] parts = { "const strings", "maps.googleapis.com/maps/api/js", "function initMap", "function AddGeoJson", "#map {", "function createTextOverlay" };
            var positions = parts.Select(part => page.IndexOf(part)).ToArray();
            Assert.DoesNotContain(-1, positions);
            Assert.Equal(positions.OrderBy(p => p), positions);
            // One src= and no href= mean the page refers to only one outside resource, with the
            // rest merged into it.
            Assert.Single(Regex.Matches(page, "src="));
            Assert.DoesNotContain("href=", page);
            Assert.False(webView.CoreWebView2.Settings.AreDevToolsEnabled);
            // The default constructor posts True on navigation, while ViewForm(false) below posts
            // False.
            Assert.Equal(new[] { "FullScreen;True" }, webView.CoreWebView2.PostedMessages);
            Assert.Equal("Send position to host", MenuItem("Send position to host").Text);
            Assert.NotNull(MenuItem("Open GeoJSON…").Image);

            using (var withoutFullScreen = new ViewForm(false))
            {
                var other = withoutFullScreen.Controls.OfType<WebView2>().Single();
                Assert.Equal(new[] { "FullScreen;False" }, other.CoreWebView2.PostedMessages);
            }
        }

        [Fact]
        public void CloseEndsWithAbortAndReloadNavigatesAgain()
        {
            MenuItem("Reload").PerformClick();
            // Reload raises NavigationCompleted again, and the form posts the flag again in
            // response.
            Assert.Equal(new[] { "FullScreen;True", "FullScreen;True" }, webView.CoreWebView2.PostedMessages);

            // The form is shown first because Windows Forms disposes a shown non-modal form when
            // it is closed.
            form.Show();
            MenuItem("Close").PerformClick();
            Assert.Equal(DialogResult.Abort, form.DialogResult);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SendPositionToHostGivesTheCentreThePageReported()
        {
            double lat = 0, lng = 0;
            form.MapCenterToHost += (la, ln) => { lat = la; lng = ln; };
            // The host's centre is 1;2 and the named process does not exist. The event still
            // fires, with the centre the page reported afterwards rather than the host's.
            SendCopyData(SendMessage.CMD_LATLON, "1;2;no-such-process-here");
            webView.CoreWebView2.PostFromPage("MapOptions;lat:48.85;lng:2.35;zoom:12");
            MenuItem("Send position to host").PerformClick();
            Assert.Equal(48.85, lat);
            Assert.Equal(2.35, lng);
        }

        [Fact]
        public void CopyDataFromTheHostCentresTheMapAndAddsFiles()
        {
            SendCopyData(SendMessage.CMD_LATLON, "48.85;2.35;host");
            // The page has reported no zoom yet, and the message carries 16.
            Assert.Equal("MapOptions;lat:48.85;lng:2.35;zoom:16", webView.CoreWebView2.PostedMessages.Last());
            SendCopyData(SendMessage.CMD_LATLON, "48.85");
            // A message without a longitude posts nothing, leaving only the FullScreen and
            // MapOptions messages.
            Assert.Equal(2, webView.CoreWebView2.PostedMessages.Count);

            string path = WriteFile("roads.geojson", "{\"type\": \"Point\", \"coordinates\": [2.3, 48.8]}");
            SendCopyData(SendMessage.CMD_JSON, path + ";1;host");
            // The path becomes the window title, and the layer keeps it as filePath.
            Assert.Equal(path, form.Text);
            Assert.Equal(path, (string)LastLayer()["filePath"]);

            SendCopyData(SendMessage.CMD_JSON, path + ";2");
            // "path;2" adds no layer: the script count stays at one.
            Assert.Single(webView.ExecutedScripts);

            string spaced = WriteFile("my roads, 2.geojson", "{\"type\": \"Point\", \"coordinates\": [2.3, 48.8]}");
            SendCopyData(SendMessage.CMD_JSON, spaced + ";0;host");
            // Spaces and commas in the file name stay part of the path.
            Assert.Equal(spaced, (string)LastLayer()["filePath"]);
        }

        [Fact]
        public void NumbersAreReadAndWrittenWithADecimalPointInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes a decimal comma, so this checks that both parsing and the posted text
            // ignore the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                SendCopyData(SendMessage.CMD_LATLON, "48.85;2.35");
                Assert.Equal("MapOptions;lat:48.85;lng:2.35;zoom:16", webView.CoreWebView2.PostedMessages.Last());
                webView.CoreWebView2.PostFromPage("MapOptions;lat:-33.5;lng:151.25;zoom:9");
                Assert.Equal(-33.5, form.MapCenterLat);
                Assert.Equal(151.25, form.MapCenterLng);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PageMessagesSetTheCentreAndTheWindowState()
        {
            webView.CoreWebView2.PostFromPage("MapOptions;lat:-33.5;lng:151.25;zoom:9");
            Assert.Equal(-33.5, form.MapCenterLat);
            Assert.Equal(151.25, form.MapCenterLng);
            Assert.Equal(9, form.MapZoom);
            webView.CoreWebView2.PostFromPage("MapOptions");
            // A bare MapOptions and a non-numeric lat are ignored and leave the centre as it was.
            webView.CoreWebView2.PostFromPage("MapOptions;lat:x;lng:2;zoom:3");
            Assert.Equal(-33.5, form.MapCenterLat);
            form.SetLatLon(1, 2);
            // SetLatLon keeps the zoom the page last reported, 9.
            Assert.Equal("MapOptions;lat:1;lng:2;zoom:9", webView.CoreWebView2.PostedMessages.Last());

            webView.CoreWebView2.PostFromPage("FullScreen;true");
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            webView.CoreWebView2.PostFromPage("2;False");
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            webView.CoreWebView2.PostFromPage("SimpleString;FullScreen;true");
            webView.CoreWebView2.PostFromPage("Unknown;true");
            // FullScreen in the second place, or an unknown command, leaves the window state
            // alone.
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }

        [Fact]
        public void GeoJsonFilesTakeTheirStyleFromOpsOrTheSiblingFile()
        {
            string roads = WriteFile("roads.geojson", "{\"type\": \"Point\",\n\"coordinates\": [2.3, 48.8]}");
            WriteFile("roads.ops", "{\"strokeColor\": \"red\"}");
            string poi = WriteFile("poi.geojson", "{\"type\": \"Point\", \"coordinates\": [2.3, 48.8]}");

            form.AddGeoJsonFile(roads);
            var layer = LastLayer();
            // The newline in the file comes through as a space.
            Assert.Equal("{\"type\": \"Point\", \"coordinates\": [2.3, 48.8]}", (string)layer["jsonString"]);
            Assert.Equal("{\"strokeColor\": \"red\"}", (string)layer["styleString"]);
            // The style is the text of roads.ops beside the file, and the layer name is the file
            // name without its folder.
            Assert.Equal("roads.geojson", (string)layer["layerName"]);

            form.AddGeoJsonFile(roads, "{\"fillColor\": \"blue\"}");
            // A style given by the caller takes the place of the .ops file.
            Assert.Equal("{\"fillColor\": \"blue\"}", (string)LastLayer()["styleString"]);
            form.AddGeoJsonFile(poi);
            Assert.Equal(JTokenType.Null, LastLayer()["styleString"].Type);
            form.AddGeoJsonFile(Path.Combine(folder, "missing.geojson"));
            // poi.geojson has no .ops, so its style is null. The missing file runs no script,
            // leaving three.
            Assert.Equal(3, webView.ExecutedScripts.Count);
        }

        [Fact]
        public void GeoJsonStringsAreSentUnlessEmpty()
        {
            form.AddGeoJsonString("");
            Assert.Empty(webView.ExecutedScripts);
            form.AddGeoJsonString("{\"type\": \"Point\", \"coordinates\": [1, 2]}", "points");
            Assert.Equal("points", (string)LastLayer()["layerName"]);
            // A layer from a string takes the given name and has no file path.
            Assert.Equal(JTokenType.Null, LastLayer()["filePath"].Type);
            form.AddGeoJsonString(null);
            // Empty and null strings run no script, so only the "points" layer was sent.
            Assert.Equal(2, webView.ExecutedScripts.Count);

            form.SetFullscreenEnabled(false);
            Assert.Equal("FullScreen;False", webView.CoreWebView2.PostedMessages.Last());
        }
    }
}
