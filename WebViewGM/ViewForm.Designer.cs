namespace WebViewGM
{
    partial class ViewForm
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openGeoJsonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolder;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendPositionToHostToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForm));
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openGeoJsonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendPositionToHostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webView
            // 
            resources.ApplyResources(this.webView, "webView");
            this.webView.AllowExternalDrop = true;
            this.webView.CreationProperties = null;
            this.webView.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView.Name = "webView";
            this.webView.ZoomFactor = 1D;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.reloadToolStripMenuItem,
            this.sendPositionToHostToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openGeoJsonToolStripMenuItem,
            this.openFolder,
            this.toolStripMenuItem1,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Image = global::WebViewGM.Properties.Resources.MenuItem;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // openGeoJsonToolStripMenuItem
            // 
            resources.ApplyResources(this.openGeoJsonToolStripMenuItem, "openGeoJsonToolStripMenuItem");
            this.openGeoJsonToolStripMenuItem.Image = global::WebViewGM.Properties.Resources.JsonFile;
            this.openGeoJsonToolStripMenuItem.Name = "openGeoJsonToolStripMenuItem";
            this.openGeoJsonToolStripMenuItem.Click += new System.EventHandler(this.openGeoJsonToolStripMenuItem_Click);
            // 
            // openFolder
            // 
            resources.ApplyResources(this.openFolder, "openFolder");
            this.openFolder.Image = global::WebViewGM.Properties.Resources.OpenFolder;
            this.openFolder.Name = "openFolder";
            this.openFolder.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.openFolder.Click += new System.EventHandler(this.openFolder_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // closeToolStripMenuItem
            // 
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Image = global::WebViewGM.Properties.Resources.Close;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // reloadToolStripMenuItem
            // 
            resources.ApplyResources(this.reloadToolStripMenuItem, "reloadToolStripMenuItem");
            this.reloadToolStripMenuItem.Image = global::WebViewGM.Properties.Resources.Refresh;
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reloadToolStripMenuItem_Click);
            // 
            // sendPositionToHostToolStripMenuItem
            // 
            resources.ApplyResources(this.sendPositionToHostToolStripMenuItem, "sendPositionToHostToolStripMenuItem");
            this.sendPositionToHostToolStripMenuItem.Image = global::WebViewGM.Properties.Resources.MapLayerWizard;
            this.sendPositionToHostToolStripMenuItem.Name = "sendPositionToHostToolStripMenuItem";
            this.sendPositionToHostToolStripMenuItem.Click += new System.EventHandler(this.sendPositionToHostToolStripMenuItem_Click);
            // 
            // ViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webView);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ViewForm";
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
