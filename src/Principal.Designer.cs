namespace windows_tray
{
    partial class Principal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ServiceProcess.ServiceController service;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.NotifyIcon notifyStarted;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem StartService;
        private System.Windows.Forms.ToolStripMenuItem StopService;
        private System.Windows.Forms.ToolStripSeparator separator;
        private System.Windows.Forms.ToolStripMenuItem Quit;
        private System.Windows.Forms.NotifyIcon notifyStopped;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.service = new System.ServiceProcess.ServiceController();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.notifyStarted = new System.Windows.Forms.NotifyIcon(this.components);
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StartService = new System.Windows.Forms.ToolStripMenuItem();
            this.StopService = new System.Windows.Forms.ToolStripMenuItem();
            this.separator = new System.Windows.Forms.ToolStripSeparator();
            this.Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyStopped = new System.Windows.Forms.NotifyIcon(this.components);
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // service
            // 
            this.service.ServiceName = "cumuluscloud";
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 10000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // notifyStarted
            // 
            this.notifyStarted.ContextMenuStrip = this.menu;
            this.notifyStarted.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyStarted.Icon")));
            this.notifyStarted.Text = "CumulusCloud - Started";
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartService,
            this.StopService,
            this.separator,
            this.Quit});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(182, 76);
            // 
            // StartService
            // 
            this.StartService.Name = "StartService";
            this.StartService.Size = new System.Drawing.Size(181, 22);
            this.StartService.Text = "Start CumulusCloud";
            this.StartService.Click += new System.EventHandler(this.StartService_Click);
            // 
            // StopService
            // 
            this.StopService.Name = "StopService";
            this.StopService.Size = new System.Drawing.Size(181, 22);
            this.StopService.Text = "Stop CumulusCloud";
            this.StopService.Click += new System.EventHandler(this.StopService_Click);
            // 
            // separator
            // 
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(178, 6);
            // 
            // Quit
            // 
            this.Quit.Name = "Quit";
            this.Quit.Size = new System.Drawing.Size(181, 22);
            this.Quit.Text = "Quit";
            this.Quit.Click += new System.EventHandler(this.Quit_Click);
            // 
            // notifyStopped
            // 
            this.notifyStopped.ContextMenuStrip = this.menu;
            this.notifyStopped.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyStopped.Icon")));
            this.notifyStopped.Text = "CumulusCloud - Stopped";
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 146);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Principal";
            this.ShowInTaskbar = false;
            this.Text = "CumulusCloud";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.Principal_Load);
            this.menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
