/*
 * Drives the main window through its private event handlers, reached by reflection. The tests
 * cover dropping catalogue items, drawing cables and shapes, editing with mouse and keys, pages,
 * saving and reopening, printing, the wiring check and the article dialog. Designer wraps a shown
 * FormDesigner and turns a test's drawing-zone coordinates into the mouse, key and drag-drop event
 * arguments each handler expects. It also reads or sets the window's private fields by name.
 * Handlers are called directly, one after another, so each step works on the state the previous
 * ones left in the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Easy_Connect_Designer;
using Xunit;

namespace LightingDesigner.Tests
{
    /// <summary>
    /// The main window on a fresh app folder, driven through its own handlers.
    /// </summary>
    internal class Designer : IDisposable
    {
        /// <summary>
        /// Instance members only, public or not: a static member would not be found.
        /// </summary>
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public FormDesigner F;

        public Designer(string file = "")
        {
            // With a file given, the app folder is left as it is, so the window that reopens a
            // project sees the folder the saving window used.
            if (file == "") StartTests.FreshAppFolder();
            F = new FormDesigner(file);
            // Shown so the controls have handles and laid-out positions, which Drop and the scroll
            // and zoom checks read.
            F.Show();
        }

        public object Call(string name, params object[] args)
        {
            // GetMethod returns null for an unknown name, which fails here with a
            // NullReferenceException. An exception thrown inside a handler arrives wrapped in a
            // TargetInvocationException.
            return typeof(FormDesigner).GetMethod(name, All).Invoke(F, args);
        }

        public T Get<T>(string name) { return (T)typeof(FormDesigner).GetField(name, All).GetValue(F); }
        public void Set(string name, object v) { typeof(FormDesigner).GetField(name, All).SetValue(F, v); }
        public cElementsList Page { get { return Get<cElementsList>("_elt"); } }
        /// <summary>
        /// Keeps the page's item order. The cast through object lets any T be used without a type
        /// constraint.
        /// </summary>
        public List<T> Items<T>() { return Page.Items().FindAll(e => e is T).ConvertAll(e => (T)(object)e); }

        /// <summary>
        /// The sender is passed as null.
        /// </summary>
        public void Click(string handler) { Call(handler, null, EventArgs.Empty); }
        /// <summary>
        /// Coordinates are drawing-zone pixels, truncated to int. Down and Up report one click and
        /// Move reports none.
        /// </summary>
        public void Down(float x, float y) { Call("DrawingZone_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0)); }
        /// <summary>
        /// With Left held by default, a move is a drag. MouseButtons.None is a plain hover, used
        /// below while a cable is drawn point by point.
        /// </summary>
        public void Move(float x, float y, MouseButtons b = MouseButtons.Left) { Call("DrawingZone_MouseMove", null, new MouseEventArgs(b, 0, (int)x, (int)y, 0)); }
        public void Up(float x, float y, MouseButtons b = MouseButtons.Left) { Call("DrawingZone_MouseUp", null, new MouseEventArgs(b, 1, (int)x, (int)y, 0)); }
        /// <summary>
        /// A single move, so the element jumps straight to the end point, and the release happens
        /// there too.
        /// </summary>
        public void Drag(float x0, float y0, float x1, float y1) { Down(x0, y0); Move(x1, y1); Up(x1, y1); }
        /// <summary>
        /// Shortcuts are sent as KeyUp. Arrow keys are sent with up = false, as KeyDown, which is
        /// where the tests expect them to act.
        /// </summary>
        public void Key(Keys k, bool up = true) { Call(up ? "FormDesigner_KeyUp" : "FormDesigner_KeyDown", null, new KeyEventArgs(k)); }

        /// <summary>
        /// A click with Ctrl held: Mono's X11 driver answers Control.ModifierKeys from its key state table.
        /// </summary>
        public void CtrlClick(float x, float y)
        {
            // Reaches Mono's internal X11 keyboard object and its key state array by reflection,
            // so this only works on that driver.
            object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", All).GetValue(keyboard);
            // Setting the Ctrl entry makes Control.ModifierKeys report Ctrl while the click is
            // handled.
            keys[(int)Keys.ControlKey] = 0x80;
            Down(x, y); Up(x, y);
            // Cleared right after, so later clicks are plain ones.
            keys[(int)Keys.ControlKey] = 0;
        }

        /// <summary>
        /// Drops a list item at a point of the drawing zone; the handler takes screen coordinates.
        /// </summary>
        public void Drop(string text, float x, float y, string name = "", string imageKey = "")
        {
            // The dropped item travels in DragNode, and the event's data is null.
            Set("DragNode", new ListViewItem(text) { Name = name, ImageKey = imageKey });
            Control panel = Get<Control>("panel1"), zone = Get<Control>("DrawingZone");
            // Adds the left and top offsets of the window, panel1 and DrawingZone, turning a zone
            // point into the screen point the event must carry.
            int sx = (int)x + F.Left + panel.Left + zone.Left, sy = (int)y + F.Top + panel.Top + zone.Top;
            Call("DrawingZone_DragDrop", null, new DragEventArgs(null, 0, sx, sy, DragDropEffects.All, DragDropEffects.Copy));
        }

        /// <summary>
        /// A component is dropped 40 px above and left of the drop point.
        /// </summary>
        public cComposant DropArticle(string reference, float x, float y)
        {
            // FindLast returns the last component in page order with that Ref, or null if the drop
            // made none.
            Drop(reference + " - x", x, y);
            return Items<cComposant>().FindLast(c => c.Ref == reference);
        }

        /// <summary>
        /// Uses the window's current pan and zoom, so the wire end comes out in zone pixels, the
        /// space Down, Move and Up take.
        /// </summary>
        public PointF WireEnd(cComposant c) { return c.GetHandWire(Get<PointF>("_DrawingTopLeft"), Get<float>("_DrawingCoef")); }

        /// <summary>
        /// Hides and then disposes the window, so no test leaves one open.
        /// </summary>
        public void Dispose() { F.Hide(); F.Dispose(); }
    }

    public class PlanTests
    {
        [Fact]
        public void FamilyButtonsFillTheList()
        {
            using (Designer d = new Designer())
            {
                ListView list = d.Get<ListView>("listElements");
                d.Click("button4_Click");
                // button4 fills the list with catalogue articles, EN001 among them.
                Assert.Contains(list.Items.Cast(), i => i.Text.StartsWith("EN001"));
                d.Click("button8_Click");
                Assert.Equal("NEW", list.Items[0].ImageKey);
                // After button8, the first item has image key NEW and one item is named STD, the
                // name the picture drop below uses.
                Assert.Contains(list.Items.Cast(), i => i.Name == "STD");
            }
        }

        [Fact]
        public void DropComponentPiecesPackAndPicture()
        {
            using (Designer d = new Designer())
            {
                cComposant lamp = d.DropArticle("EN001", 200, 200);
                Assert.True(d.Get<bool>("isModified"));
                // 40 px up and left of the (200, 200) drop point gives (160, 160). The size is 55
                // × 55.
                Assert.Equal(new RectangleF(160, 160, 55, 55), new RectangleF(lamp.X, lamp.Y, lamp.Width, lamp.Height));
                Assert.True(lamp.hasWire);
                // With no pan and coef 1, zone pixels equal drawing units, so the wire end in zone
                // pixels hits hand 10.
                Assert.Equal(10, lamp.CheckHandSelection(d.WireEnd(lamp).X, d.WireEnd(lamp).Y, PointF.Empty, 1f));
                // The private _img field is set once the component has been dropped.
                Assert.NotNull(typeof(cComposant).GetField("_img", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lamp));

                d.Drop("SP003 - x", 400, 200);
                // One SP003 drop gives three components with that ref.
                Assert.Equal(3, d.Items<cComposant>().FindAll(c => c.Ref == "SP003").Count);

                d.Drop("KT001 - x", 600, 200);
                List<cComposant> pack = d.Items<cComposant>().FindAll(c => c.inPack);
                // KT001 drops as its contents, each inPack with refPack KT001 and one shared
                // idPack. No KT001 component is made.
                Assert.Equal(new[] { "AL012", "SP001", "SP001" }, pack.ConvertAll(c => c.Ref).ToArray());
                Assert.All(pack, c => Assert.Equal("KT001", c.refPack));
                Assert.All(pack, c => Assert.Equal(pack[0].idPack, c.idPack));
                Assert.DoesNotContain(d.Items<cComposant>(), c => c.Ref == "KT001");

                // An empty text with name STD and image key wall.png gives a cPicture.
                d.Drop("", 300, 400, "STD", "wall.png");
                cPicture picture = d.Items<cPicture>()[0];
                Assert.EndsWith("wall.png", picture.filepath);

                // the dropped item is the one a drag moves
                d.Down(picture.X + 5, picture.Y + 5); d.Move(picture.X + 25, picture.Y + 5); d.Up(picture.X + 25, picture.Y + 5);
                // The picture dropped at x = 300 sat at 260. Dragged 20 px right, it is at 280,
                // while the component stays at 160, so the press picked the picture only.
                Assert.Equal(280, picture.X);
                Assert.Equal(160, lamp.X);
            }
        }

        [Fact]
        public void CablesConnectAndFollowTheMovedComponent()
        {
            using (Designer d = new Designer())
            {
                cComposant source = d.DropArticle("AL012", 140, 140);
                cComposant lamp = d.DropArticle("EN001", 440, 140);
                PointF end = d.WireEnd(lamp);

                // a cable with fixed points dropped onto the source connects its input to it
                d.Drop("YS002 - x", 100 + 10, 100 + 30);
                // The YS002 drop point (110, 130) is 10 right of and 30 below the source's top
                // left corner (100, 100), so it falls on the source. The cable takes the source's
                // one output.
                cCable fixedCable = d.Items<cCable>()[0];
                Assert.Equal(3, fixedCable.GetNbPoints());
                Assert.Single(d.Page.ConnectElt.getConnectedElements(source));
                Assert.Equal(1, source.OutputsUsed);

                // a cable drawn point by point, ended on the lamp's wire end
                d.Drop("CA001 - x", 300 + 10, 300 + 30);
                cCable drawn = d.Items<cCable>().Find(c => c.Ref == "CA001");
                // CA001 dropped on the empty plan starts a cable. Each release while hovering adds
                // the point under the pointer, so (350, 320) becomes its second point.
                d.Move(350, 320, MouseButtons.None);
                d.Up(350, 320);
                Assert.Equal(new PointF(350, 320), drawn.GetPoints()[1]);
                d.Move(end.X, end.Y, MouseButtons.None);
                d.Up(end.X, end.Y);
                // Ending on the wire end closes the cable: state goes back to 0, the lamp's input
                // is used and the last point equals the wire end.
                Assert.Equal(0, d.Get<int>("state"));
                Assert.Equal(1, lamp.InputsUsed);
                Assert.Equal(lamp.GetHandWire(), drawn.GetPoints()[drawn.GetPoints().Count - 1]);

                // moving the lamp drags the cable end along
                d.Down(lamp.X + 20, lamp.Y + 20);
                // The first press and release only select the lamp. The second press drags it by
                // (30, 40), and the release reads lamp.X and lamp.Y after the move, so it happens
                // at the new place.
                d.Up(lamp.X + 20, lamp.Y + 20);
                d.Down(lamp.X + 20, lamp.Y + 20);
                d.Move(lamp.X + 50, lamp.Y + 60);
                d.Up(lamp.X + 20, lamp.Y + 20);
                Assert.Equal(lamp.GetHandWire(), drawn.GetPoints()[drawn.GetPoints().Count - 1]);

                // moving the cable away disconnects it
                PointF p = new PointF((drawn.GetPoints()[0].X + drawn.GetPoints()[1].X) / 2, (drawn.GetPoints()[0].Y + drawn.GetPoints()[1].Y) / 2);
                // p is the middle of the cable's first segment. One click selects the cable and
                // the next drags it by (5, 80).
                d.Down(p.X, p.Y);
                d.Up(p.X, p.Y);
                d.Down(p.X, p.Y);
                d.Move(p.X + 5, p.Y + 80);
                d.Up(p.X + 5, p.Y + 80);
                Assert.Equal(0, lamp.InputsUsed);
                Assert.Empty(d.Page.ConnectElt.getConnectedElements(lamp));
            }
        }

        [Fact]
        public void ShapesAndPenSize()
        {
            using (Designer d = new Designer())
            {
                d.Click("toolStripRectangle_Click");
                d.Drag(10, 10, 110, 60);
                d.Click("toolStripEllipse_Click");
                d.Drag(200, 10, 300, 60);
                d.Click("toolStripLine_Click");
                // A freehand line keeps the press point and each move, which gives 3 points.
                d.Down(10, 200); d.Move(20, 210); d.Move(40, 205); d.Up(40, 205);
                d.Click("toolStripButtonStraitLine_Click");
                // A straight line keeps only the press point and the last position, so (20, 310)
                // is dropped and (90, 350) is its end.
                d.Down(10, 300); d.Move(20, 310); d.Move(90, 350); d.Up(90, 350);
                // A second straight line, vertical at x = 500 from y = 100 to 300, which becomes
                // the third cLines.
                d.Down(500, 100); d.Move(500, 200); d.Move(500, 300); d.Up(500, 300);
                // a straight vertical line is picked by a click beside its middle
                d.Click("toolStripSelect_Click");
                // The press on the empty plan clears the selection. (501, 200) is 1 px right of
                // the vertical line's middle.
                d.Down(800, 500); d.Up(800, 500);
                d.Down(501, 200); d.Up(501, 200);
                Assert.Same(d.Items<cLines>()[2], d.Get<cElement>("_SelectedElt"));
                d.Key(Keys.Control | Keys.A);
                // The pen size handler takes the width from the sender's Tag, here 5.
                ToolStripMenuItem size = new ToolStripMenuItem { Tag = 5 };
                d.Call("toolStripPenSize_Click", size, EventArgs.Empty);
                // each selected shape gets its own pen
                Assert.NotSame(d.Items<cRectangle>()[0].pen, d.Items<cEllipse>()[0].pen);

                cRectangle r = d.Items<cRectangle>()[0];
                // Dragged from (10, 10) to (110, 60), the rectangle is 101 × 51: 110 − 10 + 1 and
                // 60 − 10 + 1.
                Assert.Equal(new RectangleF(10, 10, 101, 51), new RectangleF(r.X, r.Y, r.Width, r.Height));
                Assert.Single(d.Items<cEllipse>());
                List<cLines> lines = d.Items<cLines>();
                Assert.Equal(3, lines[0].GetNbPoints());
                Assert.Equal(new PointF(90, 350), lines[1].GetPoints()[1]);
                Assert.Equal(2, lines[1].GetNbPoints());
                // The window's current pen is set to width 5 too.
                Assert.Equal(5, d.Get<Pen>("myPen").Width);

                // a pasted line moved by an arrow key leaves the original where it was
                d.Key(Keys.Control | Keys.C);
                d.Key(Keys.Control | Keys.V);
                d.Key(Keys.Right, false);
                Assert.Equal(new PointF(10, 200), lines[0].GetPoints()[0]);
                Assert.Equal(new PointF(11, 200), d.Items<cLines>()[3].GetPoints()[0]);
            }
        }

        [Fact]
        public void EditSelectionWithMouseAndKeys()
        {
            using (Designer d = new Designer())
            {
                // Ctrl+C before anything was selected copies nothing
                d.Key(Keys.Control | Keys.C);
                d.Click("toolStripRectangle_Click");
                d.Drag(10, 10, 110, 60);
                // Two rectangles: x 10 to 111 and x 200 to 301.
                d.Drag(200, 10, 300, 60);
                d.Click("toolStripSelect_Click");
                List<cRectangle> r = d.Items<cRectangle>();

                // select, resize by the bottom right handle, move with an arrow key
                d.Down(50, 30); d.Up(50, 30);
                // The first click selects r[0], whose bottom right corner is (111, 61), that is 10
                // + 101 and 10 + 51. Dragging that corner by (20, 10) gives 121 × 61.
                d.Down(111, 61); d.Move(131, 71); d.Up(131, 71);
                Assert.Equal(new SizeF(121, 61), new SizeF(r[0].Width, r[0].Height));
                // ProcessDialogKey returning false means the window does not use Right for itself,
                // so the key goes on to the key handlers.
                Assert.False((bool)d.Call("ProcessDialogKey", Keys.Right));
                d.Key(Keys.Right, false);
                // Right moves the selected rectangle by 1 unit, from x = 10 to 11.
                Assert.Equal(11, r[0].X);

                // send back / bring to front
                d.Click("toolStripButtonBack_Click");
                // With two elements, back gives Order 0 and front gives 1.
                Assert.Equal(0, r[0].Order);
                d.Click("toolStripButtonFront_Click");
                Assert.Equal(1, r[0].Order);

                // select all, copy, paste, delete
                d.Key(Keys.Control | Keys.A);
                d.Key(Keys.Control | Keys.C);
                // isModified is cleared so that the paste alone must set it again.
                d.Set("isModified", false);
                d.Key(Keys.Control | Keys.V);
                Assert.True(d.Get<bool>("isModified"));
                Assert.Equal(4, d.Page.Items().Count);
                // Four items after the paste. The copy of r[1] is the third item and sits 10 to
                // its right.
                Assert.Equal(r[1].X + 10, d.Page.Items()[2].X);
                // a copy has its own pen
                Assert.NotSame(r[1].pen, d.Page.Items()[2].pen);
                // a click on the empty plan drops the selection: Ctrl+click then Delete keeps r[0]
                d.Down(16, 16); d.Up(16, 16);
                // (16, 16) is inside r[0], which now spans x 11 to 132, and (205, 15) is inside
                // r[1].
                d.Down(500, 400); d.Up(500, 400);
                d.CtrlClick(205, 15);
                d.Key(Keys.Delete);
                Assert.Equal(3, d.Page.Items().Count);
                Assert.Contains(r[0], d.Page.Items());
                d.Key(Keys.Control | Keys.A);
                d.Set("isModified", false);
                d.Key(Keys.Delete);
                Assert.True(d.Get<bool>("isModified"));
                Assert.Empty(d.Page.Items());

                // zoom and pan
                d.Click("toolStripButtonZoomP_Click");
                // Zoom in takes the coef from 1 to 1.2, compared to 3 decimals, and zoom out
                // brings it back.
                Assert.Equal(1.2f, d.Get<float>("_DrawingCoef"), 3);
                d.Click("toolStripButtonZoomM_Click");
                d.Click("toolStripButtonMove_Click");
                PointF before = d.Get<PointF>("_DrawingTopLeft");
                d.Down(300, 300); d.Move(280, 290);
                // In move mode, moving the pointer by (−20, −10) shifts the view's top left by
                // (+20, +10).
                Assert.Equal(new PointF(before.X + 20, before.Y + 10), d.Get<PointF>("_DrawingTopLeft"));

                // zoomed in and scrolled to the end, the far right of the plan is in view
                d.Click("toolStripRectangle_Click");
                // A rectangle near x = 2000, then the zoom goes back in to 1.2.
                d.Drag(1900, 10, 2000, 60);
                d.Click("toolStripButtonZoomP_Click");
                HScrollBar h = d.Get<HScrollBar>("hScrollBar1");
                h.Value = h.Maximum;
                cRectangle far = d.Items<cRectangle>()[0];
                // With the scroll bar at its maximum, the rectangle's right edge, mapped to zone
                // pixels at 1.2, must lie within the zone's width.
                Assert.InRange(far.GetX(far.X + far.Width, d.Get<PointF>("_DrawingTopLeft"), 1.2f), 0, d.Get<Control>("DrawingZone").Width);
            }
        }

        [Fact]
        public void CheckWiringAndSwitchOn()
        {
            using (Designer d = new Designer())
            {
                cComposant lamp = d.DropArticle("EN001", 440, 140);
                d.Down(800, 500); d.Up(800, 500);
                // A lone EN001 yields the CHECK3 message in the current language and leaves
                // _checkConnectivity false.
                cProjectErrors er = (cProjectErrors)d.Call("CheckProjectValidity", false);
                Assert.Equal(Program.lang.GetLabel("CELEMENTSLIST.CHECK3"), er._Message);
                Assert.False(d.Get<bool>("_checkConnectivity"));

                cComposant source = d.DropArticle("AL012", 140, 140);
                // Connects the lamp's hand 10 to the source's hand 0 directly in the page's
                // connection list, without the mouse.
                d.Page.ConnectElt.Add(new cConnections(lamp, 10, source, 0));
                // A null result means the check found no error.
                Assert.Null(d.Call("CheckProjectValidity", false));
                Assert.True(d.Get<bool>("_checkConnectivity"));

                // Setting Checked raises the box's change event. After it the lamp is lit and
                // DrawWire is off.
                d.Get<CheckBox>("checkBoxSwitchOn").Checked = true;
                Assert.True((bool)typeof(cComposant).GetField("_allume", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lamp));
                Assert.False(d.Get<bool>("DrawWire"));
            }
        }

        [Fact]
        public void PagesKeepTheirOwnElements()
        {
            using (Designer d = new Designer())
            {
                // page 1 renamed before any click on the plan
                ComboBox pages = d.Get<ToolStripComboBox>("toolPages").ComboBox;
                // SelectedIndex −1 first, so the typed text names the page instead of choosing an
                // entry. The '\r' key press commits the name.
                pages.SelectedIndex = -1;
                pages.Text = "Hall";
                d.Call("toolPages_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal("Hall", d.Page.tabname);
                d.DropArticle("EN001", 200, 200);
                d.Set("isModified", false);
                // The new page becomes the current one, empty, and marks the project modified.
                d.Click("toolNewPage_Click");
                Assert.True(d.Get<bool>("isModified"));
                Assert.Empty(d.Page.Items());
                d.Click("toolStripRectangle_Click");
                d.Drag(10, 10, 110, 60);
                pages.SelectedIndex = -1;
                pages.Text = "Garden";
                d.Call("toolPages_KeyPress", null, new KeyPressEventArgs('\r'));
                // Previous shows page 1 with its component and next shows page 2 with its
                // rectangle and name.
                d.Click("toolPagePrev_Click");
                Assert.IsType<cComposant>(Assert.Single(d.Page.Items()));
                d.Click("toolPageNext_Click");
                Assert.IsType<cRectangle>(Assert.Single(d.Page.Items()));
                Assert.Equal("Garden", d.Page.tabname);

                // New from page 2, answering No to the save prompt
                new Ui().Answer("No").Run(() => d.Click("toolStripButtonNew_Click"));
                Assert.Single(d.Get<List<cElementsList>>("_tabelt"));
                Assert.Empty(d.Page.Items());
            }
        }

        [Fact]
        public void SavedProjectReopensFromTheCommandLine()
        {
            // The Guid in "N" form gives a name unique to this run.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pec");
            using (Designer d = new Designer())
            {
                cComposant source = d.DropArticle("AL012", 140, 140);
                cComposant lamp = d.DropArticle("EN001", 440, 140);
                d.Page.ConnectElt.Add(new cConnections(lamp, 10, source, 0));
                lamp.RefOption = "EN002";
                lamp.Couleur = 1;
                // A text element added straight to page 1, to check its text and alignment come
                // back.
                d.Page.AddItem(new cTexte { X = 5, Y = 5, Width = 50, Height = 50, text = "Hall", font = new Font("Arial", 10), fontcolor = new SolidBrush(Color.Red), alignement = 1 });
                d.Click("toolNewPage_Click");
                d.Click("toolStripRectangle_Click");
                d.Drag(10, 10, 110, 60);
                d.Drop("KT001 - x", 600, 300);
                d.Set("_projectFileName", file);
                // Ctrl+S saves to the _projectFileName set just before. After the save the project
                // is no longer modified.
                d.Key(Keys.Control | Keys.S);
                Assert.False(d.Get<bool>("isModified"));
            }
            // The file goes to the constructor of a new window.
            using (Designer d = new Designer(file))
            {
                List<cElementsList> pages = d.Get<List<cElementsList>>("_tabelt");
                Assert.Equal(2, pages.Count);
                List<cComposant> comps = d.Items<cComposant>();
                cComposant lamp = comps.Find(c => c.Ref == "EN001");
                Assert.Equal("EN002", lamp.RefOption);
                Assert.Equal(1, lamp.Couleur);
                // The lamp's used input comes back as 1, along with the single connection.
                Assert.Equal(1, lamp.InputsUsed);
                Assert.Single(d.Page.ConnectElt.Items());
                List<cElement> pack = pages[1].Items().FindAll(e => e.inPack && e.refPack == "KT001");
                Assert.Equal(3, pack.Count);
                // a new pack gets a new id whatever the page
                Assert.Equal(pack[0].idPack, d.Get<int>("newIdPack"));
                cTexte t = d.Items<cTexte>()[0];
                Assert.Equal("Hall", t.text);
                Assert.Equal(1, t.alignement);
                Assert.IsType<cRectangle>(pages[1].Items()[0]);
            }
        }

        [Fact]
        public void PrintFitsThePageOntoTheMargins()
        {
            using (Designer d = new Designer())
            using (Bitmap paper = new Bitmap(500, 500))
            using (Graphics g = Graphics.FromImage(paper))
            {
                g.Clear(Color.White);
                // A 100 × 50 black rectangle at the origin, printed on 500 × 500 paper whose
                // margin bounds are 400 × 400 at (50, 50).
                d.Page.AddItem(new cRectangle { X = 0, Y = 0, Width = 100, Height = 50, brush = new SolidBrush(Color.Black) });
                d.Call("pd_PrintPage", null, new PrintPageEventArgs(g, new Rectangle(50, 50, 400, 400), new Rectangle(0, 0, 500, 500), new PageSettings()));
                // Scaled by 4 to the 400 px margin width, the rectangle covers x 50 to 450 and y
                // 50 to 250. (60, 60) and (440, 240) fall inside; (45, 60) and (460, 60) lie left
                // and right of the margins.
                Assert.Equal(Color.Black.ToArgb(), paper.GetPixel(60, 60).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), paper.GetPixel(440, 240).ToArgb());
                Assert.Equal(Color.White.ToArgb(), paper.GetPixel(45, 60).ToArgb());
                Assert.Equal(Color.White.ToArgb(), paper.GetPixel(460, 60).ToArgb());
                // Printing leaves the window's coef at 1.
                Assert.Equal(1f, d.Get<float>("_DrawingCoef"));
            }
        }

        [Fact]
        public void ArticleDialogStoresTheChosenOption()
        {
            using (Designer d = new Designer())
            using (FormDesignArt fda = new FormDesignArt())
            {
                cArticlesList arts = d.Get<cArticlesList>("_artList");
                // The dialog is given the window's article list.
                fda._artlist = arts;
                fda._optionRef = "";
                fda.LoadArticle(arts.Items["EN001"]);
                ComboBox options = (ComboBox)typeof(FormDesignArt).GetField("cbOption", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fda);
                // the article's own picture is gone: the option is still taken
                File.Delete(cServices.AppFolder + @"images\" + arts.Items["EN001"].Image);
                // Choosing option index 1 and then button1 stores EN002 and that article's Couleur
                // on the dialog.
                options.SelectedIndex = 1;
                typeof(FormDesignArt).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fda, new object[] { null, EventArgs.Empty });
                Assert.True(fda.Ok);
                Assert.Equal("EN002", fda._optionRef);
                Assert.Equal(arts.Items["EN002"].Couleur, fda._optionCouleur);
            }
        }

        [Fact]
        public void LinkButtonsHideWithoutLink()
        {
            using (Designer d = new Designer())
            {
                // On the fresh folder's config, the first video button shows and the second is
                // hidden.
                Assert.True(d.Get<Control>("bt_Video1").Visible);
                Assert.False(d.Get<Control>("bt_Video2").Visible);
                Program.config.urlVideo1 = "";
                // With the first link cleared, Format_Buttons_Header hides its button while the
                // tutorial button stays.
                d.Call("Format_Buttons_Header");
                Assert.False(d.Get<Control>("bt_Video1").Visible);
                Assert.True(d.Get<Control>("bt_Tuto").Visible);
            }
        }
    }

    internal static class ListViewExtensions
    {
        /// <summary>
        /// ListViewItemCollection gives untyped items. This yields them as ListViewItem so
        /// Assert.Contains can take a typed predicate.
        /// </summary>
        public static IEnumerable<ListViewItem> Cast(this ListView.ListViewItemCollection items)
        {
            foreach (ListViewItem i in items) yield return i;
        }
    }
}
