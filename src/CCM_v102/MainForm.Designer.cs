using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCM_v102
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem miFile, miNew, miOpen, miSave, miDataFolder, miExit;
        private ToolStripMenuItem miComponent, miNewComponent;
        private ToolStripMenuItem miInstances, miCreateInstances, miConfigure, miMultipleInstances;
        private ToolStripMenuItem miView, miViewComponents, miViewInstances;
        private ToolStripMenuItem miExcel, miExportParameters, miOptimizationSheet;
        private ToolStripMenuItem miLog, miClearLog;
        private StatusStrip statusStrip;
        public ToolStripStatusLabel statusLabel;
        private SplitContainer splitContainer;
        private SplitContainer splitCanvasLog;
        public TreeView treeViewCC;
        public BufferedPanel canvas;
        public RichTextBox rtbLog;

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
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new MenuStrip();
            this.miFile = new ToolStripMenuItem("&File");
            this.miNew = new ToolStripMenuItem("&New");
            this.miOpen = new ToolStripMenuItem("&Open...");
            this.miSave = new ToolStripMenuItem("&Save...");
            this.miDataFolder = new ToolStripMenuItem("&Data folder...");
            this.miExit = new ToolStripMenuItem("E&xit");
            this.miComponent = new ToolStripMenuItem("&Component");
            this.miNewComponent = new ToolStripMenuItem("&New...");
            this.miInstances = new ToolStripMenuItem("&Instances");
            this.miCreateInstances = new ToolStripMenuItem("&Create");
            this.miConfigure = new ToolStripMenuItem("C&onfigure");
            this.miMultipleInstances = new ToolStripMenuItem("&Multiple instances");
            this.miView = new ToolStripMenuItem("&View");
            this.miViewComponents = new ToolStripMenuItem("&Components");
            this.miViewInstances = new ToolStripMenuItem("&Instances");
            this.miExcel = new ToolStripMenuItem("&Excel");
            this.miExportParameters = new ToolStripMenuItem("&Export parameters");
            this.miOptimizationSheet = new ToolStripMenuItem("&Optimization sheet");
            this.miLog = new ToolStripMenuItem("&Log");
            this.miClearLog = new ToolStripMenuItem("&Clear");
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.splitContainer = new SplitContainer();
            this.splitCanvasLog = new SplitContainer();
            this.treeViewCC = new TreeView();
            this.canvas = new BufferedPanel();
            this.rtbLog = new RichTextBox();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.splitCanvasLog)).BeginInit();
            this.splitCanvasLog.Panel1.SuspendLayout();
            this.splitCanvasLog.Panel2.SuspendLayout();
            this.splitCanvasLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.miFile, this.miComponent, this.miInstances, this.miView, this.miExcel, this.miLog });
            this.menuStrip.Name = "menuStrip";
            this.miFile.DropDownItems.AddRange(new ToolStripItem[] { this.miNew, this.miOpen, this.miSave, this.miDataFolder, this.miExit });
            this.miComponent.DropDownItems.AddRange(new ToolStripItem[] { this.miNewComponent });
            this.miInstances.DropDownItems.AddRange(new ToolStripItem[] { this.miCreateInstances, this.miConfigure, this.miMultipleInstances });
            this.miMultipleInstances.CheckOnClick = true;
            this.miView.DropDownItems.AddRange(new ToolStripItem[] { this.miViewComponents, this.miViewInstances });
            this.miExcel.DropDownItems.AddRange(new ToolStripItem[] { this.miExportParameters, this.miOptimizationSheet });
            this.miLog.DropDownItems.AddRange(new ToolStripItem[] { this.miClearLog });
            this.miNew.Click += new EventHandler(this.miNew_Click);
            this.miOpen.Click += new EventHandler(this.miOpen_Click);
            this.miSave.Click += new EventHandler(this.miSave_Click);
            this.miDataFolder.Click += new EventHandler(this.miDataFolder_Click);
            this.miExit.Click += new EventHandler(this.miExit_Click);
            this.miNewComponent.Click += new EventHandler(this.miNewComponent_Click);
            this.miCreateInstances.Click += new EventHandler(this.miCreateInstances_Click);
            this.miConfigure.Click += new EventHandler(this.miConfigure_Click);
            this.miViewComponents.Click += new EventHandler(this.miView_Click);
            this.miViewInstances.Click += new EventHandler(this.miView_Click);
            this.miExportParameters.Click += new EventHandler(this.miExportParameters_Click);
            this.miOptimizationSheet.Click += new EventHandler(this.miOptimizationSheet_Click);
            this.miClearLog.Click += new EventHandler(this.miClearLog_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel });
            this.statusStrip.Name = "statusStrip";
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Ready";
            // 
            // splitContainer: the instance tree on the left, the canvas and the log on the right
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Size = new Size(1200, 754);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.treeViewCC);
            this.splitContainer.Panel2.Controls.Add(this.splitCanvasLog);
            this.splitContainer.SplitterDistance = 250;
            this.splitCanvasLog.Dock = DockStyle.Fill;
            this.splitCanvasLog.FixedPanel = FixedPanel.Panel2;
            this.splitCanvasLog.Size = new Size(946, 754);
            this.splitCanvasLog.Name = "splitCanvasLog";
            this.splitCanvasLog.Orientation = Orientation.Horizontal;
            this.splitCanvasLog.Panel1.Controls.Add(this.canvas);
            this.splitCanvasLog.Panel2.Controls.Add(this.rtbLog);
            this.splitCanvasLog.SplitterDistance = 550;
            // 
            // treeViewCC
            // 
            this.treeViewCC.Dock = DockStyle.Fill;
            this.treeViewCC.Name = "treeViewCC";
            this.treeViewCC.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeViewCC_NodeMouseDoubleClick);
            // 
            // canvas
            // 
            this.canvas.BackColor = Color.White;
            this.canvas.Dock = DockStyle.Fill;
            this.canvas.Name = "canvas";
            this.canvas.Paint += new PaintEventHandler(this.canvas_Paint);
            this.canvas.MouseDoubleClick += new MouseEventHandler(this.canvas_MouseDoubleClick);
            // 
            // rtbLog
            // 
            this.rtbLog.Dock = DockStyle.Fill;
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.ReadOnly = true;
            this.rtbLog.WordWrap = false;
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1200, 800);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "CCM";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitCanvasLog.Panel1.ResumeLayout(false);
            this.splitCanvasLog.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitCanvasLog)).EndInit();
            this.splitCanvasLog.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
