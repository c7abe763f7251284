/*
 * Handles the design representation (DR) canvas of the component editor. It can move a selected
 * part of a DR into a new component, add a DS that refers to another component, expand those
 * references, size a bitmap to the drawn items, paste copied items and lay a DR out as a tree.
 * Most handlers act on activeCluster.arrayDR[DR_Index] only while the DR list view has a
 * selection, then repaint bufferedPanel. setSelected stores the selection and its maps in the
 * model, and copyModelSelected pastes copies of them. autoArrange starts the recursive
 * arrangeBranch layout, and the auto-arrange checkbox saves and restores manual positions around
 * it.
 */
using Microsoft.VisualC;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;

namespace CCM_v102
{
    public partial class editCC : global::System.Windows.Forms.Form
	{
        private static int DSwidth = 150;
        private static int DSheight = 150;

		/// <summary>
		/// Moves the selected part of the current DR into a new component. It runs only with a list
		/// selection, a non-null dsMove, a non-empty selection and dsMove of DR type dNORMAL. A
		/// placeholder DS named after the new component takes dsMove's position in the old DR. Maps
		/// that targeted dsMove are re-pointed at the placeholder, so links into the moved part now
		/// end there.
		/// </summary>
		private void bnPartition_Click(object sender, EventArgs e)
		{
			if ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0))
			{
				DesignSolution[] selected = this.activeCluster.arrayDR[this.DR_Index].getSelected();
				if (this.dsMove != null && selected.Length > 0 && this.activeCluster.arrayDR[this.DR_Index].getDRType(this.dsMove) == DType.dNORMAL)
				{
					if (selected.Length >= 1)
					{
						this.activeCluster.arrayDR[this.DR_Index].selectBranch(this.dsMove);
						this.activeCluster.arrayDR[this.DR_Index].getSelected();
					}
					Component newCC = this.model.AddNewCC(this.dsMove.Name);
					this.clusters = this.model.Components;
					Guid id = newCC.GetID();
					DesignSolution placeholder = new DesignSolution(newCC.GetName(), id);
					placeholder.posX = this.dsMove.posX;
					placeholder.posY = this.dsMove.posY;
					this.activeCluster.AddCSDS(placeholder);
					this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(placeholder);
					ParameterMap[] arrayDRconnections = this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections;
					for (int i = 0; i < arrayDRconnections.Length; i++)
					{
						ParameterMap map = arrayDRconnections[i];
						if (map.GetTargetParameter() == this.dsMove.ID)
						{
							map.SetTargetParameter(placeholder.ID);
						}
					}
					// The new DR is built around dsMove and takes the old DR's translation and
					// scale, so the moved items start with the same offset and zoom.
					DesignRepresentation newDR = new DesignRepresentation(this.dsMove.Name + " - Moved from CC:" + this.activeCluster.GetName(), this.dsMove);
					newCC.AddDR(newDR);
					newDR.translateX = this.activeCluster.arrayDR[this.DR_Index].translateX;
					newDR.translateY = this.activeCluster.arrayDR[this.DR_Index].translateY;
					newDR.Scale = this.activeCluster.arrayDR[this.DR_Index].Scale;
					// Maps connected to the selection are handed to the new DR and deleted from
					// the old one.
					ParameterMap[] connectedMaps = this.activeCluster.arrayDR[this.DR_Index].PMconnectedtoSelectedDR();
					for (int i = 0; i < connectedMaps.Length; i++)
					{
						newDR.AddDRParameterMap(connectedMaps[i]);
						this.activeCluster.arrayDR[this.DR_Index].DeleteUsedPM(connectedMaps[i]);
					}
					// The index advances only when the item at i stays. After DeleteUsedDS(i) the
					// length is read again and slot i is examined again, which relies on the next
					// item moving into it. A moved item joins the new component's list for its
					// type, its parameters are deleted from the model and it leaves the active
					// cluster. A type outside the three cases only moves between the DRs.
					for (int i = 0; i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS.Length; )
					{
						var ds = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS[i];
						if (ds.DRselected)
						{
							DSType type = this.model.getDSType(ds);
							switch (type)
							{
							case DSType.DS:
							case DSType.InputTraining:
							{
								newCC.AddDS(ds);
								CCParameter[] arrayParameters = ds.arrayParameters;
								for (int j = 0; j < arrayParameters.Length; j++)
								{
									this.model.DeleteParameter(arrayParameters[j]);
								}
								this.activeCluster.DeleteDS(ds);
								break;
							}
							case DSType.IFDS:
							{
								newCC.AddIFDS(ds);
								CCParameter[] arrayParameters = ds.arrayParameters;
								for (int j = 0; j < arrayParameters.Length; j++)
								{
									this.model.DeleteParameter(arrayParameters[j]);
								}
								this.activeCluster.DeleteIF(ds);
								break;
							}
							case DSType.CSDS:
							{
								newCC.AddCSDS(ds);
								CCParameter[] arrayParameters = ds.arrayParameters;
								for (int j = 0; j < arrayParameters.Length; j++)
								{
									this.model.DeleteParameter(arrayParameters[j]);
								}
								this.activeCluster.DeleteCS(ds);
								break;
							}
							}
							newDR.AddDRusesDS(ds);
							this.activeCluster.arrayDR[this.DR_Index].DeleteUsedDS(i);
						}
						else
						{
							i++;
						}
					}
					// FRs and constraints use the same index scheme, moving from the active
					// cluster and old DR to the new component and DR.
					for (int i = 0; i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR.Length; )
					{
						var fr = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i];
						if (fr.DRselected)
						{
							newCC.AddFR(fr);
							newDR.AddDRusesFR(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i]);
							this.activeCluster.DeleteFR(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i]);
							this.activeCluster.arrayDR[this.DR_Index].DeleteUsedFR(i);
						}
						else
						{
							i++;
						}
					}
					for (int i = 0; i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC.Length; )
					{
                        var c = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i];
						if (c.DRselected)
						{
							newCC.AddC(c);
							newDR.AddDRusesC(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i]);
							this.activeCluster.DeleteC(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i]);
							this.activeCluster.arrayDR[this.DR_Index].DeleteUsedC(i);
						}
						else
						{
							i++;
						}
					}
					if (this.activeCluster.arrayDR[this.DR_Index].autoArrange)
					{
						this.autoArrange();
					}
					this.bufferedPanel.Refresh();
					this.RefreshCSTab();
				}
			}
		}

		/// <summary>
		/// Offers every component except the active one in a NameDialog. The chosen component's
		/// name and ID form a new DS, which is added to the cluster's CS list and to the DR at the
		/// list view's first selected index. Nothing is added if no other component exists or the
		/// dialog ends without a choice. The tabs and canvas refresh in every case.
		/// </summary>
		private void bnNewCEfromDR_Click(object sender, EventArgs e)
		{
			Component[] choices = null;
			if ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0))
			{
				int index = this.lvDR.SelectedIndices[0];
				choices = new Component[0];
				if (this.clusters.Length > 0)
				{
					int i = 0;
					// The do-while reads index 0 before any check, so it needs the length guard
					// above.
					do
					{
						Guid activeID = this.activeCluster.GetID();
						if (this.clusters[i].GetID() != activeID)
						{
							Array.Resize<Component>(ref choices, choices.Length + 1);
							choices[choices.Length - 1] = this.clusters[i];
						}
						i++;
					}
					while (i < this.clusters.Length);
				}
				if (choices.Length > 0)
				{
					NameDialog nameDialog = new NameDialog("Create CE", choices);
					if (nameDialog.ShowDialog() == DialogResult.OK && nameDialog.cbDS.SelectedIndex != -1)
					{
						Component chosen = choices[nameDialog.cbDS.SelectedIndex];
						Guid chosenID = chosen.GetID();
						DesignSolution dS = new DesignSolution(chosen.GetName(), chosenID);
						// Random.Next(10, 150) yields 10 to 149, offset against the current pan.
						// For example, a draw of 40 with translateDR_X of 200 gives posX -160.
						dS.posX = this.randObj.Next(10, 150) - (int)this.translateDR_X;
						dS.posY = this.randObj.Next(10, 150) - (int)this.translateDR_Y;
						this.activeCluster.AddCSDS(dS);
						this.activeCluster.arrayDR[index].AddDRusesDS(dS);
					}
				}
			}
			this.tbCS.Refresh();
			this.RefreshCSTab();
			this.bufferedPanel.Refresh();
		}

		/// <summary>
		/// The flag is stored only when a DR is selected, but the canvas repaints either way.
		/// </summary>
		private void cbShowTRL_CheckedChanged(object sender, EventArgs e)
		{
            if ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0))
			{
				this.activeCluster.arrayDR[this.DR_Index].showTRL = this.cbShowTRL.Checked;
			}
			this.bufferedPanel.Refresh();
		}

		/// <summary>
		/// Repeats passes until one imports nothing. Each DS whose CSID names a component with a
		/// DR, and that is not yet DRimported, gets a copy of that component's first DR through
		/// importDRcopy. The array is fetched again each pass, so DSs added by an import are
		/// expanded on a later pass. The DRimported flag keeps a DS from being imported twice.
		/// </summary>
		private void bnExpandAll_Click(object sender, EventArgs e)
		{
			if ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0))
			{
				bool imported;
				do
				{
					imported = false;
					DesignSolution[] arrayDRusesDS = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS;
					for (int i = 0; i < arrayDRusesDS.Length; i++)
					{
						DesignSolution dS = arrayDRusesDS[i];
                        var ccForOuterCS = default(Component);
						if (dS.CSID != Guid.Empty)
						{
                            // With exactly one tab in tbCC, the component is looked up among
                            // InstanceComponents; otherwise the default lookup is used.
                            ccForOuterCS = (tbCC.TabCount == 1) ?
                                model.getCCfromID(dS.CSID, model.InstanceComponents) : 
                                model.getCCfromID(dS.CSID);
						}
                        if (ccForOuterCS != null)
                        {
                            DesignRepresentation[] arrayDR = ccForOuterCS.arrayDR;
                            if (arrayDR.Length > 0 && !dS.DRimported)
                            {
                                this.importDRcopy(arrayDR[0], dS);
                                dS.DRselected = false;
                                this.DRDSMove = false;
                                this.DRMultiAreSelected = true;
                                dS.DRimported = true;
                                imported = true;
                            }
                        }
                    }
				}
				while (imported);
				this.DRformulasValid = false;
				if (this.activeCluster.arrayDR[this.DR_Index].autoArrange)
				{
					this.autoArrange();
				}
				this.bufferedPanel.Refresh();
			}
		}

		/// <summary>
		/// Takes the bounding box of every DS, FR and C in the current DR, counting each item as
		/// Sketch.DSwidth by Sketch.DSheight from its position. It then sizes the bitmap and snap
		/// offsets from that box and sets takeSnap before repainting.
		/// </summary>
		private void bnToClipboard_Click(object sender, EventArgs e)
		{
			// Minima start high and maxima start at 0, so the box always reaches 0 on each axis.
			// With no items the minima stay at 1e8, and width and height clamp to 1.
			double minX = 1E+08;
			double minY = 100000000.0;
			double maxX = 0.0;
			double maxY = 0.0;
			DesignRepresentation[] arrayDR = this.activeCluster.arrayDR;
			if (arrayDR != null && arrayDR.Length > 0)
			{
				DesignSolution[] arrayDRusesDS = arrayDR[this.DR_Index].arrayDRusesDS;
				for (int i = 0; i < arrayDRusesDS.Length; i++)
				{
					DesignSolution ds = arrayDRusesDS[i];
					if (ds.posX < minX)
					{
						minX = ds.posX;
					}
					if (ds.posY < minY)
					{
						minY = ds.posY;
					}
					if (Sketch.DSwidth + ds.posX > maxX)
					{
						maxX = Sketch.DSwidth + ds.posX;
					}
					if (Sketch.DSheight + ds.posY > maxY)
					{
						maxY = Sketch.DSheight + ds.posY;
					}
				}
				DesignSolution[] arrayDRusesFR = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR;
				for (int i = 0; i < arrayDRusesFR.Length; i++)
				{
					DesignSolution fr = arrayDRusesFR[i];
					if (fr.posX < minX)
					{
						minX = fr.posX;
					}
					if (fr.posY < minY)
					{
						minY = fr.posY;
					}
					if (Sketch.DSwidth + fr.posX > maxX)
					{
						maxX = Sketch.DSwidth + fr.posX;
					}
					if (Sketch.DSheight + fr.posY > maxY)
					{
						maxY = Sketch.DSheight + fr.posY;
					}
				}
				DesignSolution[] arrayDRusesC = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC;
				for (int i = 0; i < arrayDRusesC.Length; i++)
				{
					DesignSolution c = arrayDRusesC[i];
					if (c.posX < minX)
					{
						minX = c.posX;
					}
					if (c.posY < minY)
					{
						minY = c.posY;
					}
					if (Sketch.DSwidth + c.posX > maxX)
					{
						maxX = Sketch.DSwidth + c.posX;
					}
					if (Sketch.DSheight + c.posY > maxY)
					{
						maxY = Sketch.DSheight + c.posY;
					}
				}
				this.scaleDR = this.activeCluster.arrayDR[this.DR_Index].Scale;
				// Example: a box from (100,50) to (550,450) gives width 450 and height 400, a 950
				// by 500 bitmap after the margins, and snap offsets -100 and -50, which move the
				// box's corner to 0,0.
				int width = Math.Max((int)(maxX - minX), 1);
				int height = Math.Max((int)(maxY - minY), 1);
				this.bitmap = new Bitmap(width + 500, height + 100);
				this.snapX = (int)(-minX);
				this.snapY = (int)(-minY);
				this.takeSnap = true;
				this.bufferedPanel.Refresh();
				this.bufferedPanel.Refresh();
			}
		}

		/// <summary>
		/// Writes the name and type back to the active component and clears every DR. It then flags
		/// the component for refresh, stops the forced-update timer before closing, and repaints
		/// the parent.
		/// </summary>
		private void bnDone_Click(object sender, EventArgs e)
		{
			this.activeCluster.SetName(this.bnName.Text);
			// Combo indexes 3, 2 and 1 select EVALUATION, COMMUNICATION and PROCESSING. Index 0
			// and any other value, including -1, give NORMAL.
			if (this.ComboBoxCCType.SelectedIndex == 3)
			{
				this.activeCluster.cctype = CCType.EVALUATION;
			}
			else
			{
				if (this.ComboBoxCCType.SelectedIndex == 2)
				{
					this.activeCluster.cctype = CCType.COMMUNICATION;
				}
				else
				{
					if (this.ComboBoxCCType.SelectedIndex == 1)
					{
						this.activeCluster.cctype = CCType.PROCESSING;
					}
					else
					{
						this.activeCluster.cctype = CCType.NORMAL;
					}
				}
			}
			DesignRepresentation[] arrayDR = this.activeCluster.arrayDR;
			for (int i = 0; i < arrayDR.Length; i++)
			{
				this.ClearDR(arrayDR[i]);
			}
			this.activeCluster.needRefresh = true;
			this.timerForcedUpdate.Stop();
			this.parentForm.Refresh();
			this.Close();
		}

		private void tbDR_DragEnter(object sender, DragEventArgs e)
		{
		}

		/// <summary>
		/// Repaints only when checkForcedDRUpdate reports true, not on every tick.
		/// </summary>
		private void timerForcedUpdate_Tick(object sender, EventArgs e)
		{
			if (this.activeCluster.checkForcedDRUpdate())
			{
				this.bufferedPanel.Refresh();
			}
		}

		/// <summary>
		/// An index outside allCCandGlobalParameters, such as -1, leaves pathParameter unchanged.
		/// </summary>
		private void cbConfigPath_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int selectedIndex = this.cbConfigPath.SelectedIndex;
			if (selectedIndex >= 0 && selectedIndex < this.allCCandGlobalParameters.Length)
			{
				this.activeCluster.pathParameter = this.allCCandGlobalParameters[selectedIndex];
			}
		}

		private void cbInterfaces_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bufferedPanel.Refresh();
		}

		private void bnAutoArrange_Click(object sender, EventArgs e)
		{
			this.autoArrange();
		}

		/// <summary>
		/// Places ds and its visible descendants as a tree and returns the lowest row used. Each
		/// item goes in column levelX + 1, at 300 per column, and in row levelY, at 200 per row,
		/// offset by relX and relY. Children come from FR maps when ds is an FR, else from DS maps.
		/// Each visible child after the first starts one row lower. Example: with relX 50 and relY
		/// 20, a call at levelX 0 and levelY 0 puts ds at (350,20). Two children land at (650,20)
		/// and (650,220), and the call returns 1.
		/// </summary>
		private int arrangeBranch(DesignRepresentation dr, DesignSolution ds, int relX, int relY, int levelX, int levelY)
		{
			int result = levelY;
			if (ds != null && dr != null)
			{
				ParameterMap[] childMaps;
				if (dr.isFR(ds))
				{
					childMaps = dr.isbPMconnectedToFR(ds);
				}
				else
				{
					childMaps = dr.rfPMconnectedToDS(ds);
				}
				// This counts placed items; autoArrange zeroes it first.
				dr.levelX++;
				int column = levelX + 1;
				ds.posX = column * 300 + relX;
				ds.posY = levelY * 200 + relY;
				int childCount = childMaps.Length;
				if (childCount == 0)
				{
					result = levelY;
				}
				else
				{
					int shownChildren = 0;
					for (int i = 0; i < childCount; i++)
					{
						ParameterMap map = childMaps[i];
						DesignSolution child = dr.getDSfromDRarray(map.targetParameter);
						// A missing target or a hidden child is skipped along with everything
						// below it.
						if (child != null && !child.hiddenDR)
						{
							if (shownChildren > 0)
							{
								levelY++;
							}
							shownChildren++;
							levelY = this.arrangeBranch(dr, child, relX, relY, column, levelY);
						}
					}
					result = levelY;
				}
			}
			return result;
		}

		/// <summary>
		/// Pastes model.selectedDS and model.selectedPM into the current DR. Each item is copied,
		/// shifted 100 on both axes, added to the cluster and DR lists for its type, marked
		/// selected, and put in place of its source in model.selectedDS.
		/// </summary>
		private void copyModelSelected()
		{
			this.activeCluster.arrayDR[this.DR_Index].unSelectedAll();
			if (this.model.selectedDS != null && this.model.selectedDS.Length > 0)
			{
				bool copied = true;
				for (int i = 0; i < this.model.selectedDS.Length; i++)
				{
					DesignSolution dS = this.model.selectedDS[i];
					var dSCopy = new DesignSolution(dS, true);
					dSCopy.posX += 100;
					dSCopy.posY += 100;
					DSType dType = this.model.getDSType(dS);
					if (dType == DSType.DS || dType == DSType.InputTraining)
					{
						this.activeCluster.AddDS(dSCopy);
						this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(dSCopy);
						this.model.selectedDS[i] = dSCopy;
					}
					else if (dType == DSType.IFDS)
					{
						this.activeCluster.AddIFDS(dSCopy);
						this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(dSCopy);
						this.model.selectedDS[i] = dSCopy;
					}
					else if (dType == DSType.C)
					{
						// A constraint is added to the C list, and an FR (DRM) to the FR list,
						// matching the kind stored for each.
						this.activeCluster.AddC(dSCopy);
						this.activeCluster.arrayDR[this.DR_Index].AddDRusesC(dSCopy);
						this.model.selectedDS[i] = dSCopy;
					}
					else if (dType == DSType.CSDS)
					{
						this.activeCluster.AddCSDS(dSCopy);
						this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(dSCopy);
						this.model.selectedDS[i] = dSCopy;
					}
					else if (dType == DSType.DRM)
					{
						this.activeCluster.AddFR(dSCopy);
						this.activeCluster.arrayDR[this.DR_Index].AddDRusesFR(dSCopy);
						this.model.selectedDS[i] = dSCopy;
					}
					// A type outside the five branches is added nowhere and keeps its source in
					// model.selectedDS, though the copy is still marked selected.
					dSCopy.DRselected = true;
				}
				// A map copy whose target or parent equals a pasted item's modelID is re-pointed
				// at that item's ID. The copy then replaces the original map in model.selectedPM.
				for (int i = 0; i < this.model.selectedPM.Length; i++)
				{
					var selectedPMCopy = new ParameterMap(this.model.selectedPM[i], true);
					DesignSolution[] pastedDS = this.model.selectedDS;
					for (int j = 0; j < pastedDS.Length; j++)
					{
						var dsForSelectedPM = pastedDS[j];
                        bool targetMatches = selectedPMCopy.GetTargetParameter() == dsForSelectedPM.modelID;
						if (targetMatches)
						{
							selectedPMCopy.SetTargetParameter(dsForSelectedPM.ID);
						}
						bool parentMatches = (selectedPMCopy.GetParentParameterID() == dsForSelectedPM.modelID);
						if (parentMatches)
						{
							selectedPMCopy.parentParameterID = dsForSelectedPM.ID;
						}
					}
					this.model.selectedPM[i] = selectedPMCopy;
					this.activeCluster.arrayDR[this.DR_Index].AddDRParameterMap(selectedPMCopy);
				}
				// iibID and couplediibID links between the selected maps are remapped the same
				// way, from a map's modelID to its ID. Empty IDs are skipped.
				ParameterMap[] selectedPMs = this.model.selectedPM;
				for (int s = 0; s < selectedPMs.Length; s++)
				{
					ParameterMap selectedPM = selectedPMs[s];
					bool hasIib = selectedPM.iibID != Guid.Empty;
					if (hasIib)
					{
						for (int k = 0; k < selectedPMs.Length; k++)
						{
							ParameterMap other = selectedPMs[k];
							bool iibMatches = selectedPM.iibID == other.modelID;
							if (iibMatches)
							{
								selectedPM.iibID = other.ID;
							}
						}
					}
					bool hasCoupledIib = selectedPM.couplediibID != Guid.Empty;
					if (hasCoupledIib)
					{
						for (int l = 0; l < selectedPMs.Length; l++)
						{
							ParameterMap other = selectedPMs[l];
							bool coupledIibMatches = selectedPM.couplediibID == other.modelID;
							if (coupledIibMatches)
							{
								selectedPM.couplediibID = other.ID;
							}
						}
					}
				}
				// modelID is cleared on every pasted map and item only after all remapping. The
				// do-while reads index 0 unconditionally and relies on the non-empty check at the
				// top.
				for (int j = 0; j < selectedPMs.Length; j++)
				{
					ParameterMap map = selectedPMs[j];
					map.modelID = Guid.Empty;
				}
				int dsIndex = 0;
				do
				{
					this.model.selectedDS[dsIndex].modelID = Guid.Empty;
					dsIndex++;
				}
				while (dsIndex < this.model.selectedDS.Length);
				if (copied)
				{
					this.DRMultiAreSelected = true;
					this.DRcopy = true;
				}
				// The tabs of every kind that a paste adds to, and the canvas, show the copies.
				this.RefreshDSTab();
				this.RefreshIFTab();
				this.RefreshCTab();
				this.RefreshCSTab();
				this.RefreshFRTab();
				this.bufferedPanel.Refresh();
			}
		}

		/// <summary>
		/// Fills the two model fields that copyModelSelected reads, using the NotCopy variants for
		/// both.
		/// </summary>
		private void setSelected()
		{
			this.model.selectedPM = this.activeCluster.arrayDR[this.DR_Index].PMconnectedtoSelectedDRnotCopy();
			this.model.selectedDS = this.activeCluster.arrayDR[this.DR_Index].getSelectedNotCopy();
		}

		/// <summary>
		/// Arranges the current DR around its first DS, which does not move. Each visible child
		/// linked from it gets a branch laid out by arrangeBranch relative to the root's position.
		/// levelY advances after each branch, so the next branch starts below the previous one's
		/// lowest row. Nothing moves if there is no DS or the root has no maps.
		/// </summary>
		private void autoArrange()
		{
			if ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0))
			{
				DesignRepresentation dR = this.activeCluster.arrayDR[this.DR_Index];
				dR.levelX = 0;
				dR.levelY = 0;
				if (dR != null)
				{
					// DSs not reachable from this root through maps keep their positions.
					DesignSolution root = (dR.arrayDRusesDS.Length > 0) ? dR.arrayDRusesDS[0] : null;
					if (root != null)
					{
						ParameterMap[] rootMaps = dR.rfPMconnectedToDS(root);
						int mapCount = rootMaps.Length;
						if (mapCount != 0)
						{
							int levelY = 0;
							for (int i = 0; i < mapCount; i++)
							{
								ParameterMap map = rootMaps[i];
								DesignSolution child = dR.getDSfromDRarray(map.targetParameter);
								if (child != null && !child.hiddenDR)
								{
									levelY = this.arrangeBranch(dR, child, root.posX, root.posY, 0, levelY);
									levelY++;
								}
							}
						}
					}
				}
				this.bufferedPanel.Refresh();
			}
		}

		/// <summary>
		/// Turning auto-arrange on saves each non-copy DS's and FR's position into posManX and
		/// posManY, then arranges. Turning it off restores those positions. Items with DRcopy set
		/// are left out both ways, as are constraints.
		/// </summary>
		private void cbAutoArrange_CheckedChanged(object sender, EventArgs e)
		{
			if ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0))
			{
				DesignRepresentation dR = this.activeCluster.arrayDR[this.DR_Index];
				if (dR != null)
				{
					if (this.cbAutoArrange.Checked)
					{
						// This check stops a repeated Checked event, while auto-arrange is already
						// on, from overwriting the saved manual positions with arranged ones.
						if (!dR.autoArrange)
						{
							dR.autoArrange = true;
							DesignSolution[] arrayDRusesDS = dR.arrayDRusesDS;
							for (int i = 0; i < arrayDRusesDS.Length; i++)
							{
								DesignSolution ds = arrayDRusesDS[i];
								if (!ds.DRcopy)
								{
									ds.posManX = ds.posX;
									ds.posManY = ds.posY;
								}
							}
							DesignSolution[] arrayDRusesFR = dR.arrayDRusesFR;
							for (int i = 0; i < arrayDRusesFR.Length; i++)
							{
								DesignSolution fr = arrayDRusesFR[i];
								if (!fr.DRcopy)
								{
									fr.posManX = fr.posX;
									fr.posManY = fr.posY;
								}
							}
							this.autoArrange();
						}
					}
					else
					{
						dR.autoArrange = false;
						DesignSolution[] arrayDRusesDS2 = dR.arrayDRusesDS;
						for (int j = 0; j < arrayDRusesDS2.Length; j++)
						{
							DesignSolution ds = arrayDRusesDS2[j];
							if (!ds.DRcopy)
							{
								ds.posX = ds.posManX;
								ds.posY = ds.posManY;
							}
						}
						DesignSolution[] arrayDRusesFR2 = dR.arrayDRusesFR;
						for (int j = 0; j < arrayDRusesFR2.Length; j++)
						{
							DesignSolution fr = arrayDRusesFR2[j];
							if (!fr.DRcopy)
							{
								fr.posX = fr.posManX;
								fr.posY = fr.posManY;
							}
						}
					}
					this.bufferedPanel.Refresh();
				}
			}
		}

		/// <summary>
		/// The finally makes base.Dispose(true) run even if DisposeComponents throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
