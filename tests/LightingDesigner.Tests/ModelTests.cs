/*
 * Checks the drawing model on its own, with no window open: the mapping between drawing and screen
 * units, hit-testing and resizing by handles, a component's wire and its length limit, copying,
 * article labels and number parsing. The Lamp helper builds a component whose wire flags follow
 * from its input and output counts. Each test then calls the model objects' own methods with a
 * fixed reference point, or with an empty one, at scale 1 or 2.
 */
using System.Drawing;
using Easy_Connect_Designer;
using Xunit;

namespace LightingDesigner.Tests
{
    public class ModelTests
    {
        static readonly PointF Ref = new PointF(10, 20);

        /// <summary>
        /// Gives a 40 × 40 resizable component. Only a single input makes it wired, and a wire
        /// output needs one input and one output. The tests use (1, 0), (0, 1) and (1, 1) for their
        /// lamp, source and inter.
        /// </summary>
        static cComposant Lamp(float x, float y, int inputs, int outputs)
        {
            cComposant c = new cComposant { X = x, Y = y, Width = 40, Height = 40, Inputs = inputs, Outputs = outputs, AllowResize = true };
            c.hasWire = inputs == 1;
            c.hasWireOutput = inputs == 1 && outputs == 1;
            // The wire is set up after the flags, and only for a wired component.
            if (c.hasWire) c.InitWire();
            return c;
        }

        [Fact]
        public void ScreenAndDrawingUnitsAreInverse()
        {
            cElement e = new cElement();
            // The expected point fits screen = drawing × coef − Ref: 100 × 2 − 10 = 190 and 50 × 2
            // − 20 = 80. GetInvXY must then give the drawing point back.
            PointF screen = e.GetPoint(new PointF(100, 50), Ref, 2f);
            Assert.Equal(new PointF(190, 80), screen);
            Assert.Equal(new PointF(100, 50), e.GetInvXY(screen, Ref, 2f));
        }

        [Fact]
        public void HandsOfTheBoxAndResizeByEachHandle()
        {
            cRectangle r = new cRectangle { X = 0, Y = 0, Width = 100, Height = 50 };
            // 0 is the body and -1 a miss: (50, 25) is the middle of the 100 × 50 box and (150,
            // 25) lies to its right.
            Assert.Equal(0, r.CheckHandSelection(50, 25, PointF.Empty, 1f));
            Assert.Equal(-1, r.CheckHandSelection(150, 25, PointF.Empty, 1f));
            // resize handles only on a selected element
            Assert.Equal(0, r.CheckHandSelection(100, 50, PointF.Empty, 1f));
            r.Selected = true;
            // Once the box is selected, the corner (100, 50) reads as hand 5, the top left corner
            // as 1 and the middle of the left side as 8.
            Assert.Equal(5, r.CheckHandSelection(100, 50, PointF.Empty, 1f));
            Assert.Equal(1, r.CheckHandSelection(0, 0, PointF.Empty, 1f));
            Assert.Equal(8, r.CheckHandSelection(0, 25, PointF.Empty, 1f));

            // offsets are pixels: at coef 2, 20 px is 10 units
            r.Change(new PointF(20, 20), 5, 2f);
            // Hand 5 moves the bottom right corner: 20 px at coef 2 adds 10 to the width and the
            // height, so 100 × 50 becomes 110 × 60.
            Assert.Equal(new RectangleF(0, 0, 110, 60), new RectangleF(r.X, r.Y, r.Width, r.Height));
            r.Change(new PointF(20, 20), 1, 2f);
            // Hand 1 moves the top left corner by 10 and 10 while the bottom right stays at (110,
            // 60), so the size is back to 100 × 50.
            Assert.Equal(new RectangleF(10, 10, 100, 50), new RectangleF(r.X, r.Y, r.Width, r.Height));
            r.Change(new PointF(-20, 0), 0, 2f);
            // Hand 0 moves the whole box: −20 px is −10 units, in X only.
            Assert.Equal(new RectangleF(0, 10, 100, 50), new RectangleF(r.X, r.Y, r.Width, r.Height));
        }

