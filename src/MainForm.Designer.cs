namespace MeltaZa.EbbHotkey {
	partial class MainForm {
		/// <summary>必需的设计器变量</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>清理所有正在使用的资源</summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.txtOutput = new System.Windows.Forms.TextBox();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.notifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.touchConnectedMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.visibleSoftMenuMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.columns1Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.columns2Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.columns3Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.columns4Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.columns5Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.notifyMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtOutput
			// 
			this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOutput.Location = new System.Drawing.Point(0, 0);
			this.txtOutput.Multiline = true;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtOutput.Size = new System.Drawing.Size(496, 324);
			this.txtOutput.TabIndex = 2;
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.notifyMenu;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "Priletro Softkey";
			this.notifyIcon.Visible = true;
			// 
			// notifyMenu
			// 
			this.notifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.touchConnectedMenu,
				this.toolStripMenuItem2,
				this.visibleSoftMenuMenu,
				this.columns1Menu,
				this.columns2Menu,
				this.columns3Menu,
				this.columns4Menu,
				this.columns5Menu,
				this.toolStripMenuItem1,
				this.exitMenu});
			this.notifyMenu.Name = "notifyMenu";
			this.notifyMenu.ShowCheckMargin = true;
			this.notifyMenu.ShowImageMargin = false;
			this.notifyMenu.Size = new System.Drawing.Size(170, 192);
			// 
			// touchConnectedMenu
			// 
			this.touchConnectedMenu.Name = "touchConnectedMenu";
			this.touchConnectedMenu.Size = new System.Drawing.Size(169, 22);
			this.touchConnectedMenu.Text = "Touch Connected";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(166, 6);
			// 
			// visibleSoftMenuMenu
			// 
			this.visibleSoftMenuMenu.Name = "visibleSoftMenuMenu";
			this.visibleSoftMenuMenu.Size = new System.Drawing.Size(169, 22);
			this.visibleSoftMenuMenu.Text = "Show Soft Menu";
			this.visibleSoftMenuMenu.Click += new System.EventHandler(this.visibleSoftMenuMenu_Click);
			// 
			// columns1Menu
			// 
			this.columns1Menu.Name = "columns1Menu";
			this.columns1Menu.Size = new System.Drawing.Size(169, 22);
			this.columns1Menu.Text = "1 Columns";
			this.columns1Menu.Click += new System.EventHandler(this.columnsMenu_Click);
			// 
			// columns2Menu
			// 
			this.columns2Menu.Name = "columns2Menu";
			this.columns2Menu.Size = new System.Drawing.Size(169, 22);
			this.columns2Menu.Text = "2 Columns";
			this.columns2Menu.Click += new System.EventHandler(this.columnsMenu_Click);
			// 
			// columns3Menu
			// 
			this.columns3Menu.Name = "columns3Menu";
			this.columns3Menu.Size = new System.Drawing.Size(169, 22);
			this.columns3Menu.Text = "3 Columns";
			this.columns3Menu.Click += new System.EventHandler(this.columnsMenu_Click);
			// 
			// columns4Menu
			// 
			this.columns4Menu.Name = "columns4Menu";
			this.columns4Menu.Size = new System.Drawing.Size(169, 22);
			this.columns4Menu.Text = "4 Columns";
			this.columns4Menu.Click += new System.EventHandler(this.columnsMenu_Click);
			// 
			// columns5Menu
			// 
			this.columns5Menu.Name = "columns5Menu";
			this.columns5Menu.Size = new System.Drawing.Size(169, 22);
			this.columns5Menu.Text = "5 Columns";
			this.columns5Menu.Click += new System.EventHandler(this.columnsMenu_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(166, 6);
			// 
			// exitMenu
			// 
			this.exitMenu.Name = "exitMenu";
			this.exitMenu.Size = new System.Drawing.Size(169, 22);
			this.exitMenu.Text = "Exit";
			this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
			// 
			// timer
			// 
			this.timer.Interval = 5000;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(496, 324);
			this.Controls.Add(this.txtOutput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.Text = "MainForm";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.notifyMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txtOutput;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip notifyMenu;
		private System.Windows.Forms.ToolStripMenuItem exitMenu;
		private System.Windows.Forms.ToolStripMenuItem visibleSoftMenuMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripMenuItem touchConnectedMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem columns2Menu;
		private System.Windows.Forms.ToolStripMenuItem columns3Menu;
		private System.Windows.Forms.ToolStripMenuItem columns4Menu;
		private System.Windows.Forms.ToolStripMenuItem columns5Menu;
		private System.Windows.Forms.ToolStripMenuItem columns1Menu;
	}
}
