/*
 * Renders a component diagram and the relation lines between design spaces using GDI+. The
 * constructor builds the pens, including the hook-capped arrow pens, and two translucent overlay
 * bitmaps. Draw gets the components to show from the model, paints each as a box scaled by its
 * instance level, and hands them to DrawAllConnections. DrawAllConnections resolves linked ids to
 * array indexes and calls DrawConnection for the stubs and curves. DrawDRConnection draws one
 * design-space relation, chooses its pen from the map's flags, and records each label it draws as
 * an Element through Add. Add only appends, so ClearAllElements must run before a fresh pass or
 * the labels from earlier passes stay in the list.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

/// <summary>
/// Holds the drawing resources and the recorded label Elements for one canvas. The scale factor,
/// brushes, fonts and box sizes are static, so every Sketch instance shares them.
/// </summary>
public class Sketch
    {
//***********************************
//********   ATTRIBUTES
//***********************************

	    private Element[] elements;
	    
        private Bitmap imageCC;
	    private Bitmap imageDS;
        private Bitmap imageDSfade;
        /// <summary>
        /// The constructor fills these two bitmaps. The DrawShadows methods paint them under each
        /// visible design space: the shadow normally, the selection tint when the space is
        /// selected.
        /// </summary>
        private Bitmap imageShadowDR;
	    private Bitmap imageSelectDR;
	    private Bitmap imageFR;
	    private Bitmap imageCE;
	    private Bitmap imageC;
	    private Bitmap imageCO;
        private Bitmap imageIF;
        private Bitmap imageIFfade;
        private Bitmap imageiw;


        /// <summary>
        /// Background for the next relation label. DrawDRConnection overwrites it on every labelled
        /// call, so it keeps the brush of the last label drawn.
        /// </summary>
        private SolidBrush textBGBrush;
        /// <summary>
        /// Both caps are built from the same open V path. The arrow pens use them as end caps, so a
        /// short stub drawn with one of those pens ends in a hook.
        /// </summary>
        private System.Drawing.Drawing2D.CustomLineCap HookCap;
        private System.Drawing.Drawing2D.CustomLineCap smallHookCap;
        private Pen blackPen;
        private Pen IFPen;
        private Pen whitePen;
        private Pen selectPen;
        private Pen smallblackPen;
        private Pen arrowPen;
        private Pen arrowPenIW;
        private Pen arrowPenGrey;
        private Pen smallarrowPen;
        private Pen bezPen;
        private Pen bezPenGrey;

        /// <summary>
        /// Source of the components to show and of the scale rate. It is set in the constructor and
        /// swapped by UpdateModel.
        /// </summary>
        private Model model;

        private static Metafile MimageCC = null;
        private static Metafile MimageDS = null;
        private static Metafile MimageDSfade = null;
        private static Metafile MshadowDR = null;
        private static Metafile MselectDR = null;
        private static Metafile MimageFR = null;
        private static Metafile MimageCE = null;
        private static Metafile MimageC = null;
        private static Metafile MimageCO = null;

        /// <summary>
        /// These static brushes and pens are shared by all instances and never disposed here. A
        /// change to one, such as the dash style set on extSuperPen, shows up in every later
        /// drawing.
        /// </summary>
        private static SolidBrush brushDS = new SolidBrush(Color.Beige);
        private static SolidBrush brushFR = new SolidBrush(Color.AliceBlue);
        private static SolidBrush BrushConnSelected = new SolidBrush(Color.Firebrick);
        private static SolidBrush BrushConnFormula = new SolidBrush(Color.LightGray);
        private static SolidBrush BrushConn = new SolidBrush(Color.White);
        private static SolidBrush BrushCCNameBG = new SolidBrush(Color.White);
        private static SolidBrush bluebrush = new SolidBrush(Color.Black);
        private static SolidBrush brushSelected = new SolidBrush(Color.LightBlue);
        private static Pen superImposed = new Pen(Color.Gray, 1.2f);
        private static Pen externPen = new Pen(Color.RoyalBlue, 1.2f);
        /// <summary>
        /// DrawDRConnection sets round caps and a dash-dot style on this pen each time it draws a
        /// coupled relation. Because the pen is static, those settings stay for later superimposed
        /// external curves of every relation type. Before the first coupled draw the pen draws
        /// solid lines.
        /// </summary>
        private static Pen extSuperPen = new Pen(Color.RoyalBlue, 1.2f);

        /// <summary>
        /// Serves both as the width of the arrow pens and as the stub length in pixels. Where it is
        /// cast to int it becomes 2, so most stubs are 2 px long.
        /// </summary>
        private static float ArrowWidth = 2.5f;
        private static float smallArrowWidth = 1.7f;
        
	    /// <summary>
	    /// Per-level shrink factor. A component is drawn at scaleRate raised to its InstanceLevel:
	    /// level 0 gives 1, level 2 gives 0.64, so a 140 px wide box becomes 89 px after int
	    /// truncation. UpdateScaleRate overwrites it for all instances.
	    /// </summary>
	    private static float scaleRate = 0.8f;
        private static SolidBrush brush = new SolidBrush(Color.Black);
        private static FontFamily family = new FontFamily("Arial");
        private static Font font = new Font(family, 9f, FontStyle.Bold);
        private static Font fontmedium = new Font(family, 9f, FontStyle.Bold);
        private static Font fontsmall = new Font(family, 8f, FontStyle.Bold);
        /// <summary>
        /// Size in pixels of a design space. It is used both as the size of the overlay bitmaps and
        /// as the base for every relation-curve coordinate.
        /// </summary>
        public static int DSwidth = 150;
        public static int DSheight = 150;
        /// <summary>
        /// Size of a component box at instance level 0. DrawConnection multiplies it by the level
        /// scale to place stubs and curve points.
        /// </summary>
        public static int CCwidth = 140;
        public static int CCheight = 105;


        /// <summary>
        /// DrawConnection tests only for InstanceToArrow and InstanceToFrame. Any other value, such
        /// as the ComponentToSource and ComponentToInstance pair used for source links, falls
        /// through to the source-link branches.
        /// </summary>
        private enum ConnectionType { ComponentToInstance, InstanceToFrame, InstanceToArrow, ComponentToSource};

//***********************************
//********   METHODS
//***********************************       
            
        /// <summary>
        /// Creates the pens, caps and images the drawing code reads. The shadow and selection
        /// images are plain filled boxes.
        /// </summary>
        public Sketch(Model m)
        {
            this.model = m;
            // Starts as an empty array rather than null, so Add can resize it on the first call.
            elements = new Element[0];
            textBGBrush = BrushConn;
            GraphicsPath hook = new GraphicsPath();
            // The hook is a V with its tip at the origin, opening backwards along the line. As a
            // custom end cap it is attached where the line ends.
            hook.AddLines(new Point[] { new Point(-3, -4), new Point(0, 0), new Point(3, -4) });
            // A null fill path means the cap is stroked only, giving an open hook rather than a
            // filled arrowhead.
            HookCap = new CustomLineCap(null, hook);
            smallHookCap = new CustomLineCap(null, hook);
            blackPen = new Pen(Color.Black, 1.5f);
            IFPen = new Pen(Color.RoyalBlue, 1.5f);
            whitePen = new Pen(Color.White, 1.5f);
            selectPen = new Pen(Color.Firebrick, 2f);
            smallblackPen = new Pen(Color.Black, 1f);
            arrowPen = new Pen(Color.Black, ArrowWidth);
            arrowPen.CustomEndCap = HookCap;
            arrowPenIW = new Pen(Color.DarkGreen, ArrowWidth);
            arrowPenIW.CustomEndCap = HookCap;
            arrowPenGrey = new Pen(Color.Gray, ArrowWidth);
            arrowPenGrey.CustomEndCap = HookCap;
            smallarrowPen = new Pen(Color.Black, smallArrowWidth);
            smallarrowPen.CustomEndCap = smallHookCap;
            bezPen = new Pen(Color.Black, 1.2f);
            bezPenGrey = new Pen(Color.Gray, 1.2f);
            // An alpha of 60 out of 255 makes the shadow about a quarter opaque, so the design
            // space drawn over or under it stays visible.
            imageShadowDR = PlainImage(Color.FromArgb(60, Color.Gray));
            // The selection tint uses alpha 90, slightly stronger than the shadow, so a selected
            // space stands out.
            imageSelectDR = PlainImage(Color.FromArgb(90, Color.LightBlue));
        }

        /// <summary>
        /// Returns a new DSwidth by DSheight bitmap, 150 by 150, filled with one colour. The
        /// Graphics and the brush are disposed by the using blocks, but the bitmap itself passes to
        /// the caller.
        /// </summary>
        private static Bitmap PlainImage(Color color)
        {
            Bitmap image = new Bitmap(DSwidth, DSheight);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush fill = new SolidBrush(color))
                g.FillRectangle(fill, 0, 0, DSwidth, DSheight);
            return image;
        }

        /// <summary>
        /// Add an element to the list of drawn elements
        /// </summary>
        public void Add(Element element)
        {
            // Grows the array by one slot per call, copying all existing entries, then stores the
            // element last. Duplicates and null are stored as given, and the order of calls is
            // kept.
            Array.Resize<Element>(ref elements, elements.Length + 1);
            elements[elements.Length - 1] = element;
        }
        
        /// <summary>
        /// Zooming due to levels of object hierarchies
        /// </summary>
        public void UpdateScaleRate()
        {
            // Reads the model's rate at call time into the static field. Every Sketch then draws
            // at this rate, and a later UpdateModel does not refresh it until this runs again.
            scaleRate = model.scaleRate;
        }

        /// <summary>
        /// clear sketch before drawing new one
        /// </summary>
        public void ClearAllElements()
        {
            // Resizing to zero drops every recorded label Element. DrawDRConnection appends a
            // fresh one for each labelled relation it draws.
            Array.Resize<Element>(ref elements, 0);

            
        }

        //The components the canvas shows: the instances once they are created, else the components
        public Component[] ShownCCs()
        {
            // The instance list is used only when it is non-null and has at least one entry;
            // otherwise the model's Components are returned.
            return (model.showCCs != null && model.showCCs.Length > 0) ? model.showCCs : model.Components;
        }

        /// <summary>
        /// Draws the shown components (the instances once they are created, else the components)
        /// as named boxes, scaled by scaleRate^InstanceLevel as DrawConnection does, then their
        /// connections.
        /// </summary>
        public void Draw(Graphics g)
        {
            Component[] arrayCCs = ShownCCs();
            foreach (Component cc in arrayCCs)
            {
                // For example, with scaleRate 0.8 and InstanceLevel 1 the scale is 0.8, so the box
                // is 112 by 84 after truncation to int.
                float scale = (float)Math.Pow(scaleRate, cc.InstanceLevel);
                Rectangle box = new Rectangle(cc.getX(), cc.getY(), (int)(CCwidth * scale), (int)(CCheight * scale));
                g.FillRectangle(brushDS, box);
                g.DrawRectangle(blackPen, box);
                // Drawing into the box rectangle wraps the name inside the box instead of letting
                // it run past the edge.
                g.DrawString(cc.GetName(), font, brush, box);
            }
            // The boxes are painted before the connections so the lines lie on top of them. With
            // ArrowFilter.All only the source links are drawn, because DrawAllConnections draws
            // instance links only for DontShow or OnlyOut.
            DrawAllConnections(g, arrayCCs, CCType.All, ArrowFilter.All);
        }


/*********************************************************** Drawing DS  *******************************************/

        /// <summary>
        /// Draw all DS in a CCDS[]; most importantly the shadows of the DSs
        /// </summary>
        public void DrawShadowsDS(Graphics g, DesignSpace[] arrayDS)
        {
            // Hidden design spaces get no overlay. The others get one 150 by 150 bitmap each, in
            // array order, so a later overlay covers an earlier one where they overlap.
            DesignSpace ds;
            for (int j = 0; j < arrayDS.Length; j++)
            {
                ds = arrayDS[j];
                if (ds.hiddenDR == false)
                {
                    if (ds.DRselected) //if DR is selected, draw highlighted DR
                    {
                        // The overlay is shifted 3 px down from the space's position.
                        // DrawShadowsFR and DrawShadowsC use the same offset and the same images.
                        g.DrawImage(imageSelectDR, ds.posX, ds.posY + 3);
                    }
                    else
                    {
                        g.DrawImage(imageShadowDR, ds.posX, ds.posY + 3);
                    }

                }
            }
        }
        


