/*
 * Builds and runs an editor form for one model component. The constructor loads the
 * solution-marker image. It moves the diagram page's controls onto a double-buffered panel and
 * wires that panel's paint and mouse events. It fills the combo boxes from model-wide data,
 * refreshes every tab, recalculates the model's diagram formulas and starts the update timer. If
 * any step throws, the finally block disposes the half-built form and the exception still
 * propagates. OnlyDR can be called afterwards to strip the form down to its diagram view, and
 * getCC hands back the edited component.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Drawing;

using System.Drawing.Drawing2D;



namespace CCM_v102
{
	public partial class editCC : Form
	{
		// The component being edited, the model it belongs to and the model's component list.
		private Component activeCluster;
		private Model model;
		private Component[] clusters;
		private Form parentForm;
		private CCParameter[] allCCandGlobalParameters;
		// Distinct "Type" values of all interfaces and interactions, shared by cbIFType/cbIAType.
		private string[] IFIATypes;
		private bool isInstanceiated;

		// Diagram (DR) state: the selected DR, its view transform and the painting helpers.
		private int DR_Index;
		private float scaleDR = 1f;
		private float translateDR_X;
		private float translateDR_Y;
		private BufferedPanel bufferedPanel;
		private Sketch sketch;
		private System.Drawing.SolidBrush brushDS;
		private System.Drawing.Bitmap imageDS;
		private System.Random randObj;
		private bool DRformulasValid;

		// Rendering quality toggles (F1-F3 on the DR page).
		private bool highQualityInterpolation;
		private bool highQualityPixelOffset;
		private bool antiAliasing;

		// Snapshot of the diagram taken by the copy-to-clipboard code.
		private bool takeSnap;
		private System.Drawing.Bitmap bitmap;
		private int snapX;
		private int snapY;

		// Mouse gesture state on the DR page, set in tbDR_MouseDown.
		private DesignSolution dsMove;
		private Point? pressPoint;
		private bool DRcopy;
		private bool DRDSMove;
		private bool DRDSMoveTentative;
		private bool DRMoved;
		private bool DRMultiAreSelected;
		private bool DRMultiSelect;
		private bool DRviewMoveTentative;
		private bool ShiftLMBZoom;

		public editCC(Component inputCC, Model m, Form pform)
		{
			// Set true only by the constructor's last statement, so the finally block disposes the
			// form only when an exception escaped before that point.
			bool constructed = false;
			try
			{
				// Define Brushes
				brushDS = new System.Drawing.SolidBrush(Color.Beige);

				// A missing resource yields a null stream, and imageDS then stays null. Setting 96
				// dpi makes GDI+ draw the bitmap at its pixel size on a 96-dpi surface.
				Stream DSimageSteam = Assembly.GetExecutingAssembly().GetManifestResourceStream("DS.png");
				if (DSimageSteam != null)
				{
					imageDS = new System.Drawing.Bitmap(DSimageSteam);
					imageDS.SetResolution(96f, 96f);
				}
				
				this.parentForm = pform;
                this.bufferedPanel = new BufferedPanel();

				InitializeComponent();

				this.randObj = new System.Random();


				// Create bufferedPanel
				// Sized once to the tab page's size at construction time.
				this.bufferedPanel.Location = new System.Drawing.Point(0, 0);
				// tbDR exists only after InitializeComponent, so the panel can be sized here and
				// no earlier.
				this.bufferedPanel.Size = new System.Drawing.Size(tbDR.Width, tbDR.Height);
				// The page's own controls move onto the panel (sized first, so that their anchors keep
				// their distances), so that they are drawn in front of it under Mono too.
				while (this.tbDR.Controls.Count > 0)
					this.bufferedPanel.Controls.Add(this.tbDR.Controls[0]);
				// Each Add in the loop above takes the control out of tbDR, so the count shrinks
				// and index 0 is always the next control. The panel is added only after the loop,
				// so the loop never tries to move it into itself.
				this.tbDR.Controls.Add(bufferedPanel);
				// The wheel handler stays on the tab page, while paint and the other mouse events
				// go to the panel that covers it.
				this.tbDR.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tbDR_MouseWheel);


				this.bufferedPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tbDR_Paint_1);
				this.bufferedPanel.MouseMove += new MouseEventHandler(this.tbDR_MouseMove);
				this.bufferedPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbDR_MouseDown);
				this.bufferedPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbDR_MouseUp);

				this.activeCluster = inputCC;
				this.clusters = m.Components;
				this.model = m;

				if (inputCC.imageCC != null)
				{
					this.picCC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
					this.picCC.BackgroundImage = activeCluster.imageCC;
				}

				// resolve the targets of the DSs 
				foreach (DesignSolution ds in activeCluster.arrayCSDS)
				{
					// Solutions whose target resolves take that component's current name, so a
					// renamed target shows up to date. An empty or unresolved ID leaves the stored
					// name.
					if (ds.CSID != Guid.Empty && model.getCCfromID(ds.CSID) != null)
						ds.Name = model.getCCfromID(ds.CSID).GetName();
				}

				this.bnName.Text = activeCluster.GetName();
				this.highQualityInterpolation = false;
				this.highQualityPixelOffset = true;
				this.antiAliasing = true;
				this.DRformulasValid = false;

				// Maps Group to item 3, Body to 2 and Template to 1, and every other type to item
				// 0.
				switch (this.activeCluster.cctype)
				{
					case CCType.Group:
						this.ComboBoxCCType.SelectedIndex = 3;
						break;
					case CCType.Body:
						this.ComboBoxCCType.SelectedIndex = 2;
						break;
					case CCType.Template:
						this.ComboBoxCCType.SelectedIndex = 1;
						break;
					default:
						this.ComboBoxCCType.SelectedIndex = 0;
						break;
				}
				// The component's own GetType returns a string here, so these checks compare text.
				// Null, empty and unmatched values leave the combo box unselected; "Single",
				// "Group" and "Support" select their item.
				if (activeCluster.GetType() == null) this.cbType.SelectedIndex = -1;
				else if (activeCluster.GetType() == "") this.cbType.SelectedIndex = -1;
				else if (activeCluster.GetType() == "Single") this.cbType.SelectedIndex = 1;
				else if (activeCluster.GetType() == "Group") this.cbType.SelectedIndex = 2;
				else if (activeCluster.GetType() == "Support") this.cbType.SelectedIndex = 3;

				this.cbConfigPath.Items.Clear();
				CCParameter[] ccParams = m.getAllCCandGlobalParameters(activeCluster);
				this.allCCandGlobalParameters = ccParams;

				// The list was cleared first, so each item's index equals its position in ccParams
				// and in allCCandGlobalParameters. For example, if the third parameter's ID
				// matches pathParameter, pathIndex becomes 2. With no match or a null
				// pathParameter, nothing is selected.
				int pathIndex = -1;
				foreach (CCParameter p in ccParams)
				{
					int itemIndex;
					if (p.isGlobal()) itemIndex = cbConfigPath.Items.Add("#G#" + p.GetName());
					else itemIndex = cbConfigPath.Items.Add(p.GetName());
					if (activeCluster.pathParameter != null)
					{
						Guid id = activeCluster.pathParameter.GetID();
						if (p.GetID() == id) pathIndex = itemIndex;
					}
				}
				if (pathIndex >= 0) this.cbConfigPath.SelectedIndex = pathIndex;

				// Collects each distinct "Type" string once, by a linear search before appending.
				// For example, the values "A", "B", "A" give {"A", "B"}. Each new value goes into
				// both combo boxes in the array's order.
				this.IFIATypes = new string[0];
				this.cbIAType.Items.Clear();
				this.cbIFType.Items.Clear();

				foreach (Component currentCC in m.Components)
				{
					foreach (DesignSolution currentDS in currentCC.arrayIFDS)
					{
						foreach (CCParameter p in currentDS.arrayParameters)
						{
							if (p.GetName() == "Type")
							{
								Boolean alreadyExists = false;
								foreach (string s in IFIATypes)
								{
									if (s == p.GetStringValue())
									{
										alreadyExists = true;
										break;
									}
								}
								if (alreadyExists)
									continue;
								Array.Resize(ref this.IFIATypes, this.IFIATypes.Length + 1);
								this.IFIATypes[this.IFIATypes.Length - 1] = p.GetStringValue();
								this.cbIFType.Items.Add(p.GetStringValue());
								this.cbIAType.Items.Add(p.GetStringValue());
							}
						}
					}
					// The interaction solutions share the same array with the interface loop, so a
					// type found in both lists is still added only once.
					foreach (DesignSolution currentDS in currentCC.arrayIADS)
					{
						foreach (CCParameter p in currentDS.arrayParameters)
						{
							if (p.GetName() == "Type")
							{
								Boolean alreadyExists = false;
								foreach (string s in IFIATypes)
								{
									if (s == p.GetStringValue())
									{
										alreadyExists = true;
										break;
									}
								}
								if (alreadyExists)
									continue;
								Array.Resize(ref this.IFIATypes, this.IFIATypes.Length + 1);
								this.IFIATypes[this.IFIATypes.Length - 1] = p.GetStringValue();
								this.cbIFType.Items.Add(p.GetStringValue());
								this.cbIAType.Items.Add(p.GetStringValue());
							}
						}
					}
				}

				this.cbInterfaces.Items.Clear();
				// "No filter" takes index 0, so IFIATypes[i] sits at index i + 1 in cbInterfaces.
				this.cbInterfaces.Items.Add("No filter");
				foreach (String s in this.IFIATypes)
					this.cbInterfaces.Items.Add(s);

				// Every diagram of the component goes through ClearDR before the tabs are
				// refreshed.
				foreach (DesignRepresentation dr in this.activeCluster.arrayDR)
				{
					this.ClearDR(dr);
				}

				// The refreshes run only after all combo lists and selections above are filled.
				this.RefreshCSTab();
				this.RefreshCRSTab();
				this.RefreshDSTab();
				this.RefreshCITab();
				this.RefreshIFTab();
				this.RefreshIATab();
				this.RefreshIADSTab();
				this.RefreshDRTab();
				this.RefreshFRTab();
				this.RefreshCTab();
				// Stays false for the full editor; OnlyDR sets it to true.
				this.isInstanceiated = false;
				this.sketch = new Sketch(this.model);

				// Runs over the whole model once the Sketch exists; DRformulasValid was already
				// set false above.
				model.calcDRFormulas();

				this.timerForcedUpdate.Start();
				this.tbDR.Focus();
				constructed = true;
			}
			finally
			{
				if (!constructed)
					Dispose(true);
			}
		}

		/// <summary>
		/// Returns the same component object given to the constructor, including any solution names
		/// updated there.
		/// </summary>
		public Component getCC()
		{
			return this.activeCluster;
		}

		/// <summary>
		/// Exposes the protected Control.SetStyle to callers outside the form.
		/// </summary>
		public new void SetStyle(ControlStyles flag, bool value)
		{
			base.SetStyle(flag, value);
		}

		/// <summary>
		/// Removing at 6 three times drops the pages first at indexes 6, 7 and 8, because each
		/// removal shifts later pages down. Then five removals at 0 drop pages 0 to 4. Doing the
		/// higher indexes first keeps index 6 valid. The page first at index 5 survives, and the
		/// form needs at least nine pages.
		/// </summary>
		public void OnlyDR()
		{
			this.tbCC.TabPages.RemoveAt(6);
			this.tbCC.TabPages.RemoveAt(6);
			this.tbCC.TabPages.RemoveAt(6);
            this.tbCC.TabPages.RemoveAt(0);
			this.tbCC.TabPages.RemoveAt(0);
			this.tbCC.TabPages.RemoveAt(0);
			this.tbCC.TabPages.RemoveAt(0);
			this.tbCC.TabPages.RemoveAt(0);
			if (this.activeCluster.arrayDR != null)
			{
				if (this.activeCluster.arrayDR.Length > 0)
				{
                    // Selects the first diagram before fitView, so the view is fitted to it. With
                    // no diagrams, nothing is selected or fitted.
                    this.lvDR.Items[0].Selected = true;
                    this.fitView();
                }
			}
			this.isInstanceiated = true;
		}

		/// <summary>
		/// components holds designer-created items and may be null when none were created.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
	}
}
