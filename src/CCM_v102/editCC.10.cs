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

		private void bnPartition_Click(object sender, EventArgs e)
		{
			// Every handler that works on the current diagram first checks for a selected list
			// entry, because DR_Index is used to index arrayDR and is only meaningful while an
			// entry is selected.
			bool flag = ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0));
			if (flag)
			{
				DesignSolution[] array = this.activeCluster.arrayDR[this.DR_Index].getSelected();
				// Partitioning needs a non-empty selection and a move target of type dNORMAL.
				// Otherwise nothing changes.
				bool flag2 = this.dsMove != null && array.Length > 0 && this.activeCluster.arrayDR[this.DR_Index].getDRType(this.dsMove) == DType.dNORMAL;
				if (flag2)
				{
					bool flag3 = array.Length >= 1;
					if (flag3)
					{
						this.activeCluster.arrayDR[this.DR_Index].selectBranch(this.dsMove);
						this.activeCluster.arrayDR[this.DR_Index].getSelected();
					}
					string name = this.dsMove.Name;
					Component cC = this.model.AddNewCC(name);
					this.clusters = this.model.Components;
					Guid id = cC.GetID();
					// The placeholder shares the new component's ID and sits at the moved root's
					// position.
					DesignSolution dS = new DesignSolution(cC.GetName(), id);
					dS.posX = this.dsMove.posX;
					dS.posY = this.dsMove.posY;
					this.activeCluster.AddCSDS(dS);
					this.activeCluster.arrayDR[this.DR_Index].AddDRusesDS(dS);
					// Connections that pointed at the moved branch root are retargeted to the new
					// placeholder, so links from the remaining diagram now end at the new
					// component.
					ParameterMap[] arrayDRconnections = this.activeCluster.arrayDR[this.DR_Index].arrayDRconnections;
					for (int i = 0; i < arrayDRconnections.Length; i++)
					{
						ParameterMap parameterMap = arrayDRconnections[i];
                        Guid id2 = this.dsMove.ID;
						bool flag4 = parameterMap.GetTargetParameter() == id2;
						if (flag4)
						{
                            Guid id3 = dS.ID;
							parameterMap.SetTargetParameter(id3);
						}
					}
					// The new diagram takes the branch root as its own and keeps the old view's
					// pan and scale, so the moved branch appears where it was.
					DesignRepresentation dR = new DesignRepresentation(this.dsMove.Name + " - Moved from CC:" + this.activeCluster.GetName(), this.dsMove);
					cC.AddDR(dR);
					dR.translateX = this.activeCluster.arrayDR[this.DR_Index].translateX;
					dR.translateY = this.activeCluster.arrayDR[this.DR_Index].translateY;
					dR.Scale = this.activeCluster.arrayDR[this.DR_Index].Scale;
					// Parameter maps touching the selection are moved into the new diagram before
					// the selected solutions are removed, while the selection flags they depend on
					// are still set.
					ParameterMap[] array3 = this.activeCluster.arrayDR[this.DR_Index].PMconnectedtoSelectedDR();
					for (int i = 0; i < array3.Length; i++)
					{
						dR.AddDRParameterMap(array3[i]);
						this.activeCluster.arrayDR[this.DR_Index].DeleteUsedPM(array3[i]);
					}
					// The index only advances when the item is kept. DeleteUsedDS(i) removes slot
					// i and shifts the next item into it, so incrementing after a delete would
					// skip that item.
					for (int i = 0; i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS.Length; )
					{
						var dsMove2 = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS[i];
						bool flag5 = dsMove2.DRselected;
						if (flag5)
						{
                            var dSuseForDr = dsMove2;
							DSType type = this.model.getDSType(dSuseForDr);
							// Each kind is added to the new component, its parameters are removed
							// from the model, and it is deleted from the active component. Kinds
							// not listed here are only moved between diagrams.
							switch (type)
							{
							case DSType.DS:
							case DSType.InputTraining:
							{
								cC.AddDS(dSuseForDr);
								CCParameter[] arrayParameters = dSuseForDr.arrayParameters;
								for (int j = 0; j < arrayParameters.Length; j++)
								{
									CCParameter parameter = arrayParameters[j];
									this.model.DeleteParameter(parameter);
								}
								this.activeCluster.DeleteDS(dSuseForDr);
								break;
							}
							case DSType.IFDS:
							{
								cC.AddIFDS(dSuseForDr);
								CCParameter[] arrayParameters = dSuseForDr.arrayParameters;
								for (int j = 0; j < arrayParameters.Length; j++)
								{
									CCParameter parameter2 = arrayParameters[j];
									this.model.DeleteParameter(parameter2);
								}
								this.activeCluster.DeleteIF(dSuseForDr);
								break;
							}
							case DSType.CSDS:
							{
								cC.AddCSDS(dSuseForDr);
								CCParameter[] arrayParameters = dSuseForDr.arrayParameters;
								for (int j = 0; j < arrayParameters.Length; j++)
								{
									CCParameter parameter3 = arrayParameters[j];
									this.model.DeleteParameter(parameter3);
								}
								this.activeCluster.DeleteCS(dSuseForDr);
								break;
							}
							}
							dR.AddDRusesDS(dSuseForDr);
							this.activeCluster.arrayDR[this.DR_Index].DeleteUsedDS(i);
						}
						else
						{
							i++;
						}
					}
					// The same delete-or-advance pattern as above, applied to the FR list.
					for (int i = 0; i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR.Length; )
					{
						var sS = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i];
						bool flag6 = sS.DRselected;
						if (flag6)
						{
							cC.AddFR(sS);
							dR.AddDRusesFR(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i]);
							this.activeCluster.DeleteFR(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR[i]);
							this.activeCluster.arrayDR[this.DR_Index].DeleteUsedFR(i);
						}
						else
						{
							i++;
						}
					}
					// The same delete-or-advance pattern, applied to the C list.
					for (int i = 0; i < this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC.Length; )
					{
                        var dS2 = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i];
						bool flag7 = dS2.DRselected;
						if (flag7)
						{
							cC.AddC(dS2);
							dR.AddDRusesC(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i]);
							this.activeCluster.DeleteC(this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC[i]);
							this.activeCluster.arrayDR[this.DR_Index].DeleteUsedC(i);
						}
						else
						{
							i++;
						}
					}
					bool autoArrange = this.activeCluster.arrayDR[this.DR_Index].autoArrange;
					if (autoArrange)
					{
						this.autoArrange();
					}
					this.bufferedPanel.Refresh();
					this.RefreshCSTab();
				}
			}
		}

		private void bnNewCEfromDR_Click(object sender, EventArgs e)
		{
			Component[] selection = null;
			bool flag = ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0));
			if (flag)
			{
				// The placeholder goes into the diagram at the first selected list index. This is
				// not necessarily DR_Index.
				int index = this.lvDR.SelectedIndices[0];
				selection = new Component[0];
				int num = this.clusters.Length;
				bool flag2 = num > 0;
				if (flag2)
				{
					int num2 = 0;
					do
					{
						// The active component is left out of the choices, so a component cannot
						// reference itself.
						Guid id = this.activeCluster.GetID();
						bool flag3 = this.clusters[num2].GetID() != id;
						if (flag3)
						{
							Array.Resize<Component>(ref selection, selection.Length + 1);
							selection[selection.Length - 1] = this.clusters[num2];
						}
						num2++;
					}
					while (num2 < this.clusters.Length);
				}
				bool flag4 = selection.Length > 0;
				if (flag4)
				{
					NameDialog nameDialog = new NameDialog("Create CE", selection);
					bool flag5 = nameDialog.ShowDialog() == DialogResult.OK && nameDialog.cbDS.SelectedIndex != -1;
					if (flag5)
					{
						Component cC = selection[nameDialog.cbDS.SelectedIndex];
						Guid id2 = cC.GetID();
						DesignSolution dS = new DesignSolution(cC.GetName(), id2);
						// Random.Next(10, 150) returns 10 to 149. Subtracting the pan offset
						// places the element inside the visible area. For example, with
						// translateDR_X = 40 the range becomes -30 to 109.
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

		private void cbShowTRL_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0));
            if (flag)
			{
				this.activeCluster.arrayDR[this.DR_Index].showTRL = this.cbShowTRL.Checked;
			}
			this.bufferedPanel.Refresh();
		}

		private void bnExpandAll_Click(object sender, EventArgs e)
		{
			bool flag = ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0));
			if (flag)
			{
				bool flag2;
				// Expansion repeats until a pass imports nothing, because an imported diagram can
				// itself contain solutions that reference other components. DRimported stops any
				// solution from being imported twice, which lets the loop end.
				do
				{
					flag2 = false;
					DesignSolution[] arrayDRusesDS = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesDS;
					for (int i = 0; i < arrayDRusesDS.Length; i++)
					{
						DesignSolution dS = arrayDRusesDS[i];
                        bool flag5 = dS.CSID != Guid.Empty;
                        var ccForOuterCS = default(Component);
						if (flag5)
						{
                            // With a single component tab, IDs are looked up among the instance
                            // components instead of the design components.
                            ccForOuterCS = (tbCC.TabCount == 1) ?
                                model.getCCfromID(dS.CSID, model.InstanceComponents) : 
                                model.getCCfromID(dS.CSID);
						}
                        if (ccForOuterCS != null)
                        {
                            DesignRepresentation[] arrayDR = ccForOuterCS.arrayDR;
                            if (arrayDR.Length > 0 && !dS.DRimported)
                            {
                                // Only the first diagram of the referenced component is imported.
                                this.importDRcopy(arrayDR[0], dS);
                                dS.DRselected = false;
                                this.DRDSMove = false;
                                this.DRMultiAreSelected = true;
                                dS.DRimported = true;
                                flag2 = true;
                            }
                        }
                    }
				}
				while (flag2);
				// Formulas are marked invalid because the set of elements in the diagram has
				// changed.
				this.DRformulasValid = false;
				bool autoArrange = this.activeCluster.arrayDR[this.DR_Index].autoArrange;
				if (autoArrange)
				{
					this.autoArrange();
				}
				this.bufferedPanel.Refresh();
			}
		}

		private void bnToClipboard_Click(object sender, EventArgs e)
		{
			// The bounding box starts with min = 1e8 and max = 0, so the first element always
			// replaces both. For an empty diagram, width and height fall back to 1.
			double num = 1E+08;
			double num2 = 100000000.0;
			double num3 = 0.0;
			double num4 = 0.0;
			DesignRepresentation[] arrayDR = this.activeCluster.arrayDR;
			bool flag = arrayDR != null && arrayDR.Length > 0;
			if (flag)
			{
				DesignSolution[] arrayDRusesDS = arrayDR[this.DR_Index].arrayDRusesDS;
				for (int i = 0; i < arrayDRusesDS.Length; i++)
				{
					DesignSolution dS = arrayDRusesDS[i];
					double num5 = (double)dS.posX;
					bool flag2 = num5 < num;
					if (flag2)
					{
						num = num5;
					}
					bool flag3 = (double)dS.posY < num2;
					if (flag3)
					{
						num2 = (double)dS.posY;
					}
					// The box's right and bottom edges add the element's size to its position.
					// Elements at x = 40 and x = 240 give a width of 200 plus one element width.
					bool flag4 = (double)(Sketch.DSwidth + dS.posX) > num3;
					if (flag4)
					{
						num3 = (double)(Sketch.DSwidth + dS.posX);
					}
					bool flag5 = (double)(Sketch.DSheight + dS.posY) > num4;
					if (flag5)
					{
						num4 = (double)(Sketch.DSheight + dS.posY);
					}
				}
				DesignSolution[] arrayDRusesFR = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesFR;
				for (int i = 0; i < arrayDRusesFR.Length; i++)
				{
					DesignSolution dS2 = arrayDRusesFR[i];
					double num5 = (double)dS2.posX;
					bool flag6 = num5 < num;
					if (flag6)
					{
						num = num5;
					}
					bool flag7 = (double)dS2.posY < num2;
					if (flag7)
					{
						num2 = (double)dS2.posY;
					}
					bool flag8 = (double)(Sketch.DSwidth + dS2.posX) > num3;
					if (flag8)
					{
						num3 = (double)(Sketch.DSwidth + dS2.posX);
					}
					bool flag9 = (double)(Sketch.DSheight + dS2.posY) > num4;
					if (flag9)
					{
						num4 = (double)(Sketch.DSheight + dS2.posY);
					}
				}
				DesignSolution[] arrayDRusesC = this.activeCluster.arrayDR[this.DR_Index].arrayDRusesC;
				for (int i = 0; i < arrayDRusesC.Length; i++)
				{
					DesignSolution dS3 = arrayDRusesC[i];
					double num5 = (double)dS3.posX;
					bool flag10 = num5 < num;
					if (flag10)
					{
						num = num5;
					}
					bool flag11 = (double)dS3.posY < num2;
					if (flag11)
					{
						num2 = (double)dS3.posY;
					}
					bool flag12 = (double)(Sketch.DSwidth + dS3.posX) > num3;
					if (flag12)
					{
						num3 = (double)(Sketch.DSwidth + dS3.posX);
					}
					bool flag13 = (double)(Sketch.DSheight + dS3.posY) > num4;
					if (flag13)
					{
						num4 = (double)(Sketch.DSheight + dS3.posY);
					}
				}
				this.scaleDR = this.activeCluster.arrayDR[this.DR_Index].Scale;
				int width = Math.Max((int)(num3 - num), 1);
				int height = Math.Max((int)(num4 - num2), 1);
				// The bitmap gets 500 px extra width and 100 px extra height beyond the element
				// box.
				this.bitmap = new Bitmap(width + 500, height + 100);
				// The negated minimum is the shift that moves the top-left element to the image
				// origin.
				this.snapX = (int)(-num);
				this.snapY = (int)(-num2);
				this.takeSnap = true;
				this.bufferedPanel.Refresh();
				this.bufferedPanel.Refresh();
			}
		}

		private void bnDone_Click(object sender, EventArgs e)
		{
			this.activeCluster.SetName(this.bnName.Text);
			// Combo index 3 maps to EVALUATION, 2 to COMMUNICATION and 1 to PROCESSING. Any other
			// index, including -1, maps to NORMAL. Keep this order in sync with the combo items.
			bool flag = this.ComboBoxCCType.SelectedIndex == 3;
			if (flag)
			{
				this.activeCluster.cctype = CCType.EVALUATION;
			}
			else
			{
				bool flag2 = this.ComboBoxCCType.SelectedIndex == 2;
				if (flag2)
				{
					this.activeCluster.cctype = CCType.COMMUNICATION;
				}
				else
				{
					bool flag3 = this.ComboBoxCCType.SelectedIndex == 1;
					if (flag3)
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
				// Every diagram of the component is cleared before the form closes, not only the
				// one shown.
				DesignRepresentation dDR = arrayDR[i];
				this.ClearDR(dDR);
			}
			// needRefresh is set and the timer is stopped before closing, so the parent redraws
			// from the final state.
			this.activeCluster.needRefresh = true;
			this.timerForcedUpdate.Stop();
			this.parentForm.Refresh();
			this.Close();
		}

		private void tbDR_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void timerForcedUpdate_Tick(object sender, EventArgs e)
		{
			bool flag = this.activeCluster.checkForcedDRUpdate();
			if (flag)
			{
				this.bufferedPanel.Refresh();
			}
		}

		private void cbConfigPath_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int selectedIndex = this.cbConfigPath.SelectedIndex;
			bool flag = selectedIndex >= 0 && selectedIndex < this.allCCandGlobalParameters.Length;
			if (flag)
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
		/// Lays out a branch as a tree, with one column per depth and one row per leaf. The return
		/// value is the last row the branch used. The caller uses it to place the next sibling.
		/// </summary>
		private int arrangeBranch(DesignRepresentation dr, DesignSolution ds, int relX, int relY, int levelX, int levelY)
		{
			int result = levelY;
			bool flag = ds != null && dr != null;
			if (flag)
			{
				ParameterMap[] array;
				// FR nodes follow a different connection query than other solutions.
				bool flag2 = dr.isFR(ds);
				if (flag2)
				{
					array = dr.isbPMconnectedToFR(ds);
				}
				else
				{
					array = dr.rfPMconnectedToDS(ds);
				}
				dr.levelX++;
				int num = levelX + 1;
				// Columns are 300 px apart and rows 200 px apart, measured from the root's
				// position. levelX = 0 and levelY = 2 give posX = 300 + relX and posY = 400 +
				// relY.
				ds.posX = num * 300 + relX;
				ds.posY = levelY * 200 + relY;
				int num2 = array.Length;
				bool flag3 = num2 == 0;
				if (flag3)
				{
					result = levelY;
				}
				else
				{
					int num3 = 0;
					for (int i = 0; i < num2; i++)
					{
						ParameterMap parameterMap = array[i];
						DesignSolution dS = dr.getDSfromDRarray(parameterMap.targetParameter);
						// Hidden or unresolved targets are skipped and take no row.
						bool flag4 = dS != null && !dS.hiddenDR;
						if (flag4)
						{
							// The first visible child stays on the parent's row. Each later child
							// starts one row below the end of the previous subtree.
							bool flag5 = num3 > 0;
							if (flag5)
							{
								levelY++;
							}
							num3++;
							levelY = this.arrangeBranch(dr, dS, relX, relY, num, levelY);
						}
					}
					result = levelY;
				}
			}
			return result;
		}

		private void copyModelSelected()
		{
			// Only the pasted copies end up selected, so the paste can be dragged as a group.
			this.activeCluster.arrayDR[this.DR_Index].unSelectedAll();
			bool flag = this.model.selectedDS != null && this.model.selectedDS.Length > 0;
			if (flag)
			{
				bool flag2 = true;
				for (int i = 0; i < this.model.selectedDS.Length; i++)
				{
					DesignSolution dS = this.model.selectedDS[i];
					// Each copy is offset by 100 px in each direction, so it does not hide its
					// original. The selection array is overwritten with the copies. Later passes
					// match against these copies.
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
					dSCopy.DRselected = true;
				}
				for (int i = 0; i < this.model.selectedPM.Length; i++)
				{
					var selectedPMCopy = new ParameterMap(this.model.selectedPM[i], true);
					DesignSolution[] array = this.model.selectedDS;
					for (int j = 0; j < array.Length; j++)
					{
						var dsForSelectedPM = array[j];
                        // Copied maps still point at the originals. Each end is rewired by
                        // matching the original's ID against the copies' modelID.
                        bool targetMatches = selectedPMCopy.GetTargetParameter() == dsForSelectedPM.modelID;
						if (targetMatches)
						{
							Guid iD = dsForSelectedPM.ID;
							selectedPMCopy.SetTargetParameter(iD);
						}
						bool parentMatches = (selectedPMCopy.GetParentParameterID() == dsForSelectedPM.modelID);
						if (parentMatches)
						{
							Guid iD2 = dsForSelectedPM.ID;
							selectedPMCopy.parentParameterID = iD2;
						}
					}
					this.model.selectedPM[i] = selectedPMCopy;
					this.activeCluster.arrayDR[this.DR_Index].AddDRParameterMap(selectedPMCopy);
				}
				ParameterMap[] selectedPMs = this.model.selectedPM;
				for (int s = 0; s < selectedPMs.Length; s++)
				{
					ParameterMap selectedPM = selectedPMs[s];
					// The iib and coupled-iib links between copied maps are rewired the same way,
					// through modelID.
					bool hasIib = selectedPM.iibID != Guid.Empty;
					if (hasIib)
					{
						ParameterMap[] selectedPM3 = this.model.selectedPM;
						for (int k = 0; k < selectedPM3.Length; k++)
						{
							ParameterMap selectedPMFordRuses = selectedPM3[k];
							bool iibMatches = selectedPM.iibID == selectedPMFordRuses.modelID;
							if (iibMatches)
							{
								selectedPM.iibID = selectedPMFordRuses.ID;
							}
						}
					}
					bool hasCoupledIib = selectedPM.couplediibID != Guid.Empty;
					if (hasCoupledIib)
					{
						ParameterMap[] selectedPM4 = this.model.selectedPM;
						for (int l = 0; l < selectedPM4.Length; l++)
						{
							ParameterMap selectedPMForiibs = selectedPM4[l];
							bool coupledIibMatches = selectedPM.couplediibID == selectedPMForiibs.modelID;
							if (coupledIibMatches)
							{
								selectedPM.couplediibID = selectedPMForiibs.ID;
							}
						}
					}
				}
				// modelID is cleared on the maps and solutions once rewiring is done, so a later
				// paste cannot match against stale links.
				ParameterMap[] selectedPM5 = this.model.selectedPM;
				for (int j = 0; j < selectedPM5.Length; j++)
				{
					ParameterMap parameterMap = selectedPM5[j];
					parameterMap.modelID = Guid.Empty;
				}
				int num2 = 0;
				// This do-while indexes element 0 without checking. The enclosing check guarantees
				// a non-empty selection.
				do
				{
					this.model.selectedDS[num2].modelID = Guid.Empty;
					num2++;
				}
				while (num2 < this.model.selectedDS.Length);
				bool flag5 = flag2;
				if (flag5)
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
		/// The "NotCopy" queries record the current selection for a later copyModelSelected.
		/// </summary>
		private void setSelected()
		{
			this.model.selectedPM = this.activeCluster.arrayDR[this.DR_Index].PMconnectedtoSelectedDRnotCopy();
			this.model.selectedDS = this.activeCluster.arrayDR[this.DR_Index].getSelectedNotCopy();
		}

		private void autoArrange()
		{
			bool flag = ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0));
			if (flag)
			{
				// The layout root is always the first solution in the diagram. Only branches
				// reachable from it get moved.
				DesignRepresentation dR = this.activeCluster.arrayDR[this.DR_Index];
				dR.levelX = 0;
				dR.levelY = 0;
				bool flag2 = dR != null;
				if (flag2)
				{
					DesignSolution dS = (dR.arrayDRusesDS.Length > 0) ? dR.arrayDRusesDS[0] : null;
					bool flag3 = dS != null;
					if (flag3)
					{
						DesignSolution dS2 = dS;
						ParameterMap[] array = dR.rfPMconnectedToDS(dS2);
						int num = array.Length;
						bool flag4 = num != 0;
						if (flag4)
						{
							int num2 = 0;
							for (int i = 0; i < num; i++)
							{
								ParameterMap parameterMap = array[i];
								DesignSolution dS3 = dR.getDSfromDRarray(parameterMap.targetParameter);
								bool flag5 = dS3 != null && !dS3.hiddenDR;
								if (flag5)
								{
									int num3 = dS2.posY;
									int num4 = dS2.posX;
									num2 = this.arrangeBranch(dR, dS3, num4, num3, 0, num2);
									// After each top-level branch, the next branch starts on the
									// row below the last row that branch used.
									num2++;
								}
							}
						}
					}
				}
				this.bufferedPanel.Refresh();
			}
		}

		private void cbAutoArrange_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = ((this.lvDR.SelectedItems != null) && (this.lvDR.SelectedItems.Count > 0));
			if (flag)
			{
				DesignRepresentation dR = this.activeCluster.arrayDR[this.DR_Index];
				bool flag2 = dR != null;
				if (flag2)
				{
					if (this.cbAutoArrange.Checked)
					{
						// Manual positions are saved before the first arrange, so switching
						// auto-arrange off can restore them. Copies are skipped both when saving
						// and when restoring.
						bool flag3 = !dR.autoArrange;
						if (flag3)
						{
							dR.autoArrange = true;
							DesignSolution[] arrayDRusesDS = dR.arrayDRusesDS;
							for (int i = 0; i < arrayDRusesDS.Length; i++)
							{
								DesignSolution dS = arrayDRusesDS[i];
								bool drcopy = dS.DRcopy;
								if (!drcopy)
								{
									dS.posManX = dS.posX;
									dS.posManY = dS.posY;
								}
							}
							DesignSolution[] arrayDRusesFR = dR.arrayDRusesFR;
							for (int i = 0; i < arrayDRusesFR.Length; i++)
							{
								DesignSolution dS2 = arrayDRusesFR[i];
								bool drcopy2 = dS2.DRcopy;
								if (!drcopy2)
								{
									dS2.posManX = dS2.posX;
									dS2.posManY = dS2.posY;
								}
							}
							this.autoArrange();
						}
					}
					else
					{
						// Unchecking puts the saved manual positions back. A solution that was
						// never saved gets whatever posManX and posManY hold.
						dR.autoArrange = false;
						DesignSolution[] arrayDRusesDS2 = dR.arrayDRusesDS;
						for (int j = 0; j < arrayDRusesDS2.Length; j++)
						{
							DesignSolution dS3 = arrayDRusesDS2[j];
							bool drcopy3 = dS3.DRcopy;
							if (!drcopy3)
							{
								dS3.posX = dS3.posManX;
								dS3.posY = dS3.posManY;
							}
						}
						DesignSolution[] arrayDRusesFR2 = dR.arrayDRusesFR;
						for (int j = 0; j < arrayDRusesFR2.Length; j++)
						{
							DesignSolution dS4 = arrayDRusesFR2[j];
							bool drcopy4 = dS4.DRcopy;
							if (!drcopy4)
							{
								dS4.posX = dS4.posManX;
								dS4.posY = dS4.posManY;
							}
						}
					}
					this.bufferedPanel.Refresh();
				}
			}
		}

		/// <summary>
		/// Standard dispose pattern. The form's components are only released on explicit disposal,
		/// and base.Dispose always runs, even if DisposeComponents throws.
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