/***********************************************************   Drawing FR *******************************************/


        /// <summary>
        /// Drawshadows of FRs in a DS[] array 
        /// </summary>
        public void DrawShadowsFR(Graphics g, DesignSpace[] arrayDS)
        {
            // Its body is the same as DrawShadowsDS: skip hidden spaces, tint selected ones, shade
            // the rest.
            DesignSpace ds;
            for (int j = 0; j < arrayDS.Length; j++)
            {
                ds = arrayDS[j];
                if (ds.hiddenDR == false)
                {
                    if (ds.DRselected) 
                    {
                        g.DrawImage(imageSelectDR, ds.posX, ds.posY + 3);
                    }
                    else
                    {
                        g.DrawImage(imageShadowDR, ds.posX, ds.posY + 3);
                    }

                }
            }
        }

/***********************************************************   Drawing C *******************************************/

        

        /// <summary>
        /// Drawshadows of Cs in a DS[] array 
        /// </summary>
        public void DrawShadowsC(Graphics g, DesignSpace[] arrayDS)
        {
            // Its body is also the same as DrawShadowsDS, with the same 3 px downward offset.
            DesignSpace ds;
            for (int j = 0; j < arrayDS.Length; j++)
            {
                ds = arrayDS[j];
                if (ds.hiddenDR == false)
                {
                    if (ds.DRselected) //if DR is selected, draw highlighted DR
                    {
                        g.DrawImage(imageSelectDR, ds.posX, ds.posY + 3);
                    }
                    else
                    {
                        g.DrawImage(imageShadowDR, ds.posX, ds.posY + 3);
                    }

                }
            }
        }

