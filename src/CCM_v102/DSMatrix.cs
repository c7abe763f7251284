/*
 * Shows one of three matrices for a design representation in a Windows form, and can copy it into
 * an Excel sheet. The constructor picks a drawing method from the requested type. It can draw a
 * square DSM between leaf design solutions from XFORM connections, or a PIM marking which design
 * solutions connect to each CO. It can also draw an ADM that places design solutions in columns
 * against their requirements in rows, filled from isb and iib connections. Each drawing method
 * sets the shared sizes, row and column arrays and cell matrices, then builds a new table of
 * labels on the form. The export button reads those same fields, so a drawing method must have run
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Office;
namespace CCM_v102
{
	public partial class DSMatrix : Form
	{
		/// <summary>
		/// Which of the three matrices the form shows; set once in the constructor and read by the
		/// export to decide how diagonal cells and the ADM pass are written.
		/// </summary>
		private enum analyzeMatrix
		{
			ADM,
			DSM,
			PIM
		};

		private Button bnClose;

		private Container components;

		/// <summary>
		/// Source of the design solutions and connections that every drawing method and lookup
		/// reads.
		/// </summary>
		private DesignRepresentation dr;

		private DSType dstype;

		/// <summary>
		/// Used for logging and to obtain the Excel instance for export.
		/// </summary>
		private Model model;

		private DSMatrix.analyzeMatrix typeofMatrix;

		/// <summary>
		/// Items named down column A of the export, in sheet order; the DSM shares one array for
		/// both axes, while the ADM puts requirements here and design solutions in arrayColDS.
		/// </summary>
		private DesignSolution[] arrayRowDS;

		private DesignSolution[] arrayColDS;

		private DesignSolution[][] arrayFRmultiDS;

		private int totNumAltDS;

		private int numFRmultiDS;

		private DBufferedTable tbLayout;

		private GroupBox groupBox1;

		/// <summary>
		/// Column of the CO being processed; findCOstoDS writes into this column, so the PIM
		/// drawing must advance it in step with the order in which COs were counted as columns.
		/// </summary>
		private int currentDScol;

		/// <summary>
		/// Marks filled cells as [column, row]; the PIM fills it from CO links and the ADM copies
		/// every filled cell of matrixDSM into it. It stays null after the DSM drawing.
		/// </summary>
		private bool[,] matrix;

		/// <summary>
		/// Connection shown in each cell, indexed [column, row] like matrix; null in the PIM.
		/// </summary>
		private ParameterMap[,] matrixDSM;

		/// <summary>
		/// Column and row counts of the current matrix; the drawing methods also use them as
		/// running counters while numbering items, so they hold final sizes only after a drawing
		/// method returns.
		/// </summary>
		private int DimensionCol;

		private int DimensionRow;

		private GroupBox groupBox2;

		private Label label1;

		private ComboBox cbDScombo;

		private Button exportMatrix;

		private ValueType gLoop;

		/// <summary>
		/// Builds the form and draws the matrix for dsmtype: DSM_DS2DS gives the DSM, PIM gives the
		/// PIM with export turned off, and any other value gives the ADM. If any step throws, the
		/// finally block disposes the form before the exception leaves, because initialized is set
		/// only as the last step of the try.
		/// </summary>
		public DSMatrix(DesignRepresentation DR, DSMType dsmtype, Model m)
		{
			bool initialized = false;
			checked
			{
				try
				{
					this.InitializeComponent();
					this.model = m;
					base.HScroll = true;
					base.VScroll = true;
					this.HorizontalScroll.Visible = true;
					this.VerticalScroll.Visible = true;
					this.dr = DR;
					this.totNumAltDS = 1;
					this.numFRmultiDS = 0;
					this.arrayFRmultiDS = new DesignSolution[0][];
					this.cbDScombo.Enabled = false;
					if (dsmtype == DSMType.DSM_DS2DS)
					{
						this.typeofMatrix = DSMatrix.analyzeMatrix.DSM;
						this.drawDSMdsTOds();
						base.Text = "DSM - Design Structure Matrix";
					}
					else if (dsmtype == DSMType.PIM)
					{
						this.typeofMatrix = DSMatrix.analyzeMatrix.PIM;
						this.drawDSMdsTOco();
						base.Text = "PIM - Part Integration Matrix";
						this.exportMatrix.Enabled = false;
					}
					else
					{
						this.typeofMatrix = DSMatrix.analyzeMatrix.ADM;
						this.drawDSMdsTOfr();
						base.Text = "ADM - Axiomatic Design Matrix";
					}
					// The group box is widened and heightened to at least the table's size, never
					// shrunk.
					if (this.groupBox1.Width < this.tbLayout.Width)
					{
						this.groupBox1.Width = this.tbLayout.Width;
					}
					if (this.groupBox1.Height < this.tbLayout.Height)
					{
						this.groupBox1.Height = this.tbLayout.Height;
					}
					initialized = true;
				}
				finally
				{
					if (!initialized)
					{
						base.Dispose(true);
					}
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container when one was created; called from Dispose.
		/// </summary>
		private void DisposeComponents()
		{
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Designer layout: both group boxes, the DS combination label and the combo box start
		/// hidden, so only the Close and Export buttons and the table added later show. Close,
		/// Export and the three resize events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DSMatrix));
			this.bnClose = new Button();
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.label1 = new Label();
			this.cbDScombo = new ComboBox();
			this.exportMatrix = new Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.bnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.bnClose.Location = new Point(3661, 3318);
			this.bnClose.Name = "bnClose";
			this.bnClose.Size = new Size(75, 23);
			this.bnClose.TabIndex = 0;
			this.bnClose.Text = "Close";
			this.bnClose.UseVisualStyleBackColor = true;
			this.bnClose.Click += new EventHandler(this.bnClose_Click);
			this.groupBox1.AutoSize = true;
			this.groupBox1.BackColor = SystemColors.ControlLightLight;
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new Point(144, 108);
			this.groupBox1.Margin = new Padding(10, 15, 10, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(10, 20, 10, 10);
			this.groupBox1.Size = new Size(812, 499);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Depenency Structure Matrix";
			this.groupBox1.Visible = false;
			this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.cbDScombo);
			this.groupBox2.Location = new Point(41, 97);
			this.groupBox2.Margin = new Padding(3, 10, 3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(488, 43);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Visible = false;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(150, 14);
			this.label1.Name = "label1";
			this.label1.Size = new Size(115, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Select DS combination";
			this.label1.Visible = false;
			this.cbDScombo.FormattingEnabled = true;
			this.cbDScombo.Location = new Point(271, 11);
			this.cbDScombo.Name = "cbDScombo";
			this.cbDScombo.Size = new Size(289, 21);
			this.cbDScombo.TabIndex = 8;
			this.cbDScombo.Visible = false;
			this.exportMatrix.Location = new Point(46, 51);
			this.exportMatrix.Name = "exportMatrix";
			this.exportMatrix.Size = new Size(100, 23);
			this.exportMatrix.TabIndex = 9;
			this.exportMatrix.Text = "Export to Excel";
			this.exportMatrix.UseVisualStyleBackColor = true;
			this.exportMatrix.Click += new EventHandler(this.exportMatrix_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScroll = true;
			base.ClientSize = new Size(832, 547);
			base.Controls.Add(this.exportMatrix);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.bnClose);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "DSMatrix";
			base.Padding = new Padding(3);
			this.Text = "Matrix";
			base.ResizeBegin += new EventHandler(this.DSMatrix_ResizeBegin);
			base.ResizeEnd += new EventHandler(this.DSMatrix_ResizeEnd);
			base.Resize += new EventHandler(this.DSMatrix_Resize);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void bnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Builds the square DSM. A design solution is listed only when it is the parent of no TO
		/// connection and isConnectedToActiveTopDS accepts it. A hidden one is replaced by its
		/// visible parent, and each ID is listed once, so several hidden leaves under one parent
		/// give a single row. After sorting, each item's DSMrow and DSMcol are both its sorted
		/// index, which lets connections be placed by looking up their ends.
		/// </summary>
		private void drawDSMdsTOds()
		{
			this.DimensionCol = 0;
			this.DimensionRow = 0;
			DesignSolution[] designSolutions = new DesignSolution[0];
			for (int i = 0; i < this.dr.arrayDRusesDS.Length; i++)
			{
				DesignSolution ds = this.dr.arrayDRusesDS[i];
				bool hasChildren = false;
				foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
				{
					Guid parentID = parameterMap.GetParentParameterID();
					if (ds.ID.Equals(parentID) && parameterMap.DRconnection == DRConnectionType.TO)
					{
						hasChildren = true;
					}
				}
				if (hasChildren || !this.isConnectedToActiveTopDS(ds.ID))
				{
					continue;
				}
				if (ds.hiddenDR)
				{
					ds = this.dr.getVisibleParanetDS(ds);
				}
				bool alreadyListed = false;
				foreach (DesignSolution listed in designSolutions)
				{
					if (listed.ID.Equals(ds.ID))
					{
						alreadyListed = true;
					}
				}
				if (alreadyListed)
				{
					continue;
				}
				Array.Resize<DesignSolution>(ref designSolutions, designSolutions.Length + 1);
				designSolutions[designSolutions.Length - 1] = ds;
				this.DimensionCol++;
				this.DimensionRow++;
			}
			this.matrixDSM = new ParameterMap[this.DimensionCol, this.DimensionRow];
			// Sorting happens before indices are handed out, so row and column order follow
			// YComparer, not the order of arrayDRusesDS.
			Array.Sort<DesignSolution>(designSolutions, new YComparer());
			int maxNameLength = 0;
			for (int i = 0; i < designSolutions.Length; i++)
			{
				DesignSolution ds = designSolutions[i];
				maxNameLength = Math.Max(ds.Name.Length, maxNameLength);
				ds.DSMrow = i;
				ds.DSMcol = i;
			}
			// Header row height and column width grow with the longest name at six units per
			// character, with 150 as floor: a 40-character name gives 240, while a 20-character
			// name still gives 150.
			float headerSize = Math.Max(150f, maxNameLength * 6f);
			this.tbLayout = new DBufferedTable();
			this.tbLayout.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
			this.tbLayout.Dock = DockStyle.None;
			this.tbLayout.AutoSize = true;
			this.tbLayout.ColumnCount = this.DimensionCol + 1;
			this.tbLayout.ColumnStyles.Clear();
			this.tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, headerSize));
			// The header style is followed by ColumnCount further 40-unit styles, one more than
			// the DimensionCol data columns; row styles below follow the same pattern.
			for (int i = 0; i < this.tbLayout.ColumnCount; i++)
			{
				this.tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
			}
			this.tbLayout.Name = "tbLayout";
			this.tbLayout.RowCount = this.DimensionRow + 1;
			this.tbLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, headerSize));
			for (int i = 0; i < this.tbLayout.RowCount; i++)
			{
				this.tbLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			}
			this.tbLayout.TabIndex = 0;
			this.tbLayout.BorderStyle = BorderStyle.Fixed3D;
			this.tbLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			// Each item is labelled twice, as plain text in column 0 of its row and as a rotated
			// label in row 0 of its column, both offset by one past the header.
			for (int i = 0; i < designSolutions.Length; i++)
			{
				DesignSolution ds = designSolutions[i];
				Label label = new Label();
				label.Dock = DockStyle.Fill;
				label.TextAlign = ContentAlignment.MiddleRight;
				label.Text = ds.Name;
				RotatedLabel rotatedLabel = new RotatedLabel();
				rotatedLabel.Dock = DockStyle.Fill;
				rotatedLabel.TextAlign = ContentAlignment.MiddleRight;
				rotatedLabel.Text = ds.Name;
				this.tbLayout.Controls.Add(label, 0, i + 1);
				this.tbLayout.Controls.Add(rotatedLabel, i + 1, 0);
			}
			// Only XFORM connections fill cells. Ends are looked up by ID first; for external
			// connections a missing end is then looked up by model ID, and after that through the
			// imported CE ID list, stopping at the first hit.
			foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
			{
				if (parameterMap.DRconnection == DRConnectionType.XFORM)
				{
					Guid parentID = parameterMap.GetParentParameterID();
					DesignSolution source = this.dr.getDSfromDRarray(parentID);
					Guid targetID = parameterMap.GetTargetParameter();
					DesignSolution target = this.dr.getDSfromDRarray(targetID);
					if (parameterMap.externalIA)
					{
						if (source == null)
						{
							source = this.dr.getDSfromDRarrayModelID(parameterMap.GetParentParameterID());
						}
						if (target == null)
						{
							target = this.dr.getDSfromDRarrayModelID(parameterMap.GetTargetParameter());
						}
						if (source == null)
						{
							for (int i = 0; i < parameterMap.arrayParentParameterCEID.Length; i++)
							{
								source = this.dr.getImportedCEfromDRarrayModelID(parameterMap.arrayParentParameterCEID, i);
								if (source != null)
								{
									break;
								}
							}
						}
						if (target == null)
						{
							for (int i = 0; i < parameterMap.arrayTargetParameterCEID.Length; i++)
							{
								target = this.dr.getImportedCEfromDRarrayModelID(parameterMap.arrayTargetParameterCEID, i);
								if (target != null)
								{
									break;
								}
							}
						}
					}
					// Hidden ends are lifted to their visible parent, as the listed items were, so
					// the ID check below can match them.
					if (source != null && source.hiddenDR)
					{
						source = this.dr.getVisibleParanetDS(source);
					}
					if (target != null && target.hiddenDR)
					{
						target = this.dr.getVisibleParanetDS(target);
					}
					bool sourceListed = false;
					bool targetListed = false;
					if (source != null && target != null)
					{
						foreach (DesignSolution ds in designSolutions)
						{
							if (ds.ID.Equals(source.ID))
							{
								sourceListed = true;
							}
							if (ds.ID.Equals(target.ID))
							{
								targetListed = true;
							}
						}
						// A connection is placed only when both ends are listed, at [source
						// column, target row]. When a second connection lands on an occupied cell,
						// the newer one replaces it and is flagged matrixDuplicate, which the
						// drawing below shows as an orange M.
						if (sourceListed && targetListed)
						{
							// The flag is cleared first so a map that is placed alone shows its
							// value.
							parameterMap.matrixDuplicate = false;
							if (this.matrixDSM[source.DSMcol, target.DSMrow] == null)
							{
								this.matrixDSM[source.DSMcol, target.DSMrow] = parameterMap;
							}
							else
							{
								parameterMap.matrixDuplicate = true;
								this.matrixDSM[source.DSMcol, target.DSMrow] = parameterMap;
							}
							// A coupled connection also fills the mirrored cell; indexing the
							// column by target.DSMrow works because DSMrow equals DSMcol for every
							// listed item.
							if (parameterMap.coupledIW)
							{
								this.matrixDSM[target.DSMrow, source.DSMcol] = parameterMap;
							}
						}
					}
				}
			}
			for (int row = 0; row < this.DimensionRow; row++)
			{
				for (int col = 0; col < this.DimensionCol; col++)
				{
					// Diagonal cells show a dash even when a connection was stored there, so a
					// self-link is never drawn.
					if (col == row)
					{
						Label diagonalLabel = new Label();
						diagonalLabel.TextAlign = ContentAlignment.MiddleCenter;
						diagonalLabel.Text = "-";
						diagonalLabel.Dock = DockStyle.Fill;
						this.tbLayout.Controls.Add(diagonalLabel, col + 1, row + 1);
					}
					else if (this.matrixDSM[col, row] != null)
					{
						ParameterMap entry = this.matrixDSM[col, row];
						Label cellLabel = new Label();
						cellLabel.TextAlign = ContentAlignment.MiddleCenter;
						if (!entry.matrixDuplicate)
						{
							// The value text is cut to four characters: 0.753 shows as 0.75 and
							// -0.5 stays -0.5. A superimposed map gets an s prefix and an external
							// one an e suffix, so an external, superimposed 0.5 reads s0.5e.
							string text = Convert.ToString(entry.getisi());
							if (text.Length > 4)
							{
								text = text.Substring(0, 4);
							}
							cellLabel.Text = text;
							if (entry.DRsuperImposed)
							{
								cellLabel.Text = "s" + cellLabel.Text;
							}
							if (entry.externalIA)
							{
								cellLabel.Text += "e";
							}
							cellLabel.Dock = DockStyle.Fill;
							// Colour follows the sign of getisi: zero is yellow, positive green
							// and negative red, with alpha equal to the magnitude times 128 capped
							// at 255. A value of 0.5 gives alpha 64, and 2.5 gives 320, capped to
							// 255.
							if (entry.getisi() == 0.0)
							{
								cellLabel.BackColor = Color.Yellow;
							}
							else if (entry.getisi() > 0.0)
							{
								int alpha = Math.Min((int)(entry.getisi() * 128.0), 255);
								cellLabel.BackColor = Color.FromArgb(alpha, Color.Green);
							}
							else if (entry.getisi() < 0.0)
							{
								int alpha = Math.Min((int)(Math.Abs(entry.getisi()) * 128.0), 255);
								cellLabel.BackColor = Color.FromArgb(alpha, Color.Red);
							}
						}
						else
						{
							cellLabel.BackColor = Color.Orange;
							cellLabel.Text = "M";
						}
						this.tbLayout.Controls.Add(cellLabel, col + 1, row + 1);
					}
				}
			}
			// The table is added directly to the form, and both export axes point to the same
			// sorted array.
			base.Controls.Add(this.tbLayout);
			this.arrayRowDS = designSolutions;
			this.arrayColDS = designSolutions;
		}

		/// <summary>
		/// Builds the PIM from all design solutions, with no leaf or visibility filter. Items
		/// flagged isCO become columns and the rest rows, numbered in arrayDRusesDS order. Each
		/// item stores the counters as they stand before its own increment, so a non-CO item's
		/// DSMrow is its row; CO columns are tracked later by currentDScol instead of DSMcol.
		/// </summary>
		private void drawDSMdsTOco()
		{
			this.DimensionCol = 0;
			this.DimensionRow = 0;
			foreach (DesignSolution ds in this.dr.arrayDRusesDS)
			{
				if (ds.isCO)
				{
					ds.DSMrow = this.DimensionRow;
					ds.DSMcol = this.DimensionCol;
					this.DimensionCol++;
				}
				else
				{
					ds.DSMrow = this.DimensionRow;
					ds.DSMcol = this.DimensionCol;
					this.DimensionRow++;
				}
			}
			this.matrix = new bool[this.DimensionCol, this.DimensionRow];
			this.tbLayout = new DBufferedTable();
			this.tbLayout.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbLayout.Dock = DockStyle.Fill;
			this.tbLayout.AutoSize = true;
			this.tbLayout.ColumnCount = this.DimensionCol + 1;
			// Columns and rows are sized as equal percentages of the panel, with one more style
			// added per header label below; the panel docks to fill the form.
			this.tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)(100.0 / this.DimensionCol)));
			this.tbLayout.Location = new Point(5, 5);
			this.tbLayout.Name = "tbLayout";
			this.tbLayout.RowCount = 2;
			this.tbLayout.RowStyles.Add(new RowStyle(SizeType.Percent, (float)(100.0 / this.DimensionRow)));
			this.tbLayout.Size = new Size(545, 20);
			this.tbLayout.TabIndex = 0;
			this.tbLayout.BorderStyle = BorderStyle.Fixed3D;
			this.tbLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
			int rowIndex = 1;
			int colIndex = 1;
			foreach (DesignSolution ds in this.dr.arrayDRusesDS)
			{
				if (ds.isCO)
				{
					Label columnLabel = new Label();
					columnLabel.Dock = DockStyle.Fill;
					columnLabel.TextAlign = ContentAlignment.MiddleCenter;
					columnLabel.Text = "CO: " + ds.Name;
					this.tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)(100.0 / this.DimensionCol)));
					this.tbLayout.Controls.Add(columnLabel, colIndex, 0);
					colIndex++;
				}
				else
				{
					Label rowLabel = new Label();
					rowLabel.Dock = DockStyle.Fill;
					rowLabel.TextAlign = ContentAlignment.MiddleCenter;
					rowLabel.Text = "DS: " + ds.Name;
					this.tbLayout.RowStyles.Add(new RowStyle(SizeType.Percent, (float)(100.0 / this.DimensionRow)));
					this.tbLayout.Controls.Add(rowLabel, 0, rowIndex);
					rowIndex++;
				}
			}
			// COs are visited in the same order as when columns were counted, so currentDScol
			// equals each CO's column when findCOstoDS marks it.
			this.currentDScol = 0;
			foreach (DesignSolution ds in this.dr.arrayDRusesDS)
			{
				if (ds.isCO)
				{
					this.findCOstoDS(ds.ID);
					this.currentDScol++;
				}
			}
			for (int row = 0; row < this.DimensionRow; row++)
			{
				for (int col = 0; col < this.DimensionCol; col++)
				{
					// Rows and columns are different items here, so there is no diagonal mark.
					if (this.matrix[col, row])
					{
						Label cellLabel = new Label();
						cellLabel.TextAlign = ContentAlignment.MiddleCenter;
						cellLabel.Text = "X";
						cellLabel.Dock = DockStyle.Fill;
						this.tbLayout.Controls.Add(cellLabel, col + 1, row + 1);
					}
				}
			}
			base.Controls.Add(this.tbLayout);
			// Both export axes are set to the full item list rather than split into rows and
			// columns; export is turned off for the PIM in the constructor.
			this.arrayRowDS = this.dr.arrayDRusesDS;
			this.arrayColDS = this.dr.arrayDRusesDS;
		}

		private void searchForLink(ParameterMap map)
		{
		}

		/// <summary>
		/// Marks, in the current CO column, every row DS that a connection links with the CO.
		/// </summary>
		private void findCOstoDS(Guid coID)
		{
			foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
			{
				// Picks the end opposite the CO, or Guid.Empty when the connection does not touch
				// it; connections of any type count. Only ends that are design solutions and not
				// COs are marked, in their DSMrow.
				Guid other = parameterMap.GetParentParameterID() == coID ? parameterMap.GetTargetParameter() : (parameterMap.GetTargetParameter() == coID ? parameterMap.GetParentParameterID() : Guid.Empty);
				DesignSolution ds = this.getDS(other);
				if (ds != null && !ds.isCO)
				{
					this.matrix[this.currentDScol, ds.DSMrow] = true;
				}
			}
		}

		/// <summary>
		/// True when the ID is one of the tree's design solutions, false for an FR or C.
		/// </summary>
		private bool isDS(Guid id)
		{
			return this.getDS(id) != null;
		}

		/// <summary>
		/// Walks upward from nodeID. A node that isDS rejects follows the first TO connection
		/// targeting it to that connection's parent, and returns true when there is none. A design
		/// solution follows the first isb connection targeting it, and returns false when there is
		/// none. Unlike isConnectedToActiveTopDS it ignores doesExist and DRtop.
		/// </summary>
		private bool isConnectedToActiveTopFR(Guid nodeID)
		{
			if (!this.isDS(nodeID))
			{
				foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
				{
					if (parameterMap.GetTargetParameter() == nodeID && parameterMap.DRconnection == DRConnectionType.TO)
					{
						Guid parentID = parameterMap.GetParentParameterID();
						return this.isConnectedToActiveTopFR(parentID);
					}
				}
			}
			else
			{
				foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
				{
					if (parameterMap.GetTargetParameter() == nodeID && parameterMap.DRconnection == DRConnectionType.isb)
					{
						Guid parentID = parameterMap.GetParentParameterID();
						return this.isConnectedToActiveTopFR(parentID);
					}
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Walks upward over connections that doesExist accepts, following only the first match at
		/// each step. A design solution flagged DRtop ends the walk with true. Otherwise a design
		/// solution climbs through an isb connection targeting it, and any other node through a TO
		/// connection targeting it. A node with no such connection gives false, so that item is
		/// left out of the DSM and ADM.
		/// </summary>
		private bool isConnectedToActiveTopDS(Guid nodeID)
		{
			if (!this.isDS(nodeID))
			{
				foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
				{
					if (parameterMap.GetTargetParameter() == nodeID && parameterMap.DRconnection == DRConnectionType.TO && parameterMap.doesExist())
					{
						Guid parentID = parameterMap.GetParentParameterID();
						return this.isConnectedToActiveTopDS(parentID);
					}
				}
			}
			else
			{
				if (this.getDS(nodeID).DRtop)
				{
					return true;
				}
				foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
				{
					if (parameterMap.GetTargetParameter() == nodeID && parameterMap.DRconnection == DRConnectionType.isb && parameterMap.doesExist())
					{
						Guid parentID = parameterMap.GetParentParameterID();
						return this.isConnectedToActiveTopDS(parentID);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Linear search of arrayDRusesDS by ID, returning null on no match; isDS, both walks and
		/// findCOstoDS rely on it, so only items in that array count as design solutions here.
		/// </summary>
		private DesignSolution getDS(Guid guidDS)
		{
			foreach (DesignSolution ds in this.dr.arrayDRusesDS)
			{
				if (ds.ID == guidDS)
				{
					return ds;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the ADM with design solutions as columns and their requirements as rows. Design
		/// solutions are chosen as in the DSM and must also have an isb link. After sorting, each
		/// requirement from GetFRforDS is listed once by ID, in the order its first design solution
		/// appears. Counters are then reset and reused: design solutions get DSMcol by sorted index
		/// and requirements get DSMrow, the indices that cell placement reads.
		/// </summary>
		private void drawDSMdsTOfr()
		{
			this.DimensionCol = 0;
			this.DimensionRow = 0;
			DesignSolution[] designSolutions = new DesignSolution[0];
			DesignSolution[] requirements = new DesignSolution[0];
			for (int i = 0; i < this.dr.arrayDRusesDS.Length; i++)
			{
				DesignSolution ds = this.dr.arrayDRusesDS[i];
				bool hasChildren = false;
				foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
				{
					Guid parentID = parameterMap.GetParentParameterID();
					if (ds.ID.Equals(parentID) && parameterMap.DRconnection == DRConnectionType.TO)
					{
						hasChildren = true;
					}
				}
				if (hasChildren || !this.isConnectedToActiveTopDS(ds.ID))
				{
					continue;
				}
				if (ds.hiddenDR)
				{
					ds = this.dr.getVisibleParanetDS(ds);
				}
				// Solutions without an isb link to a requirement are left out, because no row
				// could hold them, and a visible parent of several hidden leaves is listed once.
				if (this.dr.GetisbforDS(ds) != null && Array.IndexOf(designSolutions, ds) < 0)
				{
					Array.Resize<DesignSolution>(ref designSolutions, designSolutions.Length + 1);
					designSolutions[designSolutions.Length - 1] = ds;
					ds.DSMrow = this.DimensionRow;
					this.DimensionCol++;
					this.DimensionRow++;
				}
			}
			Array.Sort<DesignSolution>(designSolutions, new YComparer());
			// The column counter is borrowed here to count distinct requirements; its value is
			// discarded when it is reset below.
			this.DimensionCol = 0;
			foreach (DesignSolution ds in designSolutions)
			{
				DesignSolution requirement = this.dr.GetFRforDS(ds);
				bool alreadyListed = false;
				foreach (DesignSolution listed in requirements)
				{
					if (requirement.ID.Equals(listed.ID))
					{
						alreadyListed = true;
					}
				}
				if (!alreadyListed)
				{
					Array.Resize<DesignSolution>(ref requirements, requirements.Length + 1);
					requirements[requirements.Length - 1] = requirement;
					requirement.DSMcol = this.DimensionCol;
					this.DimensionCol++;
				}
			}
			this.DimensionCol = 0;
			this.DimensionRow = 0;
			foreach (DesignSolution ds in designSolutions)
			{
				ds.DSMcol = this.DimensionCol;
				this.DimensionCol++;
			}
			foreach (DesignSolution requirement in requirements)
			{
				requirement.DSMrow = this.DimensionRow;
				this.DimensionRow++;
			}
			this.matrix = new bool[this.DimensionCol, this.DimensionRow];
			this.matrixDSM = new ParameterMap[this.DimensionCol, this.DimensionRow];
			this.tbLayout = new DBufferedTable();
			this.tbLayout.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
			this.tbLayout.Dock = DockStyle.None;
			this.tbLayout.AutoSize = true;
			this.tbLayout.ColumnCount = this.DimensionCol + 1;
			this.tbLayout.ColumnStyles.Clear();
			int maxNameLength = 0;
			foreach (DesignSolution ds in designSolutions)
			{
				maxNameLength = Math.Max(ds.Name.Length, maxNameLength);
			}
			// Header size is taken from design solution names only; requirement names share the
			// same row-header width.
			float headerSize = Math.Max(150f, maxNameLength * 6f);
			this.tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, headerSize));
			for (int i = 0; i < this.tbLayout.ColumnCount; i++)
			{
				this.tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
			}
			this.tbLayout.RowCount = this.DimensionRow + 1;
			this.tbLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, headerSize));
			for (int i = 0; i < this.tbLayout.RowCount; i++)
			{
				this.tbLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			}
			this.tbLayout.TabIndex = 0;
			this.tbLayout.BorderStyle = BorderStyle.Fixed3D;
			this.tbLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			for (int i = 0; i < designSolutions.Length; i++)
			{
				RotatedLabel rotatedLabel = new RotatedLabel();
				rotatedLabel.Dock = DockStyle.Fill;
				rotatedLabel.TextAlign = ContentAlignment.MiddleCenter;
				rotatedLabel.Text = "DS: " + designSolutions[i].Name;
				this.tbLayout.Controls.Add(rotatedLabel, i + 1, 0);
			}
			for (int i = 0; i < requirements.Length; i++)
			{
				Label label = new Label();
				label.Dock = DockStyle.Fill;
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.Text = "FR: " + requirements[i].Name;
				this.tbLayout.Controls.Add(label, 0, i + 1);
			}
			// Each design solution's own isb connection goes in the cell of its column and its
			// requirement's row.
			this.currentDScol = 0;
			foreach (DesignSolution ds in designSolutions)
			{
				DesignSolution requirement = this.dr.GetFRforDS(ds);
				ParameterMap isb = this.dr.GetisbforDS(ds);
				this.matrixDSM[ds.DSMcol, requirement.DSMrow] = isb;
			}
			int failedCount = 0;
			// iib connections add the remaining cells. Unlike the DSM, the model ID and imported
			// CE lookups run for every unresolved end, not only external ones.
			foreach (ParameterMap parameterMap in this.dr.arrayDRconnections)
			{
				if (parameterMap.DRconnection == DRConnectionType.iib)
				{
					Guid parentID = parameterMap.GetParentParameterID();
					DesignSolution source = this.dr.getDSfromDRarray(parentID);
					Guid targetID = parameterMap.GetTargetParameter();
					DesignSolution target = this.dr.getDSfromDRarray(targetID);
					if (source == null)
					{
						source = this.dr.getDSfromDRarrayModelID(parameterMap.GetParentParameterID());
						if (source == null)
						{
							for (int i = 0; i < parameterMap.arrayParentParameterCEID.Length; i++)
							{
								source = this.dr.getImportedCEfromDRarrayModelID(parameterMap.arrayParentParameterCEID, i);
								if (source != null)
								{
									break;
								}
							}
						}
					}
					if (target == null)
					{
						target = this.dr.getDSfromDRarrayModelID(parameterMap.GetTargetParameter());
						if (target == null)
						{
							for (int i = 0; i < parameterMap.arrayTargetParameterCEID.Length; i++)
							{
								target = this.dr.getImportedCEfromDRarrayModelID(parameterMap.arrayTargetParameterCEID, i);
								if (target != null)
								{
									break;
								}
							}
						}
					}
					if (source != null && target != null)
					{
						// Hidden ends are lifted to their visible parent of the same kind, DS or
						// FR, so they match the listed rows and columns; an end with no visible
						// parent matches none.
						if (source.hiddenDR)
						{
							if (this.isDS(source.ID))
							{
								source = this.dr.getVisibleParanetDS(source);
							}
							else
							{
								source = this.dr.getVisibleParanetFR(source);
							}
						}
						if (target.hiddenDR)
						{
							if (this.isDS(target.ID))
							{
								target = this.dr.getVisibleParanetDS(target);
							}
							else
							{
								target = this.dr.getVisibleParanetFR(target);
							}
						}
						bool sourceListed = false;
						bool targetListed = false;
						foreach (DesignSolution ds in designSolutions)
						{
							if (source != null && ds.ID.Equals(source.ID))
							{
								sourceListed = true;
							}
							if (target != null && ds.ID.Equals(target.ID))
							{
								targetListed = true;
							}
						}
						foreach (DesignSolution requirement in requirements)
						{
							if (source != null && requirement.ID.Equals(source.ID))
							{
								sourceListed = true;
							}
							if (target != null && requirement.ID.Equals(target.ID))
							{
								targetListed = true;
							}
						}
						// The design solution end supplies the column and the other end the row: a
						// source that isDS accepts gives [source column, target row], otherwise
						// [target column, source row]. A later connection on the same cell
						// replaces whatever is there, including an isb entry.
						if (sourceListed && targetListed)
						{
							if (this.isDS(source.ID))
							{
								this.matrixDSM[source.DSMcol, target.DSMrow] = parameterMap;
							}
							else
							{
								this.matrixDSM[target.DSMcol, source.DSMrow] = parameterMap;
							}
						}
						else
						{
							// Ends that were found but are not listed are only logged.
							this.model.iLog("DS not found on lowest level");
						}
					}
					else
					{
						// Only the first unresolved connection shows a message box and clears the
						// selection. Every unresolved one is then selected and logged with its ID.
						if (failedCount == 0)
						{
							MessageBox.Show("Failed to connect iib!", "Failed to connect iib!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.dr.unSelectedAll();
						}
						parameterMap.DRselected = true;
						string text = "Failed to connect iib! ID: " + parameterMap.ID;
						if (source == null || target == null)
						{
							text += " Couldn't find outgoing nor incoming DS! ";
						}
						if (source == null)
						{
							text += " Couldn't find outgoing DS! ";
						}
						if (target == null)
						{
							text += " Couldn't find incoming DS! ";
						}
						this.model.iLog(text);
						failedCount++;
					}
				}
			}
			for (int row = 0; row < this.DimensionRow; row++)
			{
				for (int col = 0; col < this.DimensionCol; col++)
				{
					if (this.matrixDSM[col, row] != null)
					{
						// The bool matrix marks the same cells, for the export's ADM pass.
						this.matrix[col, row] = true;
						Label cellLabel = new Label();
						cellLabel.TextAlign = ContentAlignment.MiddleCenter;
						cellLabel.Text = "X";
						cellLabel.Dock = DockStyle.Fill;
						this.tbLayout.Controls.Add(cellLabel, col + 1, row + 1);
					}
				}
			}
			base.Controls.Add(this.tbLayout);
			// Rows are requirements and columns are design solutions, matching the matrix indices
			// that the export reads.
			this.arrayRowDS = requirements;
			this.arrayColDS = designSolutions;
		}

		private void label1_Click(object sender, EventArgs e)
		{
		}

		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Cell borders are dropped and layout is suspended while the form is dragged, then
		/// restored in ResizeEnd; each SuspendLayout here is balanced by the ResumeLayout there.
		/// </summary>
		private void DSMatrix_ResizeBegin(object sender, EventArgs e)
		{
			base.SuspendLayout();
			this.tbLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
		}

		private void DSMatrix_ResizeEnd(object sender, EventArgs e)
		{
			base.ResumeLayout();
			this.tbLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
		}

		/// <summary>
		/// Copies the current matrix into a new one-sheet Excel workbook. Names go in column A from
		/// row 2 and in row 1 from column B, so matrix cell [col, row] lands at sheet row row+2,
		/// column col+2: [0, 0] becomes B2 and A1 stays empty. Nothing happens when neither matrix
		/// exists, and a missing Excel connection shows a message.
		/// </summary>
		private void exportMatrix_Click(object sender, EventArgs e)
		{
			if (this.matrix != null || this.matrixDSM != null)
			{
				Microsoft.Office.Interop.Excel.Application excel = this.model.GetExcel();

				if (excel != null)
				{
					excel.Workbooks.Add();
					// Sheets are deleted from the last down to index 2, leaving only the first.
					int count = excel.ActiveWorkbook.Sheets.Count;
					if (count > 1)
					{
						do
						{
							((Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Sheets[count]).Delete();
							count--;
						}
						while (count > 1);
					}
					Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;

					worksheet.Name = "DSM Analysis";
					// Excel is hidden and non-interactive while cells are written; all four
					// settings are restored at the end of this branch.
					excel.Visible = false;
					excel.ScreenUpdating = false;
					excel.DisplayAlerts = false;
					excel.Interactive = false;

					for (int i = 0; i < this.arrayRowDS.Length; i++)
					{
						worksheet.Cells[i + 2, 1] = this.arrayRowDS[i].Name;
					}
					for (int i = 0; i < this.arrayColDS.Length; i++)
					{
						worksheet.Cells[1, i + 2] = this.arrayColDS[i].Name;
					}
					// matrixDSM exists for the DSM and the ADM. Values are written in full,
					// without the four-character cut used on screen, and carry the same s and e
					// markers. Diagonal cells get a dash in the DSM and are skipped here in the
					// ADM.
					if (this.matrixDSM != null)
					{
						for (int row = 0; row < this.DimensionRow; row++)
						{
							for (int col = 0; col < this.DimensionCol; col++)
							{
								if (col == row)
								{
									if (this.typeofMatrix == DSMatrix.analyzeMatrix.DSM)
									{
										worksheet.Cells[row + 2, col + 2] = "-";
									}
								}
								else if (this.matrixDSM[col, row] != null)
								{
									string text = Convert.ToString(this.matrixDSM[col, row].getisi());
									if (this.matrixDSM[col, row].DRsuperImposed)
									{
										text = "s" + text;
									}
									if (this.matrixDSM[col, row].externalIA)
									{
										text += "e";
									}
									worksheet.Cells[row + 2, col + 2] = text;
								}
							}
						}
					}
					else
					{
						// Used when only the bool matrix exists, which is the PIM's case.
						for (int row = 0; row < this.DimensionRow; row++)
						{
							for (int col = 0; col < this.DimensionCol; col++)
							{
								if (this.matrix[col, row])
								{
									worksheet.Cells[row + 2, col + 2] = "X";
								}
								if (col == row)
								{
									if (this.typeofMatrix == DSMatrix.analyzeMatrix.DSM)
									{
										worksheet.Cells[row + 2, col + 2] = "-";
									}
									if (this.typeofMatrix == DSMatrix.analyzeMatrix.ADM)
									{
										worksheet.Cells[row + 2, col + 2] = "X";
									}
								}
							}
						}
					}
					// For the ADM the headers are written again and every marked cell, diagonal
					// included, is overwritten with X. Since the ADM drawing marks every filled
					// cell, the values written above end up replaced by X.
					if (this.typeofMatrix == DSMatrix.analyzeMatrix.ADM)
					{
						for (int i = 0; i < this.arrayRowDS.Length; i++)
						{
							worksheet.Cells[i + 2, 1] = this.arrayRowDS[i].Name;
						}
						for (int i = 0; i < this.arrayColDS.Length; i++)
						{
							worksheet.Cells[1, i + 2] = this.arrayColDS[i].Name;
						}
						for (int row = 0; row < this.DimensionRow; row++)
						{
							for (int col = 0; col < this.DimensionCol; col++)
							{
								if (this.matrix[col, row])
								{
									worksheet.Cells[row + 2, col + 2] = "X";
								}
								if (col == row && this.typeofMatrix == DSMatrix.analyzeMatrix.DSM)
								{
									worksheet.Cells[row + 2, col + 2] = "-";
								}
							}
						}
					}
					// Row 1 up to column ZZ is turned to vertical text and the block A1:ZZ200 is
					// auto-fitted; cells beyond that block keep default sizes.
					Microsoft.Office.Interop.Excel.Range headerRange = worksheet.get_Range("A1:ZZ1", Type.Missing);
					System.Threading.Thread.Sleep(100);
					headerRange.Orientation = 90;
					System.Threading.Thread.Sleep(100);

					Microsoft.Office.Interop.Excel.Range tableRange = worksheet.get_Range("A1:ZZ200", Type.Missing);
					System.Threading.Thread.Sleep(100);

					tableRange.Columns.AutoFit();
					System.Threading.Thread.Sleep(100);

					tableRange.Rows.AutoFit();
					excel.Visible = true;
					excel.ScreenUpdating = true;
					excel.DisplayAlerts = true;
					excel.Interactive = true;
					return;
				}
				MessageBox.Show("Failed to get Excel connection", "No Excel connection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void DSMatrix_Resize(object sender, EventArgs e)
		{
		}

		private void cbDScombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.cbDScombo.SelectedIndex;
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When disposing, the components container goes first and base.Dispose(true) runs in the
		/// finally, so it still runs after the early return or if that step throws; a call with
		/// disposing false goes only to base.Dispose(false).
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			checked
			{
				if (disposing)
				{
					try
					{
						this.DisposeComponents();
						return;
					}
					finally
					{
						base.Dispose(true);
					}
				}
				base.Dispose(false);
			}
		}
	}
}