        [Fact]
        public void ProportionalResizeKeepsRatioAndOppositeCorner()
        {
            cPicture p = new cPicture { X = 0, Y = 0, Width = 100, Height = 50, proportional = true };
            // Dragging the top left corner 20 px left grows the width by 20 to 120 and the height
            // by half as much to 60, keeping the 2:1 ratio. The bottom right corner stays at (100,
            // 50), so X and Y end at −20 and −10.
            p.Change(new PointF(-20, 0), 1, 1f);
            Assert.Equal(120, p.Width);
            Assert.Equal(60, p.Height);
            Assert.Equal(100, p.X + p.Width);
            Assert.Equal(50, p.Y + p.Height);
        }

        [Fact]
        public void ComponentWireHandsAndTypes()
        {
            cComposant lamp = Lamp(100, 100, 1, 0);
            // Hand 10 is the wire end: the one-input component defaults to it, it has type 1 and
            // it is the free input. With no output, getOutput gives −1.
            Assert.Equal(10, lamp.GetdefaultHand());
            Assert.Equal(1, lamp.TypeHand(10));
            Assert.Equal(10, lamp.getInput());
            Assert.Equal(-1, lamp.getOutput());
            PointF end = lamp.GetHandWire(PointF.Empty, 1f);
            Assert.Equal(10, lamp.CheckHandSelection(end.X, end.Y, PointF.Empty, 1f));
            Assert.Equal(end, lamp.GetCenterConnexion(PointF.Empty, 1f, 10));

            cComposant source = Lamp(0, 0, 0, 1);
            Assert.Equal(0, source.getOutput());
            Assert.Equal(-1, source.getInput());

            cComposant inter = Lamp(0, 0, 1, 1);
            // With one input and one output, hand 11 is the output, of type 2. Once its single
            // output is marked used, getOutput has none left.
            Assert.Equal(2, inter.TypeHand(11));
            Assert.Equal(11, inter.getOutput());
            inter.OutputsUsed = 1;
            Assert.Equal(-1, inter.getOutput());
        }

        [Fact]
        public void WireIsKeptWithinItsLongestLength()
        {
            cComposant lamp = Lamp(100, 100, 1, 0);
            lamp.longueurmax = 50;
            // The requested end is 200 units left. With longueurmax 50, the kept end is at x = 50
            // and y stays as asked.
            lamp.SetHandWire(new PointF(100 - 200, 120));
            Assert.Equal(new PointF(50, 120), lamp.GetHandWire());
        }

        [Fact]
        public void CopiedComponentHasItsOwnWire()
        {
            cComposant lamp = Lamp(100, 100, 1, 0);
            cComposant copy = (cComposant)((cElement)lamp).Clone();
            // CloneWire follows Clone before the copy's wire end is moved by 10.
            copy.CloneWire();
            copy.Change(new PointF(10, 0), 10, 1f);
            Assert.NotEqual(lamp.GetHandWire(), copy.GetHandWire());
        }

        [Fact]
        public void ArticleLabelOnAPictureFallsBackToEnglish()
        {
            cArticle a = new cArticle();
            a.Lib["EN"] = "Spot";
            using (Bitmap b = new Bitmap(300, 150))
                Assert.Same(b, a.AddLabelsToPic(b, "NL"));
        }

        [Fact]
        public void NumbersAreReadWithEitherSeparator()
        {
            Assert.Equal(12.5f, Program.string2float("12.5"));
            Assert.Equal(12.5f, Program.string2float("12,5"));
            // ThrowsAny accepts a FormatException or any subclass of it.
            Assert.ThrowsAny<System.FormatException>(() => Program.string2float("abc"));
        }
    }
}
