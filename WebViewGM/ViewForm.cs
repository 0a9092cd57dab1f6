/*
 * Shows a map page in a WebView2 control and links it with other processes. At startup the page is
 * built as one HTML string from embedded map.html, scripts, a language file and a stylesheet, then
 * loaded. Other programs send WM_COPYDATA messages with coordinates or GeoJSON paths. Positions go
 * to the page as posted strings, and GeoJSON layers are added by running the page's AddGeoJson
 * function. The page sends its centre, zoom and fullscreen requests back as semicolon-separated
 * strings, which are stored here and can be sent on from the menu to the host event and to
 * processes named in earlier messages.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.WindowsAPICodePack.Dialogs;
using Newtonsoft.Json;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Aladdin.HASP.Envelope;
using System.Threading.Tasks;
using System.Globalization;

namespace WebViewGM
{
    public partial class ViewForm : Form
    {
        /// <summary>
        /// Profile folder for the browser engine, under the user's TEMP directory; InitForm creates
        /// it before initialisation uses it.
        /// </summary>
        internal static string userDataFolder = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "WebView");
        internal static Task<CoreWebView2Environment> coreWebView2Environment = CoreWebView2Environment.CreateAsync(null, userDataFolder);

        /// <summary>
        /// Last map centre latitude reported by the page through a MapOptions message.
        /// </summary>
        public double MapCenterLat
        {
            get => mapCenterLat;
            set { mapCenterLat = value; }
        }
        public double MapCenterLng
        {
            get => mapCenterLng;
            set { mapCenterLng = value; }
        }
        /// <summary>
        /// Last zoom reported by the page; PostMapOptions also uses it when no zoom is given.
        /// </summary>
        public int MapZoom
        {
            get => mapZoom;
            set { mapZoom = value; }
        }

        private double mapCenterLat;
        private double mapCenterLng;
        /// <summary>
        /// Zoom used until the page reports its own.
        /// </summary>
        private int mapZoom = 16;
        /// <summary>
        /// Posted to the page after every completed navigation.
        /// </summary>
        private bool isFullscreenEnabled = true;

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check even when nobody
        /// subscribes.
        /// </summary>
        public event Action<double, double> MapCenterToHost = delegate { };
        /// <summary>
        /// Process names taken from the third field of WM_COPYDATA messages, kept without
        /// duplicates; they are the targets when the position is sent back.
        /// </summary>
        List<string> m_exeNames = new List<string>();

        public ViewForm()
        {
            InitForm();
        }

        /// <summary>
        /// The flag is stored before InitForm runs, so it is the value posted after the first page
        /// load.
        /// </summary>
        public ViewForm(bool isFullscreenEnabled)
        {
            this.isFullscreenEnabled = isFullscreenEnabled;
            InitForm();
        }

        /// <summary>
        /// The user-data folder must exist before InitializeAsync builds the environment on it, and
        /// the controls must exist before handlers are attached to them.
        /// </summary>
        private void InitForm()
        {
            if (!Directory.Exists(userDataFolder))
            {
                Directory.CreateDirectory(userDataFolder);
            }
            InitializeComponent();
            this.Resize += new EventHandler(this.Form_Resize);
            webView.NavigationCompleted += WebView_NavigationCompleted;

            // This returns at its first await, so CoreWebView2 can still be null after the
            // constructor ends. Methods that use it directly skip it while it is null.
            InitializeAsync();
        }

        /// <summary>
        /// Every navigation, including Reload and NavigateToString, loads a fresh page, so the flag
        /// has to be posted again each time.
        /// </summary>
        private void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            PostFullscreenEnabled(isFullscreenEnabled);
        }

        protected override void WndProc(ref Message message)
        {
            // dwData carries the command and the payload is read as an ANSI string with its NUL
            // characters removed.
            if (message.Msg == WinMsg.WM_COPYDATA)
            {
                var cd = (CopyData)message.GetLParam(typeof(CopyData));
                string txt = cd.AsAnsiString;
                txt = txt.Replace("\0", "");
                int cmd = (int)cd.dwData;
                // Payload is "lat;lon" or "lat;lon;name", split on semicolon, comma or space and
                // parsed with invariant culture; for example "55.75;37.61;host" centres the map at
                // 55.75, 37.61 and records "host".
                if (cmd == SendMessage.CMD_LATLON)
                {
                    string[] elements = txt.Split(";, ".ToCharArray());
                    if (elements.Length >= 2)
                    {
                        double lat = Double.Parse(elements[0], CultureInfo.InvariantCulture);
                        double lon = Double.Parse(elements[1], CultureInfo.InvariantCulture);
                        PostMapOptions(lat, lon);
                        if (elements.Length == 3)
                            if (!m_exeNames.Exists(item => item == elements[2]))
                                m_exeNames.Add(elements[2]);
                    }
                }
                else if (cmd == SendMessage.CMD_JSON)
                {
                    //вид;тип;имя процесса
                    // Only semicolons split, so a path may hold spaces and commas.
                    string[] elements = txt.Split(';');
                    // Payload is "path;type" or "path;type;name"; the window title shows the path
                    // whatever the type.
                    if (elements.Length >= 2)
                    {
                        if (elements.Length == 3)
                            if (!m_exeNames.Exists(item => item == elements[2]))
                                m_exeNames.Add(elements[2]);
                        string path = elements[0];
                        var type = elements[1];
                        this.Text = path;
                        // Type 1 trims spaces around the path first. Any other number matches no
                        // case, so no layer is loaded.
                        switch (int.Parse(type))
                        {
                            case 0:
                                AddGeoJsonFile(path);
                                break;
                            case 1:
                                path = path.Trim();
                                AddGeoJsonFile(path);
                                break;
                        }
                        
                    }
                }
            }
            base.WndProc(ref message);
        }

        /// <summary>
        /// Page messages have the form "MapOptions;lat:55.7;lng:37.6;zoom:12" or "FullScreen;True";
        /// the first field names the MessageType and each later field's value follows the colon.
        /// </summary>
        private void CoreWebView2_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs messageArgs)
        {
            string[] parts = messageArgs.TryGetWebMessageAsString().Split(';');
            if (parts.Length > 0)
            {
                // Enum.TryParse also accepts the numeric value, so "0" counts as MapOptions.
                // SimpleString has no case and is ignored.
                if (Enum.TryParse(parts[0], out MessageType messageType))
                {
                    switch (messageType)
                    {
                        case MessageType.MapOptions:
                            try
                            {
                                MapCenterLat = Double.Parse(parts[1].Split(':')[1], CultureInfo.InvariantCulture);
                                MapCenterLng = Double.Parse(parts[2].Split(':')[1], CultureInfo.InvariantCulture);
                                MapZoom = int.Parse(parts[3].Split(':')[1], CultureInfo.InvariantCulture);
                            }
                            // A bad number or a missing field drops the rest of the message.
                            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) { }
                            break;
                        case MessageType.FullScreen:
                            // bool.Parse accepts "true" or "false" in any letter case; True
                            // maximises the window and False restores it.
                            bool isFullscreen = bool.Parse(parts[1]);
                            WindowState = isFullscreen ? FormWindowState.Maximized : FormWindowState.Normal;
                            break;
                    }
                }
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            // Makes the view fill from its top-left corner to the client area's bottom-right; for
            // example, a 800x600 client area with the view at (0, 24) gives a view of 800x576.
            this.webView.Size = this.ClientSize - new System.Drawing.Size(this.webView.Location);
        }

        private void EnsureHttps(object sender, CoreWebView2NavigationStartingEventArgs args)
        {
        }

        /// <summary>
        /// The message handler is attached before the page loads, so messages the page sends while
        /// starting are received. Dev tools are switched off only after navigation has been
        /// started.
        /// </summary>
        [EnvelopeMethodProtectionAttributes(Protect = true, FeatureId = 0, Encrypt = true, CodeObfuscation = false)]
        private async void InitializeAsync()
        {
            var environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder);

            await webView.EnsureCoreWebView2Async(environment);
            webView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
            string totalWebView2Page = MergeSourceFiles();
            if (!String.IsNullOrEmpty(totalWebView2Page))
            {
                // WebView2 permet de charger une page en Html, la page entière peut être passée en paramètre
                LoadHtmlString(totalWebView2Page);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(WebViewGM.Properties.strings.htmlLoadingError);
            }
            webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
        }

        /// <summary>
        /// The resource name of each file is "WebViewGM.snippets." plus the file name, as built in
        /// GetFileContentFromResource.
        /// </summary>
        private static string SUBFOLDER = "snippets";
        private static string MAIN_HTML = "map.html";
        private static string[] JSS = new string[] { "map.js", "geojson.js" };
        private static string STYLE_CSS = "style.css";
        private static string TEXTOVERLAY_JS = "text-overlay.js";

        /// <summary>
        /// Returns an empty string if map.html is empty, and InitializeAsync then shows an error
        /// instead of loading.
        /// </summary>
        private string MergeSourceFiles()
        {
            string totalWebView2Page = GetFileContentFromResource(MAIN_HTML);
            if (!String.IsNullOrEmpty(totalWebView2Page))
            {
                // Il y quelques éléments à retirer du Html principal avant de produire le document dynamiquement
                const string keyApi = "<script defer type=\"text/javascript\" src=\"https://maps.googleapis.com/maps/api/js?key=YOUR_API_KEY&callback=initMap&v=weekly&loading=async\"></script>";
                const string textOverlayTag = "<script type=\"text/javascript\" src=\"text-overlay.js\"></script>";
                const string mapJsTag = "<script type=\"text/javascript\" src=\"map.js\"></script>";
                const string geoJsonTag = "<script type=\"text/javascript\" src=\"geojson.js\"></script>";
                const string languageTag = "<script type=\"text/javascript\" src=\"language/en.js\"></script>";
                const string styleTag = "<link rel=\"stylesheet\" type=\"text/css\" href=\"style.css\">";

                // The external script and stylesheet references are removed so that the same files
                // can be inlined from resources instead.
                totalWebView2Page = totalWebView2Page.Replace(mapJsTag, string.Empty);
                totalWebView2Page = totalWebView2Page.Replace(geoJsonTag, string.Empty);
                totalWebView2Page = totalWebView2Page.Replace(languageTag, string.Empty);
                totalWebView2Page = totalWebView2Page.Replace(styleTag, string.Empty);
                totalWebView2Page = totalWebView2Page.Replace(keyApi, string.Empty);
                totalWebView2Page = totalWebView2Page.Replace(textOverlayTag, string.Empty);

                // The language resource is chosen by culture name, for example "language.en-US.js"
                // for the en-US culture.
                CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Each Replace inserts just before "</body>", so the blocks end up in call order:
                // language, map API tag, map.js, geojson.js, style, text overlay. Every "</body>"
                // in the text receives a copy.
                totalWebView2Page = totalWebView2Page.Replace("</body>", Environment.NewLine + "<script type=\"text/javascript\">" + GetFileContentFromResource("language." + culture.Name + ".js") + "</script>" + Environment.NewLine + "</body>");

                // Incorporation de l'API
                totalWebView2Page = totalWebView2Page.Replace("</body>", Environment.NewLine + keyApi + Environment.NewLine + "</body>");

                // Incorporation du contenu des scripts à l'intérieur d'une balise script incluse dans le body
                foreach (var jsFile in JSS)
                {
                    totalWebView2Page = totalWebView2Page.Replace("</body>", Environment.NewLine + "<script type=\"text/javascript\">" + GetFileContentFromResource(jsFile) + "</script>" + Environment.NewLine + "</body>");
                }
                // Incorporation du contenu des styles à l'intérieur d'une balise style incluse dans le body
                totalWebView2Page = totalWebView2Page.Replace("</body>", Environment.NewLine + "<style type=\"text/css\">" + GetFileContentFromResource(STYLE_CSS) + "</style>" + Environment.NewLine + "</body>");
                totalWebView2Page = totalWebView2Page.Replace("</body>", Environment.NewLine + "<script defer type=\"text/javascript\">" + GetFileContentFromResource(TEXTOVERLAY_JS) + "</script>" + Environment.NewLine + "</body>");
            }
            return totalWebView2Page;
        }
        /// <summary>
        /// Retourne le contenu d'un fichier de type .html, .js ou .css inclus en ressource
        /// </summary>
        /// <param name="fileName">Nom du fichier .html, .js ou .css</param>
        private string GetFileContentFromResource(string fileName)
        {
            // The name must match an embedded resource: GetManifestResourceStream returns null for
            // an unknown name and the StreamReader constructor then throws.
            Assembly assembly = Assembly.GetExecutingAssembly();

            var resourceName = "WebViewGM." + SUBFOLDER + "." + fileName;

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Keeps the last zoom the page reported.
        /// </summary>
        public void SetLatLon(double lat, double lon)
        {
            PostMapOptions(lat, lon);
        }

        /// <summary>
        /// Posts the flag without storing it, so the next completed navigation posts the value from
        /// the constructor again.
        /// </summary>
        public void SetFullscreenEnabled(bool isEnabled)
        {
            PostFullscreenEnabled(isEnabled);
        }

        /// <summary>
        /// -1 means keep the current zoom. With lat 55.5, lng 37.25 and MapZoom 16 the page
        /// receives "MapOptions;lat:55.5;lng:37.25;zoom:16"; invariant formatting keeps the decimal
        /// point whatever the culture.
        /// </summary>
        private void PostMapOptions(double lat, double lng, int zoom = -1)
        {
            if (zoom == -1)
            {
                zoom = MapZoom;
            }
            // Until the web view is initialised there is no page to tell, and nothing is sent.
            webView.CoreWebView2?.PostWebMessageAsString(FormattableString.Invariant($"MapOptions;lat:{lat};lng:{lng};zoom:{zoom}"));
        }

        private void PostFullscreenEnabled(bool isEnabled)
        {
            // A bool always formats as "True" or "False", which the page receives as the second
            // field.
            webView.CoreWebView2?.PostWebMessageAsString($"FullScreen;{isEnabled}");
        }

        /// <summary>
        /// Shows the file's text as the whole page, replacing the map; it does nothing before
        /// initialisation or if the file is missing.
        /// </summary>
        [EnvelopeMethodProtectionAttributes(Protect = true, FeatureId = 0, Encrypt = true, CodeObfuscation = false)]
        private void LoadFile(string path)
        {
            if (webView != null && webView.CoreWebView2 != null && File.Exists(path))
            {
                string jsonForm = File.ReadAllText(path);
                webView.CoreWebView2.NavigateToString(jsonForm);
            }
        }

        private void LoadHtmlString(string htmlString)
        {
            if (webView != null && webView.CoreWebView2 != null)
            {
                webView.CoreWebView2.NavigateToString(htmlString);
            }
        }

        /// <summary>
        /// Each selected file becomes its own layer, in the order the dialog returns them.
        /// </summary>
        private void openGeoJsonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Filter = "GeoJson files (*.geojson)|*.geojson| All Files (*.*)|*.*";
                openDlg.RestoreDirectory = true;

                openDlg.Multiselect = true;

                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (var item in openDlg.FileNames)
                    {
                        AddGeoJsonFile(item);
                    }
                }
            }
        }

        /// <summary>
        /// Line breaks become spaces. Style options come from the argument, or, when it is null,
        /// from a file of the same name ending in .ops, so "roads.geojson" uses "roads.ops".
        /// JsonConvert quotes the strings, making the argument a valid JavaScript object literal;
        /// the layer is named after the file.
        /// </summary>
        [EnvelopeMethodProtectionAttributes(Protect = true, FeatureId = 0, Encrypt = true, CodeObfuscation = false)]
        public async void AddGeoJsonFile(string geoJsonFilePath, string ops = null)
        {
            if (File.Exists(geoJsonFilePath))
            {
                var json = File.ReadAllText(geoJsonFilePath);
                json = json.Replace(Environment.NewLine, " ");
                if (ops == null)
                {
                    string opsFilePath = Path.ChangeExtension(geoJsonFilePath, ".ops");
                    if (File.Exists(opsFilePath))
                    {
                        ops = File.ReadAllText(opsFilePath);
                    }
                }
                string filename = Path.GetFileName(geoJsonFilePath);
                var jsonData = new { jsonString = json, styleString = ops, layerName = filename, filePath = geoJsonFilePath };
                string jsonDataString = JsonConvert.SerializeObject(jsonData);
                await webView.ExecuteScriptAsync($"AddGeoJson({jsonDataString})");
            }
        }

        public async void AddGeoJsonString(string geoJsonString, string name = null, string ops = null)
        {
            // Only the empty string is skipped; a null string is sent as a null jsonString, and
            // the layer has no file path.
            if (geoJsonString != string.Empty)
            {
                var jsonData = new { jsonString = geoJsonString, styleString = ops, layerName = name, filePath = (string)null };
                string jsonDataString = JsonConvert.SerializeObject(jsonData);
                await webView.ExecuteScriptAsync($"AddGeoJson({jsonDataString})");
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog returns Abort to its caller.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void openFolder_Click(object sender, EventArgs e)
        {
            using (CommonOpenFileDialog folderDlg = new CommonOpenFileDialog())
            {
                folderDlg.Multiselect = false;
                folderDlg.IsFolderPicker = true;

                if (folderDlg.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    // Only files directly in the chosen folder are taken, not subfolders.
                    var allfiles = Directory.GetFiles(folderDlg.FileName, "*.geojson");

                    foreach (var item in allfiles)
                    {
                        AddGeoJsonFile(item);
                    }
                }
            }
        }

        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (webView != null && webView.CoreWebView2 != null)
            {
                webView.CoreWebView2.Reload();
            }
        }

        private void sendPositionToHostToolStripMenuItem_Click(object sender, EventArgs e)
        {            
                // The host event receives the stored centre even when no process names are known.
                MapCenterToHost(MapCenterLat, MapCenterLng);

                if (m_exeNames.Count == 0) return;

                // Each found process is disposed after use, and the current process is skipped so
                // the form never sends to itself.
                using (Process current = Process.GetCurrentProcess())
                foreach (var exeName in m_exeNames)
                {
                    var localByName = Process.GetProcessesByName(exeName);
                    if (localByName.Length != 0)
                        foreach (var p in localByName)
                            using (p)
                                if (p.Id != current.Id)
                                    CopyData.SendLatLng(p.MainWindowHandle, MapCenterLat, MapCenterLng, "");
                }
        }

        /// <summary>
        /// Member names match the first field of page messages, which
        /// CoreWebView2_WebMessageReceived parses with Enum.TryParse.
        /// </summary>
        internal enum MessageType
        {
            MapOptions = 0,
            SimpleString = 1,
            FullScreen = 2,
        }
    }
}