/***********************************************************   Drawing Text in CC *******************************************/

        public void DrawInfoText(Graphics g, String info, float x, float y)
        {

            // Uses the shared bold 9 pt Arial font and black brush, with x and y as the top-left
            // corner of the text.
            g.DrawString(info, font, brush, x,y);


        }

        public void DrawLine(Graphics g, Point[] p)
        {

            // Joins the points in order with the 1.5 px black pen, without closing the shape.
            g.DrawLines(blackPen, p);

        }

        //**********************************************
        //Method DrawConection - Full parameterisation
        //**********************************************
        private void DrawConnection(Graphics g, Component[] arrayCCs, int fromIndex, ConnectionType fromType, int toIndex, ConnectionType toType, int linkIndex){
            // Works out stub and curve positions from each component's top-left corner and its
            // scale, scaleRate to the power of InstanceLevel. It first draws an entry stub on the
            // toIndex component, then an optional exit stub on fromIndex, then one Bezier curve.
            // The negative factors are subtracted from Y, so they move the point down. For
            // example, at level 0 a 0.5 factor gives adjust = (int)(-52.5) = -52, and the stub
            // runs from x-2 to x at y+52.
            Point[] points;
            int adjust;

            if (fromType == ConnectionType.InstanceToArrow)
            {
                // When fromIndex equals toIndex, the stub sits at 0.3 of the component height
                // instead of 0.5, so it meets the curve that loops back into the same component.
                if (fromIndex == toIndex)
                {
                    points = new Point[2];
                    // For a self loop at level 0, adjust is (int)(105 * -0.3) = -31, so the stub
                    // sits at y+31 on the left edge.
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.3f));
                    points[0] = new Point(arrayCCs[toIndex].getX() - (int)ArrowWidth, arrayCCs[toIndex].getY() - adjust);
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.3f));
                    points[1] = new Point(arrayCCs[toIndex].getX(), arrayCCs[toIndex].getY() - adjust);
                    g.DrawLines(arrowPen, points);
                }
                else
                {
                    points = new Point[2];
                    //Make an Arrow Entry Point to the IF==IA
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.5f));
                    points[0] = new Point(arrayCCs[toIndex].getX() - (int)ArrowWidth, arrayCCs[toIndex].getY() - adjust);
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.5f));
                    points[1] = new Point(arrayCCs[toIndex].getX(), arrayCCs[toIndex].getY() - adjust);
                    g.DrawLines(arrowPen, points);
                }
            }
            else if (toType == ConnectionType.InstanceToFrame)
            {
                if (fromIndex == toIndex)
                {
                    points = new Point[2];
                    //Make an Arrow Entry Point to the IF==IA
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.3f));
                    points[0] = new Point(arrayCCs[toIndex].getX() - (int)ArrowWidth, arrayCCs[toIndex].getY() - adjust);
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.3f));
                    points[1] = new Point(arrayCCs[toIndex].getX(), arrayCCs[toIndex].getY() - adjust);
                    g.DrawLines(arrowPen, points);
                }
                else
                {
                    points = new Point[2];
                    //Make an Arrow Entry Point to the IF Point
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.5f));
                    points[0] = new Point(arrayCCs[toIndex].getX() - (int)ArrowWidth, arrayCCs[toIndex].getY() - adjust);
                    adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * -0.5f));
                    points[1] = new Point(arrayCCs[toIndex].getX(), arrayCCs[toIndex].getY() - adjust);
                    g.DrawLines(arrowPen, points);
                }
            }
            else
            {
                // Source-link entry: a 2 px downward stub on the top edge at three quarters of the
                // scaled width. At level 0, adjust is (int)(140 * -0.75) = -105, so the stub sits
                // at x+105, from y-2 to y.
                points = new Point[2];
                //Make an Arrow Entry Point to the CI
                adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCwidth * -0.75f));
                points[0] = new Point(arrayCCs[toIndex].getX() - adjust, arrayCCs[toIndex].getY() - (int)ArrowWidth);
                adjust = (int) (Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCwidth * -0.75f));
                points[1] = new Point(arrayCCs[toIndex].getX() - adjust, arrayCCs[toIndex].getY());
                g.DrawLines(arrowPen, points);
            }

            // Only frame exits get an exit stub. It is placed at half height on the left edge of
            // the fromIndex component.
            if (fromType == ConnectionType.InstanceToFrame)
            {
                points = new Point[2];
                //Make an Arrow Exit Point to the IF
                adjust = (int) (Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCheight * -0.5f));
                points[0] = new Point(arrayCCs[fromIndex].getX() - (int)ArrowWidth, arrayCCs[fromIndex].getY() - adjust);
                adjust = (int) (Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCheight * -0.5f));
                points[1] = new Point(arrayCCs[fromIndex].getX(), arrayCCs[fromIndex].getY() - adjust);
                g.DrawLines(arrowPen, points);
            }

            // The curve pen and shape follow the pair of connection types: blue curves for links
            // ending at a frame, and the black source curve otherwise.
            if (toType == ConnectionType.InstanceToFrame)
            {
                if (fromType == ConnectionType.InstanceToArrow)
                {
                    //send line from IA to its own IF
                    if (fromIndex == toIndex)
                    {
                        // Self loop: the curve starts inside the component at a quarter width and
                        // 0.35 height plus 2.5, swings up past the top-left corner, and ends 2.5
                        // px left of the box at 0.3 height, where the self-loop stub sits. The
                        // start X uses toIndex's level and the start Y uses fromIndex's level;
                        // both are the same component here.
                        g.DrawBezier(IFPen,
                        (float)arrayCCs[fromIndex].getX() + (float)(Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * CCwidth * 0.25), (float)arrayCCs[fromIndex].getY() + (float)(Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCheight * 0.35) + ArrowWidth),

                        (float)arrayCCs[fromIndex].getX(), (float)arrayCCs[fromIndex].getY() - ArrowWidth,
                        (float)arrayCCs[toIndex].getX() - (float)(Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * CCwidth * 0.25), (float)arrayCCs[toIndex].getY() + (float)(Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * CCheight * 0.25),
                        (float)arrayCCs[toIndex].getX() - ArrowWidth, (float)((float)arrayCCs[toIndex].getY() + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * 0.3)));
                    }
                    else
                    {
                        // Link to another component: the control points sit one scaled width left
                        // of each box, so the curve bows out to the left. It ends at half height
                        // on the left edge of toIndex, meeting the 0.5 entry stub. At level 0 the
                        // start is (x+35, y+39.5) and the end is (x-2.5, y+52.5).
                        g.DrawBezier(IFPen,
                        (float)arrayCCs[fromIndex].getX() + (float)(Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * CCwidth * 0.25), (float)arrayCCs[fromIndex].getY() + (float)(ArrowWidth + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * CCheight * 0.35),
                        (float)arrayCCs[fromIndex].getX() - (float)(Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * CCwidth), (float)arrayCCs[fromIndex].getY() + (float)(ArrowWidth + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * CCheight * 0.5),
                        (float)arrayCCs[toIndex].getX() - (float)(Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * CCwidth), (float)arrayCCs[toIndex].getY() - (float)(ArrowWidth + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * CCheight * 0.2),
                        (float)arrayCCs[toIndex].getX() - ArrowWidth, (float)((float)arrayCCs[toIndex].getY() + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * 0.5f)));
                    }
                }
                else
                {
                    // Frame to frame: both ends sit at half height on the left edges, and the
                    // control points are a fixed 85 px to the left, unscaled, so the bow stays the
                    // same width at every level.
                    g.DrawBezier(IFPen,
                    (float)arrayCCs[fromIndex].getX() - ArrowWidth, (float)((float)arrayCCs[fromIndex].getY() + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCheight * 0.5f)),
                    (float)arrayCCs[fromIndex].getX() - 85f, (float)((float)arrayCCs[fromIndex].getY() + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCheight * 0.5f)),
                    (float)arrayCCs[toIndex].getX() - 85f, (float)((float)arrayCCs[toIndex].getY() + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * 0.5f)),
                    (float)arrayCCs[toIndex].getX() - ArrowWidth, (float)((float)arrayCCs[toIndex].getY() + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCheight * 0.5f)));
                }
            }
            else
            {

                    // Source link: the curve leaves the bottom centre of the fromIndex component,
                    // drops 1.6 heights, and approaches the toIndex component from 65 scaled pixels
                    // above. It ends at the 0.75-width entry stub.
                    g.DrawBezier(blackPen,
                     (float)((float)arrayCCs[fromIndex].getX() + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCwidth * 0.5f)), (float)((float)arrayCCs[fromIndex].getY() + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * CCheight),
                     (float)((float)arrayCCs[fromIndex].getX() + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCwidth * 0.5f)), (float)((float)arrayCCs[fromIndex].getY() + Math.Pow(scaleRate, arrayCCs[fromIndex].InstanceLevel) * (CCheight * 1.6f)),
                     (float)((float)arrayCCs[toIndex].getX() + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCwidth * 0.75f)), (float)((float)arrayCCs[toIndex].getY() - Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * 65),
                     (float)((float)arrayCCs[toIndex].getX() + Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * (CCwidth * 0.75f)), (float)((float)arrayCCs[toIndex].getY() - Math.Pow(scaleRate, arrayCCs[toIndex].InstanceLevel) * ArrowWidth));
            }
        }

        /// <summary>
        /// Draws the lines of a specific DR. Also draws the text in a tiny little ellipse
        /// </summary>
        public void DrawDRConnection(Graphics g, DesignSpace DSfrom, DesignSpace DSto, ParameterMap pm)
        {
	
	        // Reused for each short arrow stub drawn after the main curve.
	        Point[] stub;
	
            DRConnectionType type = pm.DRconnection;
            //If Dr is hidden, don't draw the lines
            if (DSfrom.hiddenDR == false && DSto.hiddenDR == false) //Bad fix to uncouple coupled iwbox
            {

                //adjust height of dr lines
                float extraBulge = 0f;
                if (type ==  DRConnectionType.Coupled)
                {
                    // Coupled curves bulge further right the further apart the two spaces are
                    // vertically. For example, posY 100 and 300 give extraBulge = -60, so the control
                    // offset 150 - extraBulge becomes 210 px.
                    extraBulge = -(Math.Abs(DSfrom.posY - DSto.posY) * 0.30f);
                }

                //cool greying of DRs

                Guid connectionID = pm.ID;

                // Created for this call only and disposed after the curves. It is light blue for
                // external or copied relations, light grey otherwise, and 0.5 px wide.
                Pen inactivePen;
            
                if (((pm.externalIA) == true) || (pm.DRcopy))
                {
                    inactivePen = new Pen(Color.LightBlue, 0.5f);
                }
                else
                {
                    inactivePen = new Pen(Color.LightGray, 0.5f);
                }

                // A relation counts as active when it has no composition parameter or that
                // parameter exists, and it is not marked inactive. Across every curve type,
                // selection takes priority, then inactivity, then the remaining flags.
                bool drConnectionActive = true;

                if ((pm.CompositionParameter == null || pm.doesExist())
                 && !pm.DRinactive)
                {
                    drConnectionActive = true;
                }
                else
                {
                    drConnectionActive = false;
                }

                // A coupled relation is drawn twice: first a 2.5 px curve in the map's own colour,
                // then a thinner overlay chosen by the flags. Both run from 10 px inside the right
                // edge of DSfrom at 0.3 height to the same point on DSto. With DSfrom at x 100 and
                // extraBulge -60, the start is x 240 and the first control point is x 463.
                if (type == DRConnectionType.Coupled)
               {
                    Pen tmpIsiPen = new Pen(pm.getisiColor(), 2.5f);
                    if (pm.DRcopy)
                    {
                        // Copied relations get a dash of 10 px on and 10 px off on the coloured
                        // under-curve.
                        float[] dashVals = new float[2];
                        dashVals[0] = 10;
                        dashVals[1] = 10;
                        tmpIsiPen.DashPattern = dashVals;
                    }
                    extSuperPen.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
                    extSuperPen.DashStyle = DashStyle.DashDot;

                    // Ci to FO (and reverse for Co) coupling's conenction
                    g.DrawBezier(tmpIsiPen, 
                         (DSwidth - 10f) + (float)DSfrom.posX,
                         (DSheight * 0.3f) + (float)DSfrom.posY,
                         3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge),
                         (DSheight * 0.3f) + (float)DSfrom.posY,
                         (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), 
                         (DSheight * 0.3f) + (float)DSto.posY,
                         (DSwidth - 10f) + (float)DSto.posX, 
                         (DSheight * 0.3f) + (float)DSto.posY);
                    // The coloured pen is built anew for each coupled relation, so it is released
                    // right after its one use.
                    tmpIsiPen.Dispose();

                    if (pm.DRselected)
                    {
                        g.DrawBezier(selectPen, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);    
                    }
                    else if (!drConnectionActive)
                    {
                        g.DrawBezier(inactivePen, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);
                    }
                    else if (pm.DRcopy)
                    {
                        g.DrawBezier(externPen, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);
                    }
                    else
                    {
                        // A superimposed external relation uses the dash-dot external pen, a
                        // superimposed one alone uses grey, an external one blue, and any other
                        // active one the grey Bezier pen.
                        if (pm.DRsuperImposed && pm.externalIA)
                        {
                            g.DrawBezier(extSuperPen, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);
                        }

                        else if (pm.DRsuperImposed)
                        {
                            g.DrawBezier(superImposed, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);
                        }

                        else if (pm.externalIA)
                        {
                            g.DrawBezier(externPen, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);
                        }

                        else
                        {
                            g.DrawBezier(bezPenGrey, (DSwidth - 10f) + (float)DSfrom.posX, (DSheight * 0.3f) + (float)DSfrom.posY, 3f + (float)DSwidth + (float)DSfrom.posX + (150f - extraBulge), (DSheight * 0.3f) + (float)DSfrom.posY, (DSwidth - 10f) + (float)DSto.posX + ((150f - extraBulge)), (DSheight * 0.3f + (float)DSto.posY), (DSwidth - 10f) + (float)DSto.posX, (DSheight * 0.3f) + (float)DSto.posY);
                        }
                    }
                }
                /*********** draw IB *///
                else if (type == DRConnectionType.IBox)
                {
                    // Runs vertically from the bottom centre of DSfrom, 8 px above its lower edge,
                    // to the top centre of DSto. extraBulge is still 0 here, since only coupled
                    // relations set it, so both control points stand 85 px out. For example,
                    // DSfrom at y 0 starts the curve at (75, 142) with the first control point at
                    // y 227.
                    if (pm.DRselected)
                    {
                        g.DrawBezier(selectPen, (DSwidth * 0.5f) + (float)DSfrom.posX, (DSheight - 8f) + (float)DSfrom.posY, (DSwidth * 0.5f) + (float)DSfrom.posX, ((DSheight - 8f) + (85f - extraBulge)) + (float)DSfrom.posY, (DSwidth * 0.5f) + (float)DSto.posX, (-85f - extraBulge) + (float)DSto.posY, (DSwidth * 0.5f) + (float)DSto.posX, (float)DSto.posY);
                    }
                    else if (!drConnectionActive)
                    {
                        g.DrawBezier(inactivePen, (DSwidth * 0.5f) + (float)DSfrom.posX, (DSheight - 8f) + (float)DSfrom.posY, (DSwidth * 0.5f) + (float)DSfrom.posX, ((DSheight - 8f) + (85f - extraBulge)) + (float)DSfrom.posY, (DSwidth * 0.5f) + (float)DSto.posX, (-85f - extraBulge) + (float)DSto.posY, (DSwidth * 0.5f) + (float)DSto.posX, (float)DSto.posY);
                    }
                    else
                    {
                        g.DrawBezier(bezPenGrey, (DSwidth * 0.5f) + (float)DSfrom.posX, (DSheight - 8f) + (float)DSfrom.posY, (DSwidth * 0.5f) + (float)DSfrom.posX, ((DSheight - 8f) + (85f - extraBulge)) + (float)DSfrom.posY, (DSwidth * 0.5f) + (float)DSto.posX, (-85f - extraBulge) + (float)DSto.posY, (DSwidth * 0.5f) + (float)DSto.posX, (float)DSto.posY);
                    }
                }
                /********   draw ISL  *////
                else if (type == DRConnectionType.ReducedBox)
                {
                    // Leaves DSfrom 15 px inside its right edge at half height and enters DSto 2.5
                    // px left of its left edge at a quarter height. Active curves of this type are
                    // always grey.
                    if (pm.DRselected)
                    {
                        g.DrawBezier(selectPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.25f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.25f) + (float)DSto.posY);
                    }
                    else if (!drConnectionActive)
                    {
                        g.DrawBezier(inactivePen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.25f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.25f) + (float)DSto.posY);
                    }
                    else
                    {
                        g.DrawBezier(bezPenGrey, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.25f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.25f) + (float)DSto.posY);
                    }
                }
                /******** draw IIB  *///
                else if (type == DRConnectionType.IndirectRemote)
                {
                    // Same endpoints as the standard relation, but the first control point stands
                    // 125 px out instead of 85, so the curve leaves DSfrom with a wider swing.
                    if (pm.DRselected)
                    {
                        g.DrawBezier(selectPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (125f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                    }
                    else if (!drConnectionActive)
                    {
                        g.DrawBezier(inactivePen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (125f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                    }
                    else
                    {
                        if (pm.DRsuperImposed && pm.externalIA)
                        {
                            g.DrawBezier(extSuperPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (125f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }

                        else if (pm.DRsuperImposed)
                        {
                            g.DrawBezier(superImposed, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (125f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }
                        else if (!pm.externalIA && !pm.DRcopy)
                        {
                            // A plain active relation, neither external nor copied, is black;
                            // external or copied ones use the blue external pen.
                            g.DrawBezier(blackPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (125f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }
                        else
                        {
                            g.DrawBezier(externPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (125f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }
                    }
                }
                /******** draw local, which is the standard DR *///
                else
                {
                    // Every type not matched above takes this branch, including IC, OC and
                    // OtherDrivesMeBecauseOfMe. The curve runs from the right side of DSfrom to
                    // the left edge of DSto, both at half height.
                    if (pm.DRselected)
                    {
                        g.DrawBezier(selectPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);             
                    }
                    else if (!drConnectionActive)
                    {
                        g.DrawBezier(inactivePen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                    }
                    else
                    {
                        if (pm.DRsuperImposed && pm.externalIA){
                            g.DrawBezier(extSuperPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }

                        else if (pm.DRsuperImposed)
                        {
                            g.DrawBezier(superImposed, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }
                        else if (!pm.externalIA && !pm.DRcopy)
                        {
                            g.DrawBezier(blackPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }
                        else
                        {
                            g.DrawBezier(externPen, (DSwidth - 15f) + (float)DSfrom.posX, (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSwidth + 3f + (float)DSfrom.posX + (85f - extraBulge), (DSheight * 0.5f) + (float)DSfrom.posY, (float)DSto.posX - (85f - extraBulge), (DSheight * 0.5f) + (float)DSto.posY, (float)DSto.posX - ArrowWidth, (DSheight * 0.5f) + (float)DSto.posY);
                        }
                    }

                }


                // The inactive pen is released here whether or not it was used. It was created
                // only after the hidden check, so the hidden case never creates one.
                inactivePen.Dispose();

                //start point of the bezier curves, independend of each other because of asymmetric shape of curves
                if (type == DRConnectionType.Coupled)
                {
                    // Coupled stubs point left on the right side at 0.3 height. DSto always gets
                    // one; DSfrom gets one too when the relation is coupledIW. At posX 0 the stub
                    // runs from x 139 to x 137 at y 45, where the curve ends at x 140.
                    if (pm.coupledIW)
                    {
                        stub = new Point[2];
                        stub[0] = new Point(DSfrom.posX + (int)ArrowWidth - 13 + DSwidth, DSfrom.posY - (int)(DSheight * -0.3f));
                        stub[1] = new Point(DSfrom.posX - 13 + DSwidth, DSfrom.posY - (int)(DSheight * -0.3f));
                        g.DrawLines(arrowPenIW, stub);
                    }

                    stub = new Point[2];
                    stub[0] = new Point(DSto.posX + (int)ArrowWidth - 13 + DSwidth, DSto.posY - (int)(DSheight * -0.3f));
                    stub[1] = new Point(DSto.posX - 13 + DSwidth, DSto.posY - (int)(DSheight * -0.3f));
                    g.DrawLines(arrowPenIW, stub);

                }
                else if (type == DRConnectionType.IBox)
                {

                    stub = new Point[2];
                    // The IBox stub points down into the top centre of DSto, from posY to posY+2,
                    // where the vertical curve ends.
                    stub[0] = new Point((int)((DSwidth * 0.5f) + (float)DSto.posX), DSto.posY);
                    stub[1] = new Point((int)((DSwidth * 0.5f) + (float)DSto.posX), DSto.posY + (int)ArrowWidth);
                    g.DrawLines(arrowPenGrey, stub);

                }
                else if (type == DRConnectionType.ReducedBox)
                {
                    stub = new Point[2];
                    // (int)(150 * -0.25f) is -37, so the stub sits 37 px below the top of DSto on
                    // its left edge, beside the ReducedBox curve's end at 37.5.
                    stub[0] = new Point(DSto.posX - (int)ArrowWidth, DSto.posY - (int)(DSheight * -0.25f));
                    stub[1] = new Point(DSto.posX, DSto.posY - (int)(DSheight * -0.25f));
                    g.DrawLines(arrowPenGrey, stub);               
                }
                else
                {
                    stub = new Point[2];
                    // The default stub is at (int)(150 * -0.5f) = -75, so 75 px down on DSto's
                    // left edge, and uses the black hooked pen.
                    stub[0] = new Point(DSto.posX - (int)ArrowWidth, DSto.posY - (int)(DSheight * -0.5f));
                    stub[1] = new Point(DSto.posX, DSto.posY - (int)(DSheight * -0.5f));
                    g.DrawLines(arrowPen, stub);

                }
                //text value for the DR
                float textPosX;
                float textPosY;
                if (type == DRConnectionType.Coupled)
                {
                    // The coupled label sits halfway between the two spaces, pushed 100 px right
                    // plus three quarters of the extra bulge. For example, posX 100 and 300, with
                    // extraBulge -60, give 150 + 100 + 100 + 100 + 45 = 495.
                    if ((float)DSfrom.posX > (float)DSto.posX)
                    {
                        float halfGap = (float)(((double)(float)DSfrom.posX - (double)(float)DSto.posX) * 0.5);
                        textPosX = (float)DSwidth + (float)DSto.posX + halfGap + (100f) - (extraBulge * 0.75f);
                    }
                    else
                    {
                        float halfGap = (float)(((double)(float)DSto.posX - (double)(float)DSfrom.posX) * 0.5);
                        textPosX = (float)DSwidth + (float)DSfrom.posX + halfGap + (100f) - (extraBulge * 0.75f);
                    }
                    if ((float)DSfrom.posY > (float)DSto.posY)
                    {
                        float halfGap = (float)(((double)(float)DSfrom.posY - (double)(float)DSto.posY) * 0.5);
                        textPosY = (float)((float)DSheight * 0.3) + (float)DSto.posY + halfGap;
                    }
                    else
                    {
                        float halfGap = (float)(((double)(float)DSto.posY - (double)(float)DSfrom.posY) * 0.5);
                        textPosY = (float)((float)DSheight * 0.3) + (float)DSfrom.posY + halfGap;
                    }
                }
                else
                {
                    // IC labels are nudged 5 px right and 5 px down from the computed midpoint.
                    float textOffset = 0f;
                    if (type == DRConnectionType.IC)
                    {
                        textOffset = 5f;
                    }

                    // The first branch applies when DSto lies more than one width left of DSfrom.
                    // Otherwise the label X is the midpoint between DSfrom's right edge and DSto's
                    // left edge. For example, DSfrom at 0 and DSto at 400 give halfGap (400 - 150)
                    // / 2 = 125 and textPosX 275, halfway between 150 and 400.
                    if (((float)DSfrom.posX - DSwidth) > (float)DSto.posX)
                    {
                        float halfGap = (((float)DSfrom.posX - DSwidth) - (float)DSto.posX) * 0.5f;
                        textPosX = (float)DSwidth + (float)DSto.posX + halfGap + textOffset;
                    }
                    else
                    {
                        float halfGap = ((float)DSto.posX - ((float)DSfrom.posX + DSwidth)) * 0.5f;
                        textPosX = (float)DSwidth + (float)DSfrom.posX + halfGap + textOffset;
                    }
                    // Y is the mean of the two half-height lines. For example, posY 100 and 300
                    // give 75 + 100 + 100 = 275.
                    if ((float)DSfrom.posY > (float)DSto.posY)
                    {
                        float halfGap = (float)(((double)(float)DSfrom.posY - (double)(float)DSto.posY) * 0.5);
                        textPosY = (float)((float)DSheight * 0.5) + (float)DSto.posY + halfGap + textOffset;
                    }
                    else
                    {
                        float halfGap = (float)(((double)(float)DSto.posY - (double)(float)DSfrom.posY) * 0.5);
                        textPosY = (float)((float)DSheight * 0.5) + (float)DSfrom.posY + halfGap + textOffset;
                    }
                }

                // Selection wins over a formula: a selected relation gets a red label even if it
                // has a formula. A non-empty formula gives grey, and anything else white.
                if (pm.DRselected == true) //select a DR, mark it
                {
                    textBGBrush = BrushConnSelected;
                }
                else if ((pm.formula != null) && (pm.formula != ""))
                {
                    textBGBrush = BrushConnFormula;
                }
                else
                {
                    textBGBrush = BrushConn;
                }
                //draw the text

            #region drawConnection
                if (type == DRConnectionType.IC)
                {
                    // Each label draws a small filled ellipse a few pixels left of and 1 px below
                    // the text origin, then the text. It then records an Element with the text
                    // origin and a fixed width and height, so the list matches what was drawn in
                    // this pass.
                    g.FillEllipse(textBGBrush, (textPosX - 3f), (textPosY + 1.0F), 25f, 15f);
                    g.DrawString("isb", font, brush, textPosX, textPosY);
                    Add(new Element(connectionID, DRConnectionType.IC, textPosX, textPosY, 25, 15));
                }
                else if (type == DRConnectionType.OC)
                {
                    g.FillEllipse(textBGBrush, (textPosX - 4f), textPosY, 20f, 15f);
                    g.DrawString("rf", font, brush, textPosX, textPosY);
                    Add(new Element(connectionID, DRConnectionType.OC, textPosX, textPosY, 20, 15));
                }
                else if (type == DRConnectionType.IBox)
                {
                    g.FillEllipse(textBGBrush, (textPosX - 3f), (textPosY + 1.0F), 28f, 15f);
                    g.DrawString("icb", font, brush, (textPosX), (textPosY));
                    Add(new Element(connectionID, DRConnectionType.IBox, textPosX, textPosY, 28, 15));

                }
                else if (type == DRConnectionType.Coupled)
                {
                    g.FillEllipse(textBGBrush, (textPosX - 3f), (textPosY + 1.0F), 22f, 15f);
                    g.DrawString("iw", font, brush, (textPosX), (textPosY));
                    Add(new Element(connectionID, DRConnectionType.Coupled,textPosX, textPosY, 22, 15));
                }
                else if (type == DRConnectionType.ReducedBox)
                {
                    g.FillEllipse(textBGBrush, (textPosX - (2.5f)), (textPosY + 1.0F), 39f, 15f);
                    g.DrawString("ipmb", font, brush, (textPosX), (textPosY));
                    Add(new Element(connectionID, DRConnectionType.ReducedBox, textPosX, textPosY, 37, 15));
                } 
                else if (type == DRConnectionType.IndirectRemote)
                {
                    // IndirectRemote labels move 25 px right and 10 px down before both drawing
                    // and recording, so the stored Element matches the shifted label.
                    textPosY = textPosY + 10;
                    textPosX = textPosX + 25;
                    g.FillEllipse(textBGBrush, (textPosX - 3f), (textPosY + 1.0F), 25f, 15f);
                    g.DrawString("iib", font, brush, (textPosX), (textPosY));
                    Add(new Element(connectionID, DRConnectionType.IndirectRemote, textPosX, textPosY, 25, 15));
                }
                else if (type == DRConnectionType.OtherDrivesMeBecauseOfMe)
                {

                    g.FillEllipse(textBGBrush, (textPosX - 3f), (textPosY + 1.0F), 25f, 15f);
                    g.DrawString("imb", font, brush, (textPosX), (textPosY));
                    // A relation type not matched in this chain gets its curve and stub but no
                    // label and no recorded Element.
                    Add(new Element(connectionID, DRConnectionType.OtherDrivesMeBecauseOfMe, textPosX, textPosY, 25, 15));


                }
            #endregion
            }
        }

        /// <summary>
        /// Wrapper method for DrawConnection. Loops throuh IA arrays and CS-array in a CC
        /// and calls in DrawConnecion the right types of connectinos. Arrows are drawn for option
        /// all in, or all out.
        /// </summary>
        public void DrawAllConnections(Graphics g, Component[] arrayCCs, CCType showFilter, ArrowFilter showArrows)
        {
	        // Runs per component index i. Source links are drawn for DontShow or All, and instance
	        // links for DontShow or OnlyOut, so only DontShow draws both kinds.
	        for(int i=0; i<arrayCCs.Length; i++) 
	        {  
	
		        Component cc = arrayCCs[i];
		        ParameterMap[] maps;
		        DesignSpace[] arrayIADS;
		        int instanceLinkCount;
		        DesignSpace[] arrayDS;

		        // Counts the source links drawn for this component; like the instance count it
		        // goes into DrawConnection's link index.
		        int sourceLinkCount = 0;
		
		        if(showArrows == ArrowFilter.DontShow || showArrows == ArrowFilter.All)
		        {
	
			        // ** for CS arrays:
                    arrayDS = cc.arrayCSDS;
                    // A design space with an empty CSID has no source and is skipped. A CSID that
                    // is not found among arrayCCs gives -1 and draws nothing.
                    for (int k = 0; k < arrayDS.Length; k++)
                    {
                        DesignSpace ds = arrayDS[k];
                        if (ds.CSID != Guid.Empty)
                        {
                            int sourceIndex = getCCIndexfromID(arrayCCs, ds.CSID);
                            if (sourceIndex >= 0)
                            {
                                // Under a specific filter both ends must have that type; with
                                // CCType.All every resolved link is drawn.
                                if (showFilter == cc.cctype || showFilter == CCType.All)
                                {
                                    if (arrayCCs[sourceIndex].cctype == showFilter || showFilter == CCType.All)
                                    {
                                        // Component i is passed as fromIndex and the source as
                                        // toIndex, so the entry stub lands on the source's top
                                        // edge and the curve leaves i's bottom centre.
                                        DrawConnection(g, arrayCCs, i, ConnectionType.ComponentToSource, sourceIndex, ConnectionType.ComponentToInstance, sourceLinkCount);
                                        sourceLinkCount++;
                                    }
                                }
                            }
                        }
                    }

                }

                // instanceLinkCount counts the instance links drawn for this component. It is
                // passed through as linkIndex but not read by DrawConnection.
                instanceLinkCount = 0;
		
		        if(showArrows==ArrowFilter.DontShow || showArrows==ArrowFilter.OnlyOut) //make sure the direction is out
		        {
	
			        //** for IA and IF arrays:
			        arrayIADS = cc.arrayIADS; //get all DSs of the IADS-array.
			
			        // For each instance design space, every parameter map that links to a
			        // component in arrayCCs is examined.
			        for(int j=0; j<arrayIADS.Length; j++)  //loop all DSs
			        {  
				
				        // *** innerloop: All the RightParameterLinks
				        maps = arrayIADS[j].arrayParameterMaps; //get all ParameterMaps of certain DS
				
				        for (int k=0; k<maps.Length; k++) //loop all ParameterMaps of a DS
				        {
					
					        //out will be definitely known since are just drawing IA arrays
					
					        Guid ccID = maps[k].GetLinkedCCID();
					        // Returns -1 if the linked id is not among arrayCCs; such a link is
					        // not drawn.
					        int tempIn = getCCIndexfromID(arrayCCs, ccID);
					         //convert the ID to the array location, a mini-switch...
					
					
					        if(maps[k].GetType() == MapType.IA && tempIn >= 0) //The connection between from CCIA and CCIF
					        {
                                // The filter checks only the type of component i; the linked
                                // component's type is not tested here, unlike the source-link
                                // case.
                                if ((cc.cctype == showFilter || (showFilter == CCType.All)))
                                {
                                    DrawConnection(g, arrayCCs, i, ConnectionType.InstanceToArrow, tempIn, ConnectionType.InstanceToFrame, instanceLinkCount);

                                    if (maps[k].externalIA == false)
                                    {

                                        // For a map that is not external, a self loop on component
                                        // i is drawn as well, using the 0.3-height stub and the
                                        // looping curve. If the link already points back to i, the
                                        // first call above draws that same loop too.
                                        this.DrawConnection(g, arrayCCs, i, ConnectionType.InstanceToArrow, i, ConnectionType.InstanceToFrame, instanceLinkCount);

                                    }

                                    // Counts only the links that passed the type filter.
                                    instanceLinkCount++;
                                }
					        }
					
				        }
			        }
			
		        }
	        }
        }



        private int getCCIndexfromID(Component[] arrayCCs, Guid findID)
        {
            // Linear scan that returns the first match. With duplicate ids the earlier component
            // wins, and -1 means no component has the id.
            for (int i = 0; i < arrayCCs.Length; i++)
            {
                if (arrayCCs[i].GetID() == findID)
                {
                    return i;
                }
            }

            return -1;
        }

        public void UpdateModel(Model m)
        {
            
            // Replaces the model reference only. The static scale rate keeps its old value until
            // UpdateScaleRate is called, and ShownCCs reads the new model on its next call.
            this.model = m;
        }

    }
