/*
 * Keeps one Model and one Sketch drawn over it, and replaces both together on New and Open so the
 * canvas always draws the current model. Menu commands run a model job (create instances,
 * configure, Excel output), then push the model's log into the log box and repaint the canvas.
 * Painting and double-click hit-testing both get their offset from ShownCCs, so a click lands on
 * the box that was drawn there. Open, Configure and the tree double-click all walk the instance
 * sets returned by InstanceSets. Projects are saved as a BinaryFormatter graph inside a gzip
 * stream.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace CCM_v102
{
    /// <summary>
    /// The main window: the model's log, status and instance tree, a canvas of the components and
    /// the commands that set the model's jobs going.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Replaced as a whole by NewModel and OpenProject; an editor opened earlier keeps the
        /// model it was handed.
        /// </summary>
        public Model model;
        private Sketch sketch;

        public MainForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because NewModel passes rtbLog, statusLabel and
            // treeViewCC to the Model.
            NewModel();
        }

        public void NewModel()
        {
            // Cleared first so nodes of the old model do not stay under the new one.
            treeViewCC.Nodes.Clear();
            model = new Model(rtbLog, statusLabel, treeViewCC);
            // Empty arrays rather than null, so loops see zero items and InstanceSets returns one
            // empty set.
            model.Components = new Component[0];
            model.InstanceComponents = new Component[0];
            model.SetiCCs = new Component[0][];
            // Built after the arrays are set, since the sketch reads this model.
            sketch = new Sketch(model);
            canvas.Refresh();
        }

        /// <summary>
        /// Writes a Project snapshot of the model with BinaryFormatter over GZipStream.
        /// </summary>
        public void SaveProject(string path)
        {
            Project project = new Project(model);
            // These two values are set on the project after it is constructed, so they are written
            // with the rest.
            project.saved_savedSetiCCs = model.savedSetiCCs;
            project.saved_scaleRate = model.scaleRate;
            // The using blocks dispose the gzip stream before the file, which flushes the
            // compressed tail into the file before it closes.
            using (FileStream file = File.Create(path))
            using (GZipStream zip = new GZipStream(file, CompressionMode.Compress))
                new BinaryFormatter().Serialize(zip, project);
        }

        /// <summary>
        /// Restores a saved Project into a new model and puts its instance tree back.
        /// </summary>
        public void OpenProject(string path)
        {
            Project project;
            using (FileStream file = File.OpenRead(path))
            using (GZipStream zip = new GZipStream(file, CompressionMode.Decompress))
                project = (Project)new BinaryFormatter().Deserialize(zip);
            // The old tree's nodes are dropped before the loaded instance nodes are put back.
            treeViewCC.Nodes.Clear();
            model = new Model(project, rtbLog, statusLabel, treeViewCC);
            // Only the first component's node of each set is reattached, and only when it is not
            // already in a tree, because a TreeNode cannot sit in two places.
            foreach (Component[] set in InstanceSets())
                if (set.Length > 0 && set[0].tnCC != null && set[0].tnCC.TreeView == null)
                    treeViewCC.Nodes.Add(set[0].tnCC);
            sketch = new Sketch(model);
            canvas.Refresh();
        }

        //The created instance sets: SetiCCs, or InstanceComponents when there is one set
        private Component[][] InstanceSets()
        {
            // Three sets in SetiCCs return those three; a null or empty SetiCCs with four
            // InstanceComponents returns one set of four; a null InstanceComponents gives one
            // empty set.
            if (model.SetiCCs != null && model.SetiCCs.Length > 0)
                return model.SetiCCs;
            return new Component[][] { model.InstanceComponents ?? new Component[0] };
        }

        //The editor's Done refreshes this window; the canvas is repainted with it, which Mono does not do by itself
        public override void Refresh()
        {
            base.Refresh();
            canvas.Refresh();
        }

        public Component NewComponent(string name)
        {
            Component cc = model.AddNewCC(name);
            canvas.Refresh();
            return cc;
        }

        public void CreateInstances()
        {
            // Cleared so nodes from an earlier run do not remain next to the new instances.
            treeViewCC.Nodes.Clear();
            // The checkbox is read on every run, so toggling it only affects the next Create.
            model.multiInstances = miMultipleInstances.Checked;
            model.CreateInstances();
            // After creation the canvas shows the instances instead of the components.
            model.showCCs = model.InstanceComponents;
            model.PutLogToGUI();
            canvas.Refresh();
        }

        /// <summary>
        /// Runs each instance set through the requirement filter and, where it passes, configures
        /// it; derivateID counts up so the next derivative's files do not overwrite this one's.
        /// </summary>
        public void Configure()
        {
            foreach (Component[] set in InstanceSets())
            {
                // A set that fails is skipped without advancing derivateID. After the loop,
                // InstanceComponents is the last set that passed.
                if (model.FMExecute(set))
                {
                    model.InstanceComponents = set;
                    model.ConfigureDerivates();
                    model.derivateID++;
                }
            }
            model.PutLogToGUI();
            canvas.Refresh();
        }

        private void OpenEditor(Component cc, bool onlyDR)
        {
            editCC editor = new editCC(cc, model, this);
            if (onlyDR)
                editor.OnlyDR();
            editor.Show();
            model.PutLogToGUI();
        }

        //The shown components and the offset that brings them into view
        private Component[] ShownCCs(out Point offset)
        {
            // Origin used for the offset. For example, boxes at (100,60) and (40,200) give min
            // (40,60) and offset (-20,-40), so the leftmost box is drawn at x=20 and the top one
            // at y=20. With nothing shown the offset is (20,20).
            Component[] shown = sketch.ShownCCs();
            int minX = 0, minY = 0;
            if (shown.Length > 0)
            {
                minX = int.MaxValue;
                minY = int.MaxValue;
                foreach (Component cc in shown)
                {
                    minX = Math.Min(minX, cc.getX());
                    minY = Math.Min(minY, cc.getY());
                }
            }
            offset = new Point(20 - minX, 20 - minY);
            return shown;
        }

        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            Point offset;
            ShownCCs(out offset);
            // Translated before Draw so the sketch can draw in model coordinates and still land
            // inside the panel.
            e.Graphics.TranslateTransform(offset.X, offset.Y);
            sketch.UpdateScaleRate();
            sketch.Draw(e.Graphics);
        }

        private void canvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point offset;
            Component[] shown = ShownCCs(out offset);
            // Searched from the end, so where boxes overlap the component listed last wins.
            for (int i = shown.Length - 1; i >= 0; i--)
            {
                Component cc = shown[i];
                // Box size shrinks per instance level. For example, scaleRate 0.5 at level 2 gives
                // 0.25, a quarter of CCwidth by CCheight; level 0 keeps full size.
                float scale = (float)Math.Pow(model.scaleRate, cc.InstanceLevel);
                Rectangle box = new Rectangle(cc.getX() + offset.X, cc.getY() + offset.Y, (int)(Sketch.CCwidth * scale), (int)(Sketch.CCheight * scale));
                if (box.Contains(e.Location))
                {
                    // A component that is not in model.Components, such as an instance, opens in
                    // DR-only mode.
                    OpenEditor(cc, Array.IndexOf(model.Components, cc) < 0);
                    return;
                }
            }
        }

        private void treeViewCC_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            foreach (Component[] set in InstanceSets())
                foreach (Component cc in set)
                    if (cc.tnCC == e.Node)
                    {
                        // Tree nodes only belong to instance sets, so these editors always open in
                        // DR-only mode.
                        OpenEditor(cc, true);
                        return;
                    }
        }

        private void miNew_Click(object sender, EventArgs e)
        {
            NewModel();
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "CCM project (*.ccm)|*.ccm|Any file|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    OpenProject(dialog.FileName);
            }
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CCM project (*.ccm)|*.ccm|Any file|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    SaveProject(dialog.FileName);
            }
        }

        private void miDataFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Cancelling the dialog leaves pathData as it was.
                if (dialog.ShowDialog() == DialogResult.OK)
                    model.pathData = dialog.SelectedPath;
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miNewComponent_Click(object sender, EventArgs e)
        {
            NameDialog dialog = new NameDialog("New Component");
            if (dialog.ShowDialog() == DialogResult.OK)
                OpenEditor(NewComponent(dialog.OutData), false);
        }

        private void miCreateInstances_Click(object sender, EventArgs e)
        {
            CreateInstances();
        }

        private void miConfigure_Click(object sender, EventArgs e)
        {
            Configure();
        }

        //View > Components or View > Instances: the set of components the canvas shows
        private void miView_Click(object sender, EventArgs e)
        {
            // Any sender other than miViewInstances shows the component definitions.
            model.showCCs = sender == miViewInstances ? model.InstanceComponents : model.Components;
            canvas.Refresh();
        }

        private void miExportParameters_Click(object sender, EventArgs e)
        {
            // startExcel runs before the output is written; the optimization sheet command does
            // not call it.
            model.startExcel();
            model.CreateExcelOutput();
            model.PutLogToGUI();
        }

        private void miOptimizationSheet_Click(object sender, EventArgs e)
        {
            model.CreateExcelOptimization();
            model.PutLogToGUI();
        }

        private void miClearLog_Click(object sender, EventArgs e)
        {
            model.LogClear();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Excel stand-in's objects are not COM objects, so releasing them throws; the
            // program closes all the same.
            try
            {
                model.closeExcel();
            }
            catch (ArgumentException)
            {
            }
        }
    }
}
