using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The design-rationale canvas of the editor (editCC's bufferedPanel), driven through the panel's
/// own paint and mouse events. The tree is the one DiagramRegion builds: its top DS sits at screen
/// (100,100) at scale 1, and every item is a 150 x 150 box.
/// </summary>
public class CanvasTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    class Canvas
    {
        public CCM_v102.editCC Editor;
        public Panel Panel;
        public DiagramRegion Tree;
        public DesignSpace Top, Fr;

        public T Get<T>(string field) { return Ui.Field<T>(Editor, field); }
        public void Set(string field, object value) { typeof(CCM_v102.editCC).GetField(field, Any).SetValue(Editor, value); }

        void Send(string on, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(on, Any).Invoke(Panel, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        public void Drag(MouseButtons button, int x0, int y0, int x1, int y1)
        {
            Send("OnMouseDown", button, x0, y0);
            Send("OnMouseMove", button, (x0 + x1) / 2, (y0 + y1) / 2);
            Send("OnMouseMove", button, x1, y1);
            Send("OnMouseUp", button, x1, y1);
        }

        public void Click(int x, int y) { Drag(MouseButtons.Left, x, y, x, y); }

        public Bitmap Paint()
        {
            Bitmap image = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(image))
                typeof(Control).GetMethod("OnPaint", Any).Invoke(Panel, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 800, 600)) });
            return image;
        }
    }

    /// <summary>
    /// Opens the editor on a component whose one tree holds the top DS at screen (100,100) and an
    /// FR at (400,100), shows the DR page, selects the tree and runs body. A tree built around a
    /// given top DS shows it at (100,400) instead.
    /// </summary>
    static void WithCanvas(float scale, Action<Canvas> body, DesignSpace top = null)
    {
        Model m = Ui.NewModel();
        Component cc = m.AddNewCC("Pump");
        Canvas c = new Canvas();
        c.Tree = top == null ? new DiagramRegion("Tree") : new DiagramRegion("Tree", top);
        c.Tree.Scale = scale;
        c.Top = c.Tree.arrayDRusesDS[0];
        c.Fr = new DesignSpace("Flow");
        c.Fr.posX = c.Top.posX + 300;
        c.Fr.posY = c.Top.posY;
        c.Tree.AddDRusesFR(c.Fr);
        cc.AddDR(c.Tree);
        c.Editor = Ui.OpenEditor(m, cc);
        try
        {
            Ui.Field<TabControl>(c.Editor, "tbCC").SelectedTab = Ui.Field<TabPage>(c.Editor, "tbDR");
            Ui.Field<ListView>(c.Editor, "lvDR").Items[0].Selected = true;
            // The view is the tree's own, whatever showing the page did to it.
            c.Set("scaleDR", scale);
            c.Set("translateDR_X", c.Tree.translateX);
            c.Set("translateDR_Y", c.Tree.translateY);
            c.Panel = Ui.Field<Panel>(c.Editor, "bufferedPanel");
            body(c);
        }
        finally
        {
            c.Editor.Close();
        }
    }

    [Fact]
    public void Painting_draws_the_boxes_and_records_the_connection_label()
    {
        WithCanvas(1f, c =>
        {
            ParameterMap map = new ParameterMap(c.Top.ID, "DR map");
            map.SetTargetParameter(c.Fr.ID);
            map.DRconnection = DRConnectionType.CON;
            c.Tree.AddDRParameterMap(map);

            Bitmap image = c.Paint();

            Assert.Equal(Color.Beige.ToArgb(), image.GetPixel(240, 240).ToArgb());
            Assert.Equal(Color.AliceBlue.ToArgb(), image.GetPixel(540, 240).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(320, 240).ToArgb());
            Sketch sketch = c.Get<Sketch>("sketch");
            Element[] elements = (Element[])typeof(Sketch).GetField("elements", Any).GetValue(sketch);
            Assert.Equal(map.ID, Assert.Single(elements).ID);
        });

        DesignSpace pump = new DesignSpace("Pump");
        pump.posX = 500;
        pump.posY = 300;
        WithCanvas(1f, c =>
        {
            Bitmap image = c.Paint();

            Assert.Equal(Color.Beige.ToArgb(), image.GetPixel(240, 540).ToArgb());
            Assert.Equal(Color.AliceBlue.ToArgb(), image.GetPixel(540, 540).ToArgb());
        }, pump);
    }

    [Fact]
    public void Clicking_a_DS_then_an_FR_links_them_with_CON()
    {
        WithCanvas(1f, c =>
        {
            c.Click(150, 150);
            Assert.True(c.Top.DRselected);

            c.Click(450, 150);

            ParameterMap link = Assert.Single(c.Tree.arrayDRconnections);
            Assert.Equal(c.Top.ID, link.GetParentParameterID());
            Assert.Equal(c.Fr.ID, link.GetTargetParameter());
            Assert.Equal(DRConnectionType.CON, link.DRconnection);
            Assert.False(c.Top.DRselected);
        });
    }

    [Fact]
    public void Dragging_moves_an_item_by_the_mouse_distance_over_the_scale_and_pans_on_empty_canvas()
    {
        // At scale 2 with translation -20000 the top DS covers screen (200,200)-(500,500).
        WithCanvas(2f, c =>
        {
            int x = c.Top.posX, y = c.Top.posY;
            c.Drag(MouseButtons.Left, 300, 300, 360, 240);
            Assert.Equal(x + 30, c.Top.posX);
            Assert.Equal(y - 30, c.Top.posY);
            Assert.False(c.Top.DRselected);

            c.Drag(MouseButtons.Left, 50, 50, 150, 90);
            Assert.Equal(-20000f + 50f, c.Tree.translateX);
            Assert.Equal(-20000f + 20f, c.Tree.translateY);
        });
    }

    [Fact]
    public void A_rubber_band_selects_the_items_inside_it()
    {
        WithCanvas(1f, c =>
        {
            DesignSpace outside = new DesignSpace("Outside");
            outside.posX = c.Top.posX;
            outside.posY = c.Top.posY + 300;
            c.Tree.AddDRusesDS(outside);

            c.Drag(MouseButtons.Right, 80, 80, 600, 300);

            Assert.True(c.Top.DRselected);
            Assert.True(c.Fr.DRselected);
            Assert.False(outside.DRselected);
        });
    }

    /// <summary>
    /// The page's own controls are drawn in front of the canvas: on the screen, the View and
    /// Analysis groups and the interface filter are not the canvas's white.
    /// </summary>
    [Fact]
    public void The_DR_page_shows_its_view_and_matrix_groups_and_the_interface_filter_in_front_of_the_canvas()
    {
        WithCanvas(1f, c =>
        {
            foreach (string name in new[] { "groupBox39", "groupBox36", "label6" })
            {
                Control control = c.Get<Control>(name);
                Rectangle area = control.RectangleToScreen(control.ClientRectangle);
                Bitmap shot = new Bitmap(area.Width, area.Height);
                bool drawn = false;
                for (int tries = 0; tries < 20 && !drawn; tries++)
                {
                    Application.DoEvents();
                    using (Graphics g = Graphics.FromImage(shot))
                        g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                    for (int x = 0; x < area.Width && !drawn; x++)
                        for (int y = 0; y < area.Height && !drawn; y++)
                            drawn = shot.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True(drawn, name + " is hidden behind the canvas");
            }
        });
    }

    /// <summary>
    /// Mono's X11 clipboard reports an image that was set (ContainsImage) but cannot hand it back
    /// (GetImage gives null), so the test reads the drawing from the editor's bitmap.
    /// </summary>
    [Fact]
    public void To_Clipboard_draws_the_tree_into_the_bitmap_and_puts_it_on_the_clipboard()
    {
        WithCanvas(1f, c =>
        {
            Clipboard.Clear();
            Assert.False(Clipboard.ContainsImage());

            c.Get<Button>("bnToClipboard").PerformClick();

            Assert.False(c.Get<bool>("takeSnap"));
            Assert.True(Clipboard.ContainsImage());
            // The snapshot is at scale 1 with the top-left item at the origin.
            Bitmap image = c.Get<Bitmap>("bitmap");
            Assert.Equal(Color.Beige.ToArgb(), image.GetPixel(140, 140).ToArgb());
            Assert.Equal(Color.AliceBlue.ToArgb(), image.GetPixel(440, 140).ToArgb());
        });
    }
}
