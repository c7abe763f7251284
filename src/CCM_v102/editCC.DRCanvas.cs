/*
 * Lets the user view and edit the trees of DS, FR and constraint items that belong to the active
 * cluster, on a canvas that can be zoomed and panned. The tree drawn is the one picked in lvDR and
 * held in DR_Index. Model positions map to the panel as (pos + translate) * scale: drawDR applies
 * this, and findDR and the rubber band invert it. The mouse handlers share gesture flags: a press
 * sets them, each move carries the gesture on from DRlastMouse, and the release finishes it and
 * clears them. A press and release on an item without travel goes to MakeNewConnection, which
 * picks a connection type from the selected source and the clicked item and stores a ParameterMap
 * on the tree, while buttons and the track bar add, copy, delete and rename items and trees and
 * keep scaleDR, the track bar and the tree's Scale in step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Excel  = Microsoft.Office.Interop.Excel;

namespace CCM_v102
{
    public partial class editCC : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Starts a gesture, only while a tree is selected in lvDR. The kind depends on the button
        /// and on what lies under the press. A right press on empty canvas starts a rubber band,
        /// and a right press on an item selects its branch and goes straight to moving that
        /// selection. A Shift plus left press starts a zoom drag, a left press on an item a
        /// tentative move, and a left press on empty canvas a tentative pan. tbDR_MouseMove carries
        /// the gesture out and tbDR_MouseUp ends it.
        /// </summary>
        private void tbDR_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DesignSolution ds;
            // Any press clears the copy state that copySelected sets.
            DRcopy = false;
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                // pressPoint keeps the press position for the later drag.
                pressPoint = e.Location;
                ds = findDR(e.Location);
                if (ds != null)
                {
                    // Hidden items count as empty canvas, so a press over one starts a band or a
                    // pan.
                    if (ds.hiddenDR)
                    {
                        ds = null;
                    }
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Right && ds == null)
                {
                    // The band runs from pressPoint, and tbDR_MouseUp selects what lies wholly
                    // inside it.
                    DRMultiSelect = true;
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right && ds != null)
                {
                    // The current selection is replaced by what selectBranch picks from ds, and
                    // the move flags are set at once, so the first travel moves the whole
                    // selection with no tentative step.
                    activeCluster.arrayDR[DR_Index].unSelectedAll();
                    activeCluster.arrayDR[DR_Index].selectBranch(ds);
                    DRMultiAreSelected = true;
                    // Setting DRMoved here makes tbDR_MouseUp run auto-arrange after this gesture
                    // even when the mouse did not travel.
                    DRMoved = true;
                    DRMultiSelect = false;
                    dsMove = ds;
                    DRDSMove = true;
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Left && ModifierKeys == Keys.Shift)
                {
                    // Shift with the left button zooms even over an item, since this test comes
                    // before the item test; the zoom centres on this press point for the whole
                    // drag.
                    ShiftLMBZoom = true;
                }
                else if (ds != null)
                {
                    // The item is only noted here; it moves once the mouse travels, otherwise the
                    // release counts as a click on it.
                    dsMove = ds;
                    DRDSMoveTentative = true;
                }
                else
                {
                    // Empty canvas under a plain left press becomes a pan once the mouse travels;
                    // a release without travel only stores the translation on the tree.
                    DRviewMoveTentative = true;
                }
                // Focusing tbDR lets it receive the mouse wheel, which Windows Forms sends to the
                // focused control.
                tbDR.Focus();
            }
            return;
        }


        /// <summary>
        /// Zooms about the mouse position. The track bar value comes first and the scale follows it
        /// as 200 / value, so the clamp to the bar's range also bounds the scale. A step is half
        /// the wheel delta divided by the old scale, so steps in track units grow as the view zooms
        /// out, and a positive delta (wheel forwards) lowers the value and zooms in. tbDR_MouseMove
        /// also calls this for the Shift drag zoom, with an event it builds at the press point.
        /// </summary>
        private void tbDR_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)

        {
            float oldScale = scaleDR;
            double delta = e.Delta * 0.5 / oldScale;
            // Example: a Delta of 120 at scale 1 gives delta 60, so a value of 200 becomes 140 and
            // the scale becomes 200 / 140 ≈ 1.43; the (int) cast drops any fraction of the step.
            trackDR.Value = Math.Min(Math.Max(trackDR.Value - (int)delta, trackDR.Minimum), trackDR.Maximum);
            scaleDR = Convert.ToSingle(200.0 / trackDR.Value);
            float mouseX = e.X;
            float mouseY = e.Y;
            float newScale = scaleDR;
            // The model point under the mouse is mouse / oldScale - translate, and keeping it
            // under the mouse at the new scale needs translate to drop by mouse / oldScale - mouse
            // / newScale. Example: mouse x 300 going from scale 1 to 1.43 lowers translateDR_X by
            // about 300 - 210 = 90.
            translateDR_X -= (float)((double)mouseX / oldScale - (double)mouseX / newScale);
            translateDR_Y -= (float)((double)mouseY / oldScale - (double)mouseY / newScale);

            // Only the scale is written to the tree here; with no trees, or with DR_Index past the
            // end, only the view changes.
            if (activeCluster.arrayDR.Length > 0)
            {
                if (activeCluster.arrayDR.Length > DR_Index)
                {
                    activeCluster.arrayDR[DR_Index].Scale = newScale;
                }
            }
            showScaleDR();
            bufferedPanel.Refresh();
        }        

        // The last mouse position a drag, pan, shift-zoom or rubber band has been carried to, in
        // panel coordinates; null between gestures. The rubber band runs from pressPoint to here.
        private Point? DRlastMouse;

        /// <summary>
        /// The tree shown on the canvas, or null when no tree is selected in lvDR or DR_Index is
        /// out of range.
        /// </summary>
        private DesignRepresentation currentDR()
        {
            DesignRepresentation[] localDRs = activeCluster.arrayDR;
            // Both the lvDR selection and the index range are checked, so callers get null rather
            // than an index error when the list and DR_Index disagree.
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0 && localDRs != null && DR_Index >= 0 && DR_Index < localDRs.Length)
            {
                return localDRs[DR_Index];
            }
            return null;
        }

        /// <summary>
        /// With a type chosen in cbInterfaces (index 0 is "No filter"), an interface or interaction
        /// is shown only when its "Type" parameter has that value; one without a type is hidden.
        /// Items that are neither are always shown.
        /// </summary>
        private bool passesInterfaceFilter(DesignSolution ds)
        {
            // Index 0, or no choice at all (-1), turns the filter off.
            if (cbInterfaces.SelectedIndex <= 0)
            {
                return true;
            }
            if (ds.arrayParameters != null)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    // The first parameter named "Type" decides, by exact string comparison with
                    // the chosen entry's text; later ones are not looked at.
                    if (p.GetName() == "Type")
                    {
                        return p.GetStringValue() == cbInterfaces.SelectedItem.ToString();
                    }
                }
            }
            // Array.IndexOf finds the item by equality in the cluster's interface and interaction
            // lists.
            bool isInterface = (activeCluster.arrayIFDS != null && Array.IndexOf(activeCluster.arrayIFDS, ds) >= 0)
                || (activeCluster.arrayIADS != null && Array.IndexOf(activeCluster.arrayIADS, ds) >= 0);
            return !isInterface;
        }

        /// <summary>
        /// The items of one list that are drawn: not hidden by a collapsed branch and passing the
        /// interface filter.
        /// </summary>
        private DesignSolution[] shownDR(DesignSolution[] items)
        {
            DesignSolution[] shown = new DesignSolution[0];
            // A null list gives an empty array, so callers can concatenate the results without
            // checks.
            if (items != null)
            {
                foreach (DesignSolution ds in items)
                {
                    if (!ds.hiddenDR && passesInterfaceFilter(ds))
                    {
                        // The result grows by one for each kept item and keeps the list order,
                        // which is the drawing order within the list.
                        Array.Resize(ref shown, shown.Length + 1);
                        shown[shown.Length - 1] = ds;
                    }
                }
            }
            return shown;
        }

        /// <summary>
        /// Every drawn item of the tree in drawing order: DS, FR, then C while cbShowContraints is
        /// checked.
        /// </summary>
        private DesignSolution[] shownDRitems(DesignRepresentation localDR)
        {
            // The constraint list is left out entirely while cbShowContraints is unchecked, so
            // hidden constraints can be neither hit nor band-selected.
            DesignSolution[] constraints = cbShowContraints.Checked ? shownDR(localDR.arrayDRusesC) : new DesignSolution[0];
            return shownDR(localDR.arrayDRusesDS).Concat(shownDR(localDR.arrayDRusesFR)).Concat(constraints).ToArray();
        }

        /// <summary>
        /// Finds the drawn item whose box holds a point of the panel, or null on empty canvas. The
        /// point is taken back to model units the way the items are drawn, screen = (pos +
        /// translate) * scale. The last hit in drawing order wins, so the box drawn on top is
        /// found.
        /// </summary>
        private DesignSolution findDR(Point p)
        {
            DesignSolution found = null;
            DesignRepresentation localDR = currentDR();
            if (localDR != null)
            {
                // This is the inverse of the drawing transform. Example: at scale 2 and translate
                // (-9900, -9900), panel point (250, 130) is model point (10025, 9965).
                float x = p.X / scaleDR - translateDR_X;
                float y = p.Y / scaleDR - translateDR_Y;
                foreach (DesignSolution ds in shownDRitems(localDR))
                {
                    // The box is half-open, so a point on its right or bottom edge lies outside
                    // this item.
                    if (x >= ds.posX && x < ds.posX + Sketch.DSwidth && y >= ds.posY && y < ds.posY + Sketch.DSheight)
                    {
                        found = ds;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Draws the selected tree. When bnToClipboard has asked for a snapshot, the same drawing
        /// is made into bitmap first, at scale 1 and shifted by snapX/snapY so the top-left item
        /// sits at the image origin, and the bitmap is put on the clipboard.
        /// </summary>
        private void tbDR_Paint_1(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            DesignRepresentation localDR = currentDR();
            if (localDR == null)
            {
                // With no tree shown there is nothing to snapshot, and a request must not wait
                // for the next tree.
                takeSnap = false;
                return;
            }
            if (takeSnap && bitmap != null)
            {
                // The flag is cleared before drawing, so one request makes one image.
                takeSnap = false;
                using (Graphics snap = Graphics.FromImage(bitmap))
                {
                    snap.Clear(Color.White);
                    // At scale 1 the snapshot shows the tree at model size, whatever the zoom on
                    // screen.
                    drawDR(snap, localDR, 1f, snapX, snapY);
                }
                Clipboard.SetImage(bitmap);
            }
            // The panel drawing comes after the snapshot; since drawDR clears Sketch's recorded
            // elements on each call, the markers left afterwards are those of the panel drawing.
            drawDR(g, localDR, scaleDR, translateDR_X, translateDR_Y);
            // The rubber band is drawn in panel coordinates, on top of the tree.
            if (DRMultiSelect && DRlastMouse.HasValue && pressPoint != null)
            {
                // The band shows only once a move event has set DRlastMouse, which stays null
                // until the gesture's first move.
                Point a = pressPoint.Value;
                Point b = DRlastMouse.Value;
                // Taking the min and max of each axis keeps the width and height positive when the
                // band is dragged up or to the left.
                Rectangle band = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                using (Pen bandPen = new Pen(Color.Gray))
                {
                    bandPen.DashStyle = DashStyle.Dash;
                    g.DrawRectangle(bandPen, band);
                }
            }
        }

        /// <summary>
        /// Draws the tree's items and connections at scale and translation (dx, dy): Sketch draws
        /// at the raw model positions, so the transform maps them to (pos + translate) * scale.
        /// </summary>
        private void drawDR(Graphics g, DesignRepresentation localDR, float scale, float dx, float dy)
        {
            // Sketch records a label marker for every connection it draws.
            sketch.ClearAllElements();
            // The three quality settings come from form fields and apply to the snapshot as well
            // as to the panel.
            g.InterpolationMode = highQualityInterpolation ? InterpolationMode.HighQualityBicubic : InterpolationMode.Default;
            g.PixelOffsetMode = highQualityPixelOffset ? PixelOffsetMode.HighQuality : PixelOffsetMode.Default;
            g.SmoothingMode = antiAliasing ? SmoothingMode.AntiAlias : SmoothingMode.Default;
            // The saved state is restored at the end so the transform does not carry over to the
            // rubber band, which tbDR_Paint_1 draws afterwards in panel coordinates.
            GraphicsState state = g.Save();
            // With the default prepend order the translation applies before the scale, giving
            // screen = (pos + d) * scale. Example: pos 10025 with d -9900 and scale 2 draws at
            // 250.
            g.ScaleTransform(scale, scale);
            g.TranslateTransform(dx, dy);

            // These lists are built as in shownDRitems, so what is drawn is what findDR can hit.
            DesignSolution[] shownDS = shownDR(localDR.arrayDRusesDS);
            DesignSolution[] shownFR = shownDR(localDR.arrayDRusesFR);
            DesignSolution[] shownC = cbShowContraints.Checked ? shownDR(localDR.arrayDRusesC) : new DesignSolution[0];
            // Shadows go first so the boxes cover them, and the connections drawn after the boxes
            // lie on top of them.
            if (localDR.showShadows)
            {
                sketch.DrawShadowsDS(g, shownDS);
                sketch.DrawShadowsFR(g, shownFR);
                sketch.DrawShadowsC(g, shownC);
            }
            drawDRboxes(g, shownDS, brushDS, localDR.showTRL);
            drawDRboxes(g, shownFR, Brushes.AliceBlue, localDR.showTRL);
            drawDRboxes(g, shownC, Brushes.MistyRose, localDR.showTRL);

            // A connection is drawn only when both its ends are drawn.
            DesignSolution[] shown = shownDS.Concat(shownFR).Concat(shownC).ToArray();
            ParameterMap[] localParameterMap = localDR.arrayDRconnections;
            if (localParameterMap != null)
            {
                foreach (ParameterMap map in localParameterMap)
                {
                    // The parent ID is the source end and the target parameter is the other end.
                    DesignSolution from = findShownEnd(shown, map.GetParentParameterID());
                    DesignSolution to = findShownEnd(shown, map.GetTargetParameter());
                    if (from != null && to != null)
                    {
                        sketch.DrawDRConnection(g, from, to, map);
                    }
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// An end of a connection among the drawn items: by ID, or, for a link made to a copied
        /// item (MakeNewConnection stores those under the ID of the item copied), by the copy's
        /// modelID.
        /// </summary>
        private static DesignSolution findShownEnd(DesignSolution[] shown, Guid g)
        {
            // A match on the item's own ID wins over a copy that matches by modelID.
            foreach (DesignSolution ds in shown)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSolution ds in shown)
            {
                // Only copies (DRcopy) are matched by modelID, and the first such copy in drawing
                // order is used.
                if (ds.DRcopy && ds.modelID == g)
                {
                    return ds;
                }
            }
            return null;
        }

        /// <summary>
        /// Draws each item as a DSwidth x DSheight box at its position with its name, and its TRL
        /// below the name when showTRL is on. A selected item gets a red outline.
        /// </summary>
        private void drawDRboxes(Graphics g, DesignSolution[] items, Brush fill, bool showTRL)
        {
            foreach (DesignSolution ds in items)
            {
                // Positions are whole model units, the same ones tbDR_MouseMove shifts.
                Rectangle box = new Rectangle(ds.posX, ds.posY, Sketch.DSwidth, Sketch.DSheight);
                g.FillRectangle(fill, box);
                g.DrawRectangle(ds.DRselected ? Pens.Firebrick : Pens.Black, box);
                string text = ds.Name + (showTRL ? "\nTRL " + ds.TRL : "");
                // The text is inset 4 units on each side and wraps inside the box; what does not
                // fit is clipped.
                g.DrawString(text, bufferedPanel.Font, Brushes.Black, new RectangleF(box.X + 4, box.Y + 4, box.Width - 8, box.Height - 8));
            }
        }

        /// <summary>
        /// Carries out the gesture tbDR_MouseDown started, step by step from the last position:
        /// a tentative move becomes a move once the mouse travels; a move shifts the item (or the
        /// whole selection when it is a multi-selection, e.g. a branch after a right press) by the
        /// travel in model units; a pan shifts the translation; a shift-drag zooms like the wheel
        /// about the pressed point, upwards zooming in; a rubber band follows the mouse.
        /// </summary>
        private void tbDR_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DesignRepresentation localDR = currentDR();
            if (localDR == null)
            {
                return;
            }
            Point p = e.Location;
            // A null DRlastMouse means this is the first move event of the gesture.
            if (!DRlastMouse.HasValue)
            {
                // A move with no gesture under way, such as hovering, changes nothing.
                if (!(DRDSMove || DRDSMoveTentative || DRviewMoveTentative || DRMultiSelect || ShiftLMBZoom))
                {
                    return;
                }
                // A gesture starts at the press. A move set up without a press (imported items
                // following the mouse) starts where the mouse is.
                DRlastMouse = (e.Button != MouseButtons.None && pressPoint != null) ? pressPoint.Value : p;
            }
            Point last = DRlastMouse.Value;
            // With no travel nothing changes, so a tentative move stays tentative and the release
            // still counts as a click.
            if (p == last)
            {
                return;
            }
            // The first travel makes a tentative move real, and DRMoved asks tbDR_MouseUp for an
            // auto-arrange.
            if (DRDSMoveTentative)
            {
                DRDSMoveTentative = false;
                DRDSMove = true;
                DRMoved = true;
                // Dragging an item of a multi-selection moves the selection; any other item
                // moves alone.
                DRMultiAreSelected = DRMultiAreSelected && dsMove.DRselected;
            }
            if (DRDSMove)
            {
                // Whole model units, floored at both ends, so the steps add up to the total travel
                // divided by the scale.
                int dx = (int)Math.Floor(p.X / scaleDR) - (int)Math.Floor(last.X / scaleDR);
                // Example at scale 2: moving from y 5 to y 8 gives floor(4) - floor(2.5) = 2
                // units. The next step, from 8 to 9, gives floor(4.5) - 4 = 0, so travel of less
                // than a unit is carried to later steps rather than lost.
                int dy = (int)Math.Floor(p.Y / scaleDR) - (int)Math.Floor(last.Y / scaleDR);
                // A multi-selection moves every selected item of the tree by the same step;
                // otherwise only the pressed item moves.
                DesignSolution[] moving = DRMultiAreSelected ? localDR.getSelected() : new DesignSolution[] { dsMove };
                foreach (DesignSolution ds in moving)
                {
                    if (ds != null)
                    {
                        ds.posX += dx;
                        ds.posY += dy;
                    }
                }
            }
            else if (DRviewMoveTentative)
            {
                // Adding the travel divided by the scale to the translation moves the whole
                // drawing by exactly the travel on screen. Example: 20 pixels at scale 2 adds 10.
                translateDR_X += (p.X - last.X) / scaleDR;
                translateDR_Y += (p.Y - last.Y) / scaleDR;
            }
            else if (ShiftLMBZoom && pressPoint != null)
            {
                Point anchor = pressPoint.Value;
                // One pixel of upward travel is a wheel delta of 10, which at scale 1 lowers the
                // track value by 5. The anchor stays at the press point, so the zoom centres there
                // throughout the drag.
                tbDR_MouseWheel(sender, new MouseEventArgs(MouseButtons.None, 0, anchor.X, anchor.Y, (last.Y - p.Y) * 10));
            }
            // A rubber band takes none of the branches above and only records the position that
            // tbDR_Paint_1 draws to.
            DRlastMouse = p;
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Ends the gesture. A rubber band replaces the selection with the items wholly inside it.
        /// A press and release on an item without travel is a click: with something selected it
        /// links the selection to the item, and a click on the selected item itself collapses or
        /// expands the branch below it; with nothing selected it selects the item. A pan stores
        /// the translation on the tree. Then every gesture flag is cleared, and after a move the
        /// tree is auto-arranged when that is on.
        /// </summary>
        private void tbDR_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DesignRepresentation localDR = currentDR();
            bool bandSelected = false;
            // DRMoved is read before the flags are cleared below, for the auto-arrange at the end.
            bool moved = DRMoved;
            if (localDR != null)
            {
                if (DRMultiSelect && pressPoint != null)
                {
                    Point a = pressPoint.Value;
                    // The band corners go into model units by the same inverse as findDR.
                    float left = Math.Min(a.X, e.X) / scaleDR - translateDR_X;
                    float right = Math.Max(a.X, e.X) / scaleDR - translateDR_X;
                    float top = Math.Min(a.Y, e.Y) / scaleDR - translateDR_Y;
                    float bottom = Math.Max(a.Y, e.Y) / scaleDR - translateDR_Y;
                    // The band replaces the selection even when it catches nothing, and then
                    // DRMultiAreSelected ends false.
                    localDR.unSelectedAll();
                    foreach (DesignSolution ds in shownDRitems(localDR))
                    {
                        // Only items wholly inside count; an item the band cuts through is left
                        // out.
                        if (ds.posX >= left && ds.posX + Sketch.DSwidth <= right && ds.posY >= top && ds.posY + Sketch.DSheight <= bottom)
                        {
                            ds.DRselected = true;
                            bandSelected = true;
                        }
                    }
                }
                else if (DRDSMoveTentative && dsMove != null)
                {
                    // A move still tentative here means the mouse never travelled, so the press
                    // and release form a click.
                    DesignSolution ds = dsMove;
                    if (localDR.getSelected().Length > 0)
                    {
                        // MakeNewConnection returns 1 when the clicked item is the selected source
                        // itself, which here toggles the collapse of its branch; the results 0 for
                        // a refused link and 2 for a link that went through lead to nothing more
                        // here.
                        if (MakeNewConnection(ds) == 1)
                        {
                            ds.hiddenChildrenDR = !ds.hiddenChildrenDR;
                            // The new hiddenChildrenDR value is pushed down to the branch as its
                            // hiddenDR.
                            toggleVisibilityDownwards(ds, ds.hiddenChildrenDR);
                        }
                    }
                    else
                    {
                        ds.DRselected = true;
                    }
                }
                else if (DRviewMoveTentative)
                {
                    // A pan is written to the tree only on release; during the drag only the
                    // form's translation changes.
                    localDR.translateX = translateDR_X;
                    localDR.translateY = translateDR_Y;
                }
            }
            DRDSMove = false;
            DRDSMoveTentative = false;
            DRMoved = false;
            DRMultiSelect = false;
            DRviewMoveTentative = false;
            ShiftLMBZoom = false;
            // Only a band that caught something leaves a multi-selection; a click-select leaves a
            // single item, which tbDR_MouseMove then moves alone.
            DRMultiAreSelected = bandSelected;
            // Clearing DRlastMouse makes the next move event wait for a new gesture.
            DRlastMouse = null;
            if (moved && localDR != null && localDR.autoArrange)
            {
                autoArrange();
            }
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Shows the current scale in the tbScale label.
        /// </summary>
        private void showScaleDR()
        {
            // The format "0.0#" shows one or two decimals: 1 shows as 1.0 and 200 / 140 as 1.43.
            tbScale.Text = scaleDR.ToString("0.0#");
        }
        /// <summary>
        /// Sets hiddenDR on the items below parentDS, recursing through CON, ISB and VER links that
        /// start at it. A child whose own branch is collapsed (hiddenChildrenDR) gets the flag but
        /// is not descended into, so its branch keeps the state it had. Constraints tied to
        /// parentDS by an ASO link ending at it get the same flag without recursion. Items are
        /// looked up by ID through findDR(Guid), so constraints are skipped while they are not
        /// shown.
        /// </summary>
        private void toggleVisibilityDownwards(DesignSolution parentDS, bool hidden)
        {
            DesignSolution ds;
            ParameterMap map;
            Guid parentDSID = parentDS.ID;
            ParameterMap[] localParameterMap = activeCluster.arrayDR[DR_Index].arrayDRconnections;
            int n = 0;
            // An empty connection list leaves everything as it is.
            if (0 < localParameterMap.Length)
            {
                do
                {
                    map = localParameterMap[n];
                    if (map.GetParentParameterID() == parentDSID)
                    {
                        DRConnectionType DRConnection = map.DRconnection;
                        if (DRConnection == DRConnectionType.CON || DRConnection == DRConnectionType.ISB || DRConnection == DRConnectionType.VER)
                        {
                            ds = findDR(map.GetTargetParameter());
                            if (ds != null)
                            {
                                ds.hiddenDR = hidden;
                                if (!ds.hiddenChildrenDR)
                                {
                                    toggleVisibilityDownwards(ds, hidden);
                                }
                            }
                        }
                    }
                    // ASO links run from the constraint to the DS, so here the source end is the
                    // one that gets the flag.
                    if (map.GetTargetParameter() == parentDSID && map.DRconnection == DRConnectionType.ASO)
                    {
                        ds = findDR(map.GetParentParameterID());
                        if (ds != null)
                        {
                            ds.hiddenDR = hidden;
                        }
                    }
                    n++;
                } while (n < localParameterMap.Length);
            }
        }    

        /// <summary>
        /// Finds an item of the current tree by ID, searching DS, then FR, then constraints, the
        /// last only while cbShowContraints is checked; the first match wins and Guid.Empty gives
        /// null. Unlike findDR(Point), it also finds hidden items, and it does not match a copy by
        /// its modelID.
        /// </summary>
        private DesignSolution findDR(Guid g)
        {
            if (g != Guid.Empty)
            {
                DesignRepresentation[] localDRs = activeCluster.arrayDR;
                     
                if (localDRs != null && localDRs.Length > 0)
                {
                    DesignRepresentation localDR = activeCluster.arrayDR[DR_Index];
                    DesignSolution[] localDRusesDS = localDR.arrayDRusesDS;
                    for (int i = 0; i < localDRusesDS.Length; i++)
                    {
                        DesignSolution ds = localDRusesDS[i];
                        if (ds.ID == g)
                        {
                            return ds;
                        }
                    }
                    DesignSolution[] localDRusesFR = activeCluster.arrayDR[DR_Index].arrayDRusesFR;
                    for (int j = 0; j < localDRusesFR.Length; j++)
                    {
                        DesignSolution fr = localDRusesFR[j];
                        if (fr.ID == g)
                        {
                            return fr;
                        }
                    }
                    if (cbShowContraints.Checked)
                    {
                        DesignSolution[] localDRusesC = activeCluster.arrayDR[DR_Index].arrayDRusesC;
                        for (int k = 0; k < localDRusesC.Length; k++)
                        {
                            DesignSolution c = localDRusesC[k];
                            if (c.ID == g)
                            {
                                return c;
                            }
                        }
                    }
                }
            }
            return null;
        }

        private bool selectChildren(DesignSolution ds)
        {
            ParameterMap map;
            ParameterMap[] localParameterMap = activeCluster.arrayDR[DR_Index].arrayDRconnections;
            int n = 0;
            if (0 < localParameterMap.Length)
            {
                do
                {
                    map = localParameterMap[n];
                    Guid parentParameterID = map.GetParentParameterID();
                    if (ds.ID == parentParameterID && map.DRconnection == DRConnectionType.INT)
                    {
                        Guid targetParameter = map.GetTargetParameter();
                    }
                    n++;
                } while (n < localParameterMap.Length);
            }
            return true;
        }

        /// <summary>
        /// Finds the connection with the given ID in the current tree. A VER or ASO link, the kinds
        /// that touch a constraint, counts as absent while constraints are not shown. Only the
        /// first map with the ID is looked at.
        /// </summary>
        private ParameterMap findPM(Guid g)
        {
            ParameterMap map;
            ParameterMap[] localParameterMap = activeCluster.arrayDR[DR_Index].arrayDRconnections;
            int n = 0;
            if (0 < localParameterMap.Length)
            {
                do
                {
                    map = localParameterMap[n];
                    if (map.ID == g)
                    {
                        DRConnectionType DRConnection = map.DRconnection;
                        if (DRConnection == DRConnectionType.VER || DRConnection == DRConnectionType.ASO)
                        {
                            if (!cbShowContraints.Checked)
                            {
                                return null;
                            }
                        }
                        return map;
                    }
                    n++;
                } while (n < localParameterMap.Length);
            }
            return null;
        }

        /// <summary>
        /// Makes a new FR from the name in the dialog and puts it in the cluster and in the current
        /// tree. A cancel adds nothing, but the FR tab and the canvas are still refreshed.
        /// </summary>
        private void bnFRnew_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                NameDialog nameDialog = new NameDialog("New FR");
                if (nameDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DesignRepresentation localDR = activeCluster.arrayDR[DR_Index];
                    // A null list is replaced by an empty one before the tree adds to it.
                    if (localDR.arrayDRusesFR == null)
                    {
                        localDR.arrayDRusesFR = new DesignSolution[0];
                    }
                    DesignSolution ds = new DesignSolution(nameDialog.OutData);
                    activeCluster.AddFR(ds);
                    activeCluster.arrayDR[DR_Index].AddDRusesFR(ds);
                    // Next(10, 150) gives 10 to 149, and subtracting the translation puts the FR
                    // that many model units from the view's top-left corner; the (int) cast drops
                    // the fraction of the translation.
                    ds.posX = randObj.Next(10, 150) - (int)translateDR_X;
                    ds.posY = randObj.Next(10, 150) - (int)translateDR_Y;
                }
                RefreshFRTab();
                bufferedPanel.Refresh();
            }
        }

        /// <summary>
        /// Links the current selection to connectTo, the item just clicked. The source is searched
        /// among the selected DS, then FR, then constraints, and a later find overrides an earlier
        /// one. It returns 1 when the source is connectTo itself, which the caller treats as a
        /// collapse toggle, 0 when the link is refused, and 2 when the link goes through, including
        /// when an equal map already exists. The selection is cleared on a return of 2 and when no
        /// source is left.
        /// </summary>
        private int MakeNewConnection(DesignSolution connectTo)
        {
            DesignRepresentation localDR = activeCluster.arrayDR[DR_Index];
            DRType dRtype = localDR.getDRType(connectTo);
            bool targetIsDS = false;
            DesignSolution[] localUseDS = localDR.arrayDRusesDS;
            int m = 0;
            int n = localUseDS.Length;
            if (0 < n)
            {
                do
                {
                    // targetIsDS ends true if connectTo is a DS in this tree; DS-to-DS links are
                    // INT or OPT, and otherwise the type comes from dRtype.
                    targetIsDS = (localUseDS[m] == connectTo ? true : targetIsDS);
                    m++;
                } while (m < n);
            }
            DesignSolution connectFrom = null;
            DRConnectionType cType = default(DRConnectionType);
            int dsCount = localUseDS.Length;
            int dsIndex = 0;
            // dRtype tells which list of the tree connectTo is in: top for a DS (or an item in
            // none of the lists), fr for an FR and c for a constraint. A DS links to an FR by CON
            // and to a constraint by VER.
            if (0 < dsCount)
            {
                do
                {
                    DesignSolution ds = localUseDS[dsIndex];
                    if (ds.DRselected)
                    {
                        connectFrom = ds;
                        // A selected DS clicked itself returns 1 at once, before the FR and
                        // constraint passes.
                        if (connectTo == ds)
                        {
                            return 1;
                        }
                        else if (targetIsDS)
                        {
                            // A target flagged isCO gets OPT without the checks that INT goes
                            // through.
                            if (connectTo.isCO)
                            {
                                cType = DRConnectionType.OPT;
                            }
                            else
                            {
                                Guid fromDSid = ds.ID;
                                Guid connectToid = connectTo.ID;
                                // A CE at either end clears the source. cType still becomes INT,
                                // and a selected FR or constraint further on can still set a
                                // source.
                                if (ds.isCE() || connectTo.isCE())
                                {
                                    connectFrom = null;
                                }
                                ParameterMap[] localParameterMap = localDR.arrayDRconnections;
                                int mapIndex = 0;
                                if (0 < localParameterMap.Length)
                                {
                                    do
                                    {
                                        ParameterMap map = localParameterMap[mapIndex];
                                        Guid parentParameterID = map.GetParentParameterID();
                                        // A DS with an outgoing CON link has FRs below it and is
                                        // not at the lowest level. INT needs both ends there, so
                                        // the link is refused and logged.
                                        if (fromDSid == parentParameterID || connectToid == parentParameterID)
                                        {
                                            if (map.DRconnection == DRConnectionType.CON)
                                            {
                                                connectFrom = null;
                                                model.Log("Both DS are not at lowest level. Not possible to connect with iw", LogLevel.ERROR);
                                            }
                                        }
                                        mapIndex++;
                                    } while (mapIndex < localParameterMap.Length);
                                }
                                cType = DRConnectionType.INT;
                            }
                        }
                        else if (dRtype == DRType.fr)
                        {
                            cType = DRConnectionType.CON;
                        }
                        else if (dRtype == DRType.c)
                        {
                            cType = DRConnectionType.VER;
                        }
                        else
                        {
                            // A target in none of the tree's lists is refused.
                            connectFrom = null;
                        }
                    }
                    dsIndex++;
                } while (dsIndex < dsCount);
            }
            // A selected FR overrides any DS chosen above. To a DS target it gives ISB, or UNI if
            // the target is already solved by an ISB; to any other target the link is refused.
            DesignSolution[] usedFR = localDR.arrayDRusesFR;
            DesignSolution fr;
            for (int frIndex = 0; frIndex < usedFR.Length; frIndex++)
            {
                fr = usedFR[frIndex];
                if (fr.DRselected)
                {
                    connectFrom = fr;
                    if (dRtype == DRType.top)
                    {
                        bool alreadySolved = false;
                        ParameterMap[] localParameterMap2 = localDR.arrayDRconnections;
                        int mapIndex = 0;
                        if (0 < localParameterMap2.Length)
                        {
                            ParameterMap map2;
                            Guid connectToID;
                            do
                            {
                                map2 = localParameterMap2[mapIndex];
                                connectToID = connectTo.ID;
                                // Only the first ISB found matters. Example: with DS A already the
                                // target of an ISB from one FR, linking a second FR to A gives
                                // UNI.
                                if (map2.GetTargetParameter() == connectToID && map2.DRconnection == DRConnectionType.ISB)
                                {
                                    alreadySolved = true;
                                    break;
                                }
                                mapIndex++;
                            } while (mapIndex < localParameterMap2.Length);
                        }
                        cType = alreadySolved ? DRConnectionType.UNI : DRConnectionType.ISB;
                    }
                    else if (fr != connectTo)
                    {
                        // Any target that is not a DS, other than the FR itself, clears the
                        // source. The FR clicked itself stays as source, so the check below
                        // returns 1.
                        connectFrom = null;
                    }
                }
            }
            // A selected constraint overrides both and becomes an ASO link to a DS target; to any
            // other target the link is refused.
            DesignSolution[] usedC = localDR.arrayDRusesC;
            int cIndex = 0;
            int cCount = usedC.Length;
            if (0 < cCount)
            {
                DesignSolution constraint;
                do
                {
                    constraint = usedC[cIndex];
                    if (constraint.DRselected)
                    {
                        connectFrom = constraint;
                        if (dRtype == DRType.top)
                        {
                            cType = DRConnectionType.ASO;
                        }
                        else if (constraint != connectTo)
                        {
                            // As with an FR, a selected constraint clicked itself stays as source,
                            // so the check below returns 1; any other target that is not a DS
                            // clears it.
                            connectFrom = null;
                        }
                    }
                    cIndex++;
                } while (cIndex < cCount);
            }
            if (connectTo == connectFrom)
            {
                return 1;
            }
            if (connectFrom == null)
            {
                deSelectDRs();
                return 0;
            }
            Guid mapFromID = connectFrom.ID;
            Guid mapToID = connectTo.ID;
            bool setExtIA = false;
            // A copied end is stored under the ID of the item it was copied from and makes the map
            // external.
            if (connectFrom.DRcopy)
            {
                mapFromID = connectFrom.modelID;
                setExtIA = true;
            }
            if (connectTo.DRcopy)
            {
                mapToID = connectTo.modelID;
                setExtIA = true;
            }
            ParameterMap newMap = new ParameterMap(mapFromID, "DR map");
            newMap.SetTargetParameter(mapToID);
            newMap.DRconnection = cType;
            newMap.externalIA = setExtIA;
            bool reverseCoupled = false;
            // An INT from A to B, where an INT from B to A already exists, marks the existing map
            // coupled and adds no new one, so the pair is kept as one map. The search uses the
            // items' own IDs.
            if (cType == DRConnectionType.INT)
            {
                Guid toID = connectTo.ID;
                Guid fromID = connectFrom.ID;
                ParameterMap[] localParameterMap3 = localDR.arrayDRconnections;
                int mapIndex = 0;
                if (0 < localParameterMap3.Length)
                {
                    Guid parentParameterID2;
                    Guid targetParameter;
                    do
                    {
                        ParameterMap pm = localParameterMap3[mapIndex];
                        parentParameterID2 = pm.parentParameterID;
                        targetParameter = pm.targetParameter;
                        if (parentParameterID2 == toID && targetParameter == fromID && pm.DRconnection == DRConnectionType.INT)
                        {
                            pm.coupledIW = true;
                            reverseCoupled = true;
                        }
                        mapIndex++;
                    } while (mapIndex < localParameterMap3.Length);
                }
            }
            // commonCE, the first CE shared by both ends, bounds the CE chains recorded below.
            DesignSolution commonCE = model.findFirstCommonCE(localDR, connectTo, connectFrom);
            // For a copied target, the CEs containing it are recorded outwards, nearest first, up
            // to but not including commonCE, and a copied CE is recorded by its modelID. Example:
            // a target in CE1, with CE1 in CE2 and CE2 in the common C0, gives the chain CE1, CE2.
            // The 100-step cap bounds the walk.
            if (connectTo.DRcopy)
            {
                DesignSolution toCE = localDR.getCEforDS(connectTo);
                if (toCE != null && toCE != commonCE)
                {
                    if (toCE.DRcopy)
                    {
                        newMap.targetParameterCEID = toCE.modelID;
                        newMap.addTargetParameterCEID(toCE.modelID);
                    }
                    else
                    {
                        newMap.targetParameterCEID = toCE.ID;
                        newMap.addTargetParameterCEID(toCE.ID);
                    }
                    int steps = 0;
                    do
                    {
                        toCE = localDR.getCEforDS(toCE);
                        if (toCE == null || (commonCE != null && toCE == commonCE))
                        {
                            break;
                        }
                        if (toCE.DRcopy)
                        {
                            newMap.addTargetParameterCEID(toCE.modelID);
                        }
                        else
                        {
                            newMap.addTargetParameterCEID(toCE.ID);
                        }
                        steps++;
                    } while (steps < 100);
                }
            }
            // The same chain is recorded for a copied source, into the parent CE fields.
            if (connectFrom.DRcopy)
            {
                DesignSolution fromCE = localDR.getCEforDS(connectFrom);
                if (fromCE != null && fromCE != commonCE)
                {
                    if (fromCE.DRcopy)
                    {
                        newMap.parentParameterCEID = fromCE.modelID;
                        newMap.addParentParameterCEID(fromCE.modelID);
                    }
                    else
                    {
                        newMap.parentParameterCEID = fromCE.ID;
                        newMap.addParentParameterCEID(fromCE.ID);
                    }
                    int steps = 0;
                    do
                    {
                        fromCE = localDR.getCEforDS(fromCE);
                        if (fromCE == null || (commonCE != null && fromCE == commonCE))
                        {
                            break;
                        }
                        if (fromCE.DRcopy)
                        {
                            newMap.addParentParameterCEID(fromCE.modelID);
                        }
                        else
                        {
                            newMap.addParentParameterCEID(fromCE.ID);
                        }
                        steps++;
                    } while (steps < 100);
                }
            }
            bool mapStored = false;
            // Between two copies only INT and UNI are stored; any other type returns 0 without
            // adding a map or clearing the selection.
            if (connectTo.DRcopy && connectFrom.DRcopy)
            {
                switch (cType)
                {
                    case DRConnectionType.INT:
                    case DRConnectionType.UNI:
                        {
                            Component commonCC = model.findFirstCommonCC(localDR, connectTo, connectFrom);
                            // With no common CC the map stays in this tree, resident in the active
                            // cluster.
                            if (commonCC == null)
                            {
                                localDR.AddDRParameterMap(newMap);
                                newMap.residentCC = activeCluster.GetID();
                                mapStored = true;
                            }
                            else
                            {
                                // Otherwise the map is stored in the first tree of the common CC,
                                // and a local copy goes into this tree. The local copy's ends are
                                // the copies' own IDs, and commonCE is appended to each of its
                                // non-empty CE chains. With no tree in that CC nothing is stored
                                // there, and the map falls through to the local add below.
                                DesignRepresentation[] drInCC = commonCC.arrayDR;
                                if (drInCC.Length > 0)
                                {
                                    drInCC[0].AddDRParameterMap(newMap);
                                    newMap.residentCC = commonCC.GetID();
                                    ParameterMap map = new ParameterMap(newMap, true);
                                    map.DRcopy = true;
                                    Guid[] ceChain = map.arrayParentParameterCEID;
                                    if (ceChain != null && ceChain.Length > 0)
                                    {
                                        map.addParentParameterCEID(commonCE.ID);
                                    }
                                    ceChain = map.arrayTargetParameterCEID;
                                    if (ceChain != null && ceChain.Length > 0)
                                    {
                                        map.addTargetParameterCEID(commonCE.ID);
                                    }
                                    map.parentParameterID = connectFrom.ID;
                                    map.targetParameter = connectTo.ID;
                                    localDR.AddDRParameterMap(map);
                                    DesignSolution[] localDRusesDS2 = localDR.arrayDRusesDS;
                                    int i = 0;
                                    if (0 < localDRusesDS2.Length)
                                    {
                                        do
                                        {
                                            DesignSolution u = localDRusesDS2[i];
                                            if (u.modelID == commonCE.modelID)
                                            {
                                                ParameterMap mapu = new ParameterMap(newMap, true);
                                                mapu.DRcopy = true;
                                                Guid[] mapuChain = mapu.arrayParentParameterCEID;
                                                if (mapuChain != null && mapuChain.Length > 0)
                                                {
                                                    mapu.addParentParameterCEID(u.ID);
                                                }
                                                mapuChain = mapu.arrayTargetParameterCEID;
                                                if (mapuChain != null && mapuChain.Length > 0)
                                                {
                                                    mapu.addTargetParameterCEID(u.ID);
                                                }
                                                mapu.parentParameterID = connectFrom.modelID;
                                                mapu.targetParameter = connectTo.modelID;
                                            }
                                            i++;
                                        } while (i < localDRusesDS2.Length);
                                    }
                                    mapStored = true;
                                }
                            }
                            break;
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            else
            {
                // A link with at most one copied end is resident in the active cluster.
                newMap.residentCC = activeCluster.GetID();
            }
            // A map is added only when it did not couple an existing reverse INT, no equal map
            // exists by PMexists, and it was not stored above.
            if (!reverseCoupled && !localDR.PMexists(newMap) && !mapStored)
            {
                localDR.AddDRParameterMap(newMap);
            }
            // After a CON or ISB link the tree is re-arranged when its autoArrange is on; other
            // types leave positions as they are.
            if (cType == DRConnectionType.CON || cType == DRConnectionType.ISB)
            {
                if (localDR.autoArrange)
                {
                    autoArrange();
                }
            }
            deSelectDRs();
            return 2;
        }

        /// <summary>
        /// Clears DRselected on every DS, FR, constraint and connection of the current tree. With
        /// no trees, or with DR_Index past the end, it does nothing.
        /// </summary>
        private void deSelectDRs()
        {
            DesignSolution[] localUseDS;
            DesignSolution[] localUseFR;
            DesignSolution[] localUseC;
            ParameterMap[] localParameterMap;
            DesignRepresentation[] localDRs = activeCluster.arrayDR;
            
            if (localDRs != null)
            {
                if (localDRs.Length > 0)
                {
                    if (DR_Index < localDRs.Length)
                    {
                        localUseDS = localDRs[DR_Index].arrayDRusesDS;
                        int dsIndex = 0;
                        if (0 < localUseDS.Length)
                        {
                            do
                            {
                                localUseDS[dsIndex].DRselected = false;
                                dsIndex++;
                            } while (dsIndex < localUseDS.Length);
                        }
                        localUseFR = activeCluster.arrayDR[DR_Index].arrayDRusesFR;
                        int frIndex = 0;
                        if (0 < localUseFR.Length)
                        {
                            do
                            {
                                localUseFR[frIndex].DRselected = false;
                                frIndex++;
                            } while (frIndex < localUseFR.Length);
                        }
                        localUseC = activeCluster.arrayDR[DR_Index].arrayDRusesC;
                        int cIndex = 0;
                        if (0 < localUseC.Length)
                        {
                            do
                            {
                                localUseC[cIndex].DRselected = false;
                                cIndex++;
                            } while (cIndex < localUseC.Length);
                        }
                        localParameterMap = activeCluster.arrayDR[DR_Index].arrayDRconnections;
                        int mapIndex = 0;
                        if (0 < localParameterMap.Length)
                        {
                            do
                            {
                                localParameterMap[mapIndex].DRselected = false;
                                mapIndex++;
                            } while (mapIndex < localParameterMap.Length);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new, empty tree named in the dialog to the cluster and rebuilds the tree list.
        /// Its top DS is added later, when lvDR_SelectedIndexChanged first shows it.
        /// </summary>
        private void bnNewDR_Click(object sender, System.EventArgs e)
        {
            NameDialog nameDialog = new NameDialog("New EF-M tree");
            if (nameDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DesignRepresentation dr = new DesignRepresentation(nameDialog.OutData);
                activeCluster.AddDR(dr);
                RefreshDRTab();
            }
            return;
        }        
        /// <summary>
        /// Loads the tree picked in lvDR into the view: its display options go into the check
        /// boxes, and its scale and translation into the form fields and the track bar. It also
        /// clears the tree's selection and adds a top DS when the first DS is not one. A tree whose
        /// top DS lies below 2000 in both coordinates is shifted by 10000 units.
        /// </summary>
        private void lvDR_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DesignSolution[] localDRusesDS1;
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                // DR_Index follows the first selected row, and the other methods index arrayDR by
                // it.
                DR_Index = lvDR.SelectedIndices[0];
                lbDRName.Text = activeCluster.arrayDR[DR_Index].Name;
                activeCluster.arrayDR[DR_Index].unSelectedAll();
                cbShowContraints.Checked = activeCluster.arrayDR[DR_Index].showConstraints;
                cbShowShadowsDR.Checked = activeCluster.arrayDR[DR_Index].showShadows;
                cbShowTRL.Checked = activeCluster.arrayDR[DR_Index].showTRL;
                cbAutoArrange.Checked = activeCluster.arrayDR[DR_Index].autoArrange;
                DesignSolution[] localDRusesDS = activeCluster.arrayDR[DR_Index].arrayDRusesDS;
                if (localDRusesDS.Length == 0 || !localDRusesDS[0].DRtop)
                {
                    // The new top DS takes its name from bnName.Text and sits 100 model units from
                    // the view's corner.
                    DesignSolution ds = new DesignSolution(bnName.Text);
                    ds.DRtop = true;
                    ds.posX = 100 - (int)activeCluster.arrayDR[DR_Index].translateX;
                    ds.posY = 100 - (int)activeCluster.arrayDR[DR_Index].translateY;
                    MessageBox.Show("Top DS is added for compability. Make sure top DS named as CC and representing CC, is connected to top node", "Top DS added",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    activeCluster.arrayDR[DR_Index].AddDRusesTopDS(ds);
                }
                localDRusesDS1 = activeCluster.arrayDR[DR_Index].arrayDRusesDS;
                if (localDRusesDS1.Length > 0)
                {
                    DesignSolution top = localDRusesDS1[0];
                    // When the top DS is below 2000 in both coordinates, every item moves by
                    // +10000 in x and y and the translation by -10000, so pos + translate and the
                    // screen stay the same. Example: a top at (100, 100) with translation (0, 0)
                    // becomes (10100, 10100) with translation (-10000, -10000).
                    if (top.posX < 2000 && top.posY < 2000)
                    {
                        int j;
                        int i;
                        j = 0;
                        if (0 < localDRusesDS1.Length)
                        {
                            do
                            {
                                DesignSolution ds = localDRusesDS1[j];
                                ds.posX += 10000;
                                ds.posY += 10000;
                                j++;
                            } while (j < localDRusesDS1.Length);
                        }
                        DesignSolution[] localDRusesFR = activeCluster.arrayDR[DR_Index].arrayDRusesFR;
                        i = 0;
                        if (0 < localDRusesFR.Length)
                        {
                            do
                            {
                                DesignSolution fr = localDRusesFR[i];
                                fr.posX += 10000;
                                fr.posY += 10000;
                                i++;
                            } while (i < localDRusesFR.Length);
                        }
                        DesignSolution[] localDRusesC = activeCluster.arrayDR[DR_Index].arrayDRusesC;
                        int x = 0;
                        if (0 < localDRusesC.Length)
                        {
                            do
                            {
                                DesignSolution c = localDRusesC[x];
                                c.posX += 10000;
                                c.posY += 10000;
                                x++;
                            } while (x < localDRusesC.Length);
                        }
                        activeCluster.arrayDR[DR_Index].translateX -= 10000f;
                        activeCluster.arrayDR[DR_Index].translateY -= 10000f;
                    }
                }
                scaleDR = activeCluster.arrayDR[DR_Index].Scale;
                // The track bar is set from the scale by the same 200 / x rule, clamped. Example:
                // scale 1.43 gives (int)139.86 = 139.
                trackDR.Value = Math.Min(Math.Max((int)(200.0 / scaleDR), trackDR.Minimum), trackDR.Maximum);
                translateDR_X = activeCluster.arrayDR[DR_Index].translateX;
                translateDR_Y = activeCluster.arrayDR[DR_Index].translateY;
            }
            else if (!this.isInstanceiated)
            {
                // With no row picked, the view fields are reset only while isInstanceiated is
                // false.
                scaleDR = 1f;
                translateDR_X = 0f;
                translateDR_Y = 0f;
                cbShowContraints.Checked = true;
                cbShowShadowsDR.Checked = true;
            }
            showScaleDR();
            bufferedPanel.Refresh();
            return;
        }        

        /// <summary>
        /// Deletes the tree at DR_Index from the cluster and rebuilds the list; DR_Index itself is
        /// not changed here.
        /// </summary>
        private void bnDeleteDR_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                activeCluster.DeleteDR(DR_Index);
                lbDRName.Text = "";
                RefreshDRTab();
                bufferedPanel.Refresh();
            }
            return;
        }        

        /// <summary>
        /// Renames the current tree. The dialog starts with the current name, and a cancel leaves
        /// the name as it was.
        /// </summary>
        private void bnEditDRName_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                NameDialog nameDialog = new NameDialog("Edit DR name");
                nameDialog.tbName.Text = activeCluster.arrayDR[DR_Index].Name;
                if (nameDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    activeCluster.arrayDR[DR_Index].Name = nameDialog.OutData;
                    RefreshDRTab();
                }
            }
            return;
        }

        /// <summary>
        /// Adds a DS chosen from those the dialog offers for the active cluster to the selected
        /// tree, 100 model units from the view's corner. A cancel or no choice (index -1) adds
        /// nothing, and the canvas is refreshed either way.
        /// </summary>
        private void bnAddCE_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int selectedDRindex = lvDR.SelectedIndices[0];

                NameDialog nameDialog = new NameDialog("Get CE", this.activeCluster);    // send cc to find already found CEs
                if (nameDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && nameDialog.cbDS.SelectedIndex != -1)
                {
                    DesignSolution ds =  nameDialog.arraySelectableDS[nameDialog.cbDS.SelectedIndex];
                    activeCluster.arrayDR[selectedDRindex].AddDRusesDS(ds);
                    
                    ds.posX = 100 - (int)translateDR_X;
                    ds.posY = 100 - (int)translateDR_Y;
                }
            }
            bufferedPanel.Refresh();
            return;
        }

        private void bnZoomIn_Click(object sender, System.EventArgs e)
        {
            // The zoom buttons step by 0.05 within the track bar's range, 200 / 4000 = 0.05 to
            // 200 / 50 = 4, and only while a tree is selected; the track bar follows the scale.
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                // Example: 1.00 becomes 1.05. Neither zoom button changes the translation, so the
                // view zooms about its top-left corner.
                activeCluster.arrayDR[DR_Index].Scale = Math.Min(activeCluster.arrayDR[DR_Index].Scale + 0.05f, 200f / trackDR.Minimum);
                this.scaleDR = activeCluster.arrayDR[DR_Index].Scale;
                trackDR.Value = Math.Min(Math.Max((int)(200.0 / scaleDR), trackDR.Minimum), trackDR.Maximum);
                showScaleDR();
                this.bufferedPanel.Refresh();
            }
            return;
        }

        private void bnZoomOut_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                // Zoom out stops at 200 / trackDR.Maximum. Example: 1.00 becomes 0.95.
                activeCluster.arrayDR[DR_Index].Scale = Math.Max(activeCluster.arrayDR[DR_Index].Scale - 0.05f, 200f / trackDR.Maximum);
                this.scaleDR = activeCluster.arrayDR[DR_Index].Scale;
                trackDR.Value = Math.Min(Math.Max((int)(200.0 / scaleDR), trackDR.Minimum), trackDR.Maximum);
                showScaleDR();
                this.bufferedPanel.Refresh();
            }
        }

        private void bnResetScale_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                activeCluster.arrayDR[DR_Index].Scale = 1f;
                // Reset puts the top DS 100 units from the view's corner, as a new tree starts:
                // -20000 for a top at 20100, -10000 for an old tree moved by 10000 on selection.
                DesignSolution top = activeCluster.arrayDR[DR_Index].arrayDRusesDS[0];
                // The tree's stored translation and the form's live one are set alike, so the
                // reset view comes back when the tree is selected again.
                activeCluster.arrayDR[DR_Index].translateX = 100 - top.posX;
                translateDR_X = 100 - top.posX;
                activeCluster.arrayDR[DR_Index].translateY = 100 - top.posY;
                translateDR_Y = 100 - top.posY;
                scaleDR = activeCluster.arrayDR[DR_Index].Scale;
                trackDR.Value = Math.Min(Math.Max((int)(200.0 / scaleDR), trackDR.Minimum), trackDR.Maximum);
                showScaleDR();
                bufferedPanel.Refresh();
            }
        }

        private void bnDeleteDRitem_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                this.deleteSelected();
                bufferedPanel.Refresh();
            }
            return;
        }        

        /// <summary>
        /// Removes from the current tree every selected DS, FR, constraint and connection, marks
        /// the formulas out of date through DRformulasValid, and re-arranges when auto-arrange is
        /// on. In each loop the index moves on only when nothing was deleted, since a delete shifts
        /// the later entries down. Example: with b and c selected in a, b, c, d, index 1 deletes b,
        /// then c, then moves past d.
        /// </summary>
        private void deleteSelected()
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                ParameterMap map;
                int i;
                int j;
                int x;
                for (x = 0; x < activeCluster.arrayDR[DR_Index].arrayDRusesDS.Length; )
                {
                    DesignRepresentation dr = activeCluster.arrayDR[DR_Index];
                    if (dr.arrayDRusesDS[x].DRselected)
                    {
                        dr.DeleteUsedDS(x);
                        continue;
                    }
                    x++;
                }
                for (j = 0; j < activeCluster.arrayDR[DR_Index].arrayDRusesFR.Length; )
                {
                    DesignRepresentation dr = activeCluster.arrayDR[DR_Index];
                    if (dr.arrayDRusesFR[j].DRselected)
                    {
                        dr.DeleteUsedFR(j);
                        continue;
                    }
                    j++;
                }
                for (i = 0; i < activeCluster.arrayDR[DR_Index].arrayDRusesC.Length; )
                {
                    DesignRepresentation dr = activeCluster.arrayDR[DR_Index];
                    if (dr.arrayDRusesC[i].DRselected)
                    {
                        dr.DeleteUsedC(i);
                        continue;
                    }
                    i++;
                }
                for (int z = 0; z < activeCluster.arrayDR[DR_Index].arrayDRconnections.Length; )
                {
                    map = activeCluster.arrayDR[DR_Index].arrayDRconnections[z];
                    if (map.DRselected)
                    {
                        // A copied INT link is also removed, by modelID, from every tree of the CC
                        // it resides in, where MakeNewConnection may have stored the shared map.
                        if (map.DRconnection == DRConnectionType.INT && map.DRcopy)
                        {
                            Component ccForPM = model.getCCfromID(map.residentCC);
                            if (ccForPM != null)
                            {
                                DesignRepresentation[] residentDRs = ccForPM.arrayDR;
                                int n = 0;
                                if (0 < residentDRs.Length)
                                {
                                    do
                                    {
                                        residentDRs[n].DeleteUsedPMfrommodelID(map);
                                        n++;
                                    } while (n < residentDRs.Length);
                                }
                            }
                        }
                        activeCluster.arrayDR[DR_Index].DeleteUsedPM(map);
                        continue;
                    }
                    z++;
                }
                DRformulasValid = false;
                if (activeCluster.arrayDR[DR_Index].autoArrange)
                {
                    autoArrange();
                }
            }
        }
        
        /// <summary>
        /// Copies each selected DS and FR of the current tree, placing each copy 100 model units
        /// right of and below its original; constraints are not copied. The copies go into both the
        /// cluster and the tree.
        /// </summary>
        private void copySelected()
        {
            DesignRepresentation[] localDRs = activeCluster.arrayDR;
            if (localDRs != null)
            {
                if (localDRs.Length > 0)
                {
                    if (DR_Index < localDRs.Length)
                    {
                        bool copy = false;
                        DesignSolution[] localUseDS = localDRs[DR_Index].arrayDRusesDS;
                        int j = 0;
                        if (0 < localUseDS.Length)
                        {
                            do
                            {
                                DesignSolution ds2 = localUseDS[j];
                                if (ds2.DRselected == true)
                                {
                                    // A copy is registered on the cluster with AddDS (an FR copy
                                    // below with AddFR), and the original is deselected so only
                                    // the copy moves.
                                    DesignSolution ds = new DesignSolution(ds2, true);           // true makes a copy
                                    ds.posX = ds.posX + 100;
                                    ds.posY = ds.posY + 100;
                                    activeCluster.AddDS(ds);
                                    activeCluster.arrayDR[DR_Index].AddDRusesDS(ds);
                                    ds2.DRselected = false;
                                    copy = true;
                                }
                                j++;
                            } while (j < localUseDS.Length);
                        }
                        DesignSolution[] localUseFR = activeCluster.arrayDR[DR_Index].arrayDRusesFR;
                        int i = 0;
                        if (0 < localUseFR.Length)
                        {
                            do
                            {
                                DesignSolution ds2 = localUseFR[i];
                                if (ds2.DRselected == true)
                                {
                                    DesignSolution ds = new DesignSolution(ds2, true);           // true makes a copy
                                    ds.posX = ds.posX + 100;
                                    ds.posY = ds.posY + 100;
                                    activeCluster.AddFR(ds);
                                    activeCluster.arrayDR[DR_Index].AddDRusesFR(ds);
                                    ds2.DRselected = false;
                                    copy = true;
                                }
                                i++;
                            } while (i < localUseFR.Length);
                        }
                        // DRMultiAreSelected makes a drag that starts on a selected item move the
                        // whole selection, and DRcopy stays set until the next press in
                        // tbDR_MouseDown clears it.
                        if (copy)
                        {
                            this.DRMultiAreSelected = true;
                            this.DRcopy = true;
                        }
                        RefreshDSTab();
                        RefreshFRTab();
                    }
                }
            }
        }        

        /// <summary>
        /// Makes a new constraint from the name in the dialog, adds it to the cluster and the
        /// current tree, and places it 100 model units from the view's corner. A cancel still
        /// refreshes the tab and the canvas.
        /// </summary>
        private void bnNewConstraint_Click(object sender, System.EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                DesignSolution ds;
                NameDialog nameDialog = new NameDialog("New Constraint");
                if (nameDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DesignRepresentation dr = activeCluster.arrayDR[DR_Index];
                    if (dr.arrayDRusesC == null)
                    {
                        dr.arrayDRusesC = new DesignSolution[0];
                    }
                    ds = new DesignSolution(nameDialog.OutData);
                    activeCluster.AddC(ds);
                    activeCluster.arrayDR[DR_Index].AddDRusesC(ds);
                    ds.posX = 100 - (int)translateDR_X;
                    ds.posY = 100 - (int)translateDR_Y;
                }
                RefreshCTab();
                bufferedPanel.Refresh();
            }
            return;
        }

        /// <summary>
        /// Opens a non-modal DSMatrix window of type DStoFR for the current tree, titled "Axiomatic
        /// matrix"; Show returns at once.
        /// </summary>
        private void bnDSMdsTofr_Click(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int selectedDRIndex = DR_Index;
                // A DR_Index of -1 opens nothing.
                if (selectedDRIndex != -1)
                {
                   DSMatrix m = new DSMatrix(activeCluster.arrayDR[selectedDRIndex], DSMType.DStoFR, model);
                    m.Text = "Axiomatic matrix";
                    m.Show();
                }
            }
        }

        /// <summary>
        /// Opens a non-modal DSMatrix window of type DStoDS for the current tree.
        /// </summary>
        private void bnDSMdsTods_Click_1(object sender, EventArgs e)
        {
            if (lvDR.SelectedItems != null && lvDR.SelectedItems.Count > 0)
            {
                int selectedDRIndex = DR_Index;
                if (selectedDRIndex != -1)
                {
                    DSMatrix m = new DSMatrix(activeCluster.arrayDR[selectedDRIndex], DSMType.DStoDS, model);
                    m.Show();
                }
            }
        }

        /// <summary>
        /// Stores the chosen TRL index on the DS selected in lvDS. The row index is used as the
        /// index into arrayDS, so the list and the array must be in the same order.
        /// </summary>
        private void cbTRL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int selectedDSindex = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[selectedDSindex].TRL = cbTRL.SelectedIndex;
            }
        }

        /// <summary>
        /// The Excecutable flag uses the same row-to-array rule as the TRL.
        /// </summary>
        private void cbExecutable_CheckedChanged(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems != null && lvDS.SelectedItems.Count > 0)
            {
                int selectedDSindex = lvDS.SelectedIndices[0];
                activeCluster.arrayDS[selectedDSindex].Excecutable = cbExecutable.Checked;
            }
        }
        /// <summary>
        /// Keeps bufferedPanel the same size as tbDR and redraws it.
        /// </summary>
        private void tbDR_Resize(object sender, EventArgs e)
        {
            System.Drawing.Size bpSize = new Size();
            bpSize.Width = this.tbDR.Width;
            bpSize.Height = this.tbDR.Height;
            bufferedPanel.Size = bpSize;
            bufferedPanel.Refresh();
        }

        /// <summary>
        /// Sets the scale as 200 / value: 200 gives 1, 100 gives 2 and 400 gives 0.5. The
        /// translation is untouched, so the view zooms about its top-left corner, and the scale is
        /// stored on the tree when DR_Index is in range.
        /// </summary>
        private void trackDR_Scroll(object sender, System.EventArgs e)
        {
            float scale = Convert.ToSingle(200.0 / (float)this.trackDR.Value);
            this.scaleDR = scale;
            DesignRepresentation[] localDRs = activeCluster.arrayDR;
            if (localDRs != null)
            {
                if (this.DR_Index < localDRs.Length)
                {
                    localDRs[this.DR_Index].Scale = scale;
                }
            }
            showScaleDR();
            this.bufferedPanel.Refresh();
            return;
        }

        /// <summary>
        /// Print raises the PrintPage event of printDocumentDR for each page.
        /// </summary>
        private void bnPrintDR_Click(object sender, EventArgs e)
        {
            printDocumentDR.Print();    // send print to printdocument
        }

        private void printDocumentDR_PrintPage(object sender, PrintPageEventArgs e)
        {
            // only for test
            using (FontFamily family = new FontFamily("Arial"))
            using (Font myFont1 = new Font(family, 10, FontStyle.Bold))
            using (SolidBrush br = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString("TEST - Not implemented yet", myFont1, br, 10, 10);
            }
        }
    }
}
