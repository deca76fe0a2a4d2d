/*
 * Models a cable as a polyline of model-space points inherited from cLines, drawn on a GDI+
 * Graphics through a reference offset and a zoom coefficient. Each point is addressed by a hand
 * number equal to its index plus 10, while hand 0 means the body and -1 means nothing was hit.
 * CheckHandSelection produces these numbers, and Change, GetCenterConnexion, TypeHand,
 * HandConnectable, getInput and getOutput consume them. The first point acts as the input end and
 * the last Outputs points as output ends. Draw layers a halo, three shaded strokes, a length
 * label, end markers and, when selected, an image from ImgPath.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Easy_Connect_Designer
{
    class cCable : cLines
    {
        #region Public Members
        public string Ref;
        /// <summary>
        /// Backslashes in this path are swapped for the platform separator before every load, so
        /// stored paths may use either form.
        /// </summary>
        public string ImgPath;
        /// <summary>
        /// Shown in the label rounded to one decimal, formatted with the current culture, with Unit
        /// appended directly after it.
        /// </summary>
        public double Long;
        public string Unit;
        #endregion

        #region Contructor

        public cCable()
        {
        }

        /// <summary>
        /// Points run diagonally from (X,Y), ten model units apart on each axis; with 3 points they
        /// are (X,Y), (X+10,Y+10) and (X+20,Y+20).
        /// </summary>
        public void InitPoint(int nbPoints)
        {
            int ecart = 10;
            for (int i = 0; i < nbPoints; i++)
            {
                PointF p = new PointF(X + i * ecart, Y + i * ecart);
                Add(p);
            }
        }

        /// <summary>
        /// Falls back to the blank 50x50 bitmap when loading fails, including a null ImgPath,
        /// because every exception is swallowed.
        /// </summary>
        public Bitmap CreateMiniature()
        {
            Bitmap i = new Bitmap(50, 50);
            
            try
            {
                using (Image src = Image.FromFile(ImgPath.Replace('\\', System.IO.Path.DirectorySeparatorChar)))
                {
                    Bitmap m = new Bitmap(src, new Size(50,50));
                    // The placeholder is released only once the scaled copy exists, so a failed
                    // load still returns a usable bitmap.
                    i.Dispose();
                    i = m;
                }
                i.MakeTransparent();
            }
            catch(Exception){}
            return i;
        }
        #endregion

        #region Draw

        /// <summary>
        /// Each model point is mapped to screen space once into l, and the halo, the strokes and
        /// the label all reuse that list.
        /// </summary>
        public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
        {
            // The pen is created on first draw and reused afterwards, so its width comes from the
            // coefficient in effect on that first call.
            if (pen == null)
            {
                pen = new Pen(Color.Black, 1 * _Coef);
            }
            if (pen != null)
            {
                List<PointF> l = new List<PointF>();
                foreach (PointF p in _Points)
                {
                    l.Add(GetPoint(p, _pRef, _Coef));
                }
                if (Selected)
                {
                    // A failed image load is ignored, and so is an empty point list, whose l[0]
                    // lookup throws inside this try.
                    try
                    {
                        using (Bitmap img = new Bitmap(ImgPath.Replace('\\', System.IO.Path.DirectorySeparatorChar)))
                        {
                            img.MakeTransparent();
                            g.DrawImage(img, l[0].X - 40 * _Coef, l[0].Y, 36 * _Coef, 35 * _Coef);
                        }
                    }
                    catch (Exception) { }
                    if (l.Count > 1)
                        using (Pen halo = new Pen(Color.White, pen.Width + 2)) g.DrawLines(halo, l.ToArray());
                }
                else
                {
                    Color c;
                    int width;

                    // Error wins over Highlight: a cable with both flags set gets a red halo.
                    if (Highlight || Error)
                    {
                        if (Error)
                            c= Color.Red;
                        else
                            c = Color.Green;

                        // The extra width is truncated to an int, so at coefficient 1.3 the halo
                        // grows by 5 pixels instead of 5.2.
                        width=(int)(4*_Coef);
                    }
                    else
                    {
                        c = Color.Gray;
                        width=(int)(2*_Coef);
                    }
                    if (l.Count > 1)
                        using (Pen halo = new Pen(c,pen.Width + width)) g.DrawLines(halo, l.ToArray());
                }
                // The three strokes share one path and get lighter and thinner: each colour
                // channel is raised by 25 and then 50, capped at 255, and the widths use the
                // rounded 66% and 33% of the pen width; a pen width of 3 gives inner widths of 2
                // and 1 before scaling.
                if (l.Count > 1)
                {
                    //Draw Normal
                    Pen p = new Pen(pen.Color, pen.Width*_Coef);

                    //Draw Interior line
                    Pen p2 = new Pen( Color.FromArgb(Math.Min(pen.Color.R+25,255),Math.Min(pen.Color.G+25,255),Math.Min(pen.Color.B+25,255)), (int)Math.Round(pen.Width * 0.66) * _Coef);
                    Pen p3 = new Pen( Color.FromArgb(Math.Min(pen.Color.R+50,255), Math.Min( pen.Color.G+50,255), Math.Min(pen.Color.B+50,255)), (int)Math.Round(pen.Width * 0.33) * _Coef);
                    System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();

                    GP.AddLines(l.ToArray());

                    //Draw exterior line
                    g.DrawPath(p, GP);
                    g.DrawPath(p2, GP);
                    g.DrawPath(p3, GP);
                    p.Dispose(); p2.Dispose(); p3.Dispose(); GP.Dispose();

                    //Draw Round & Long
                    DrawBulle(ref g, _pRef, _Coef,l,Selected);
                }
            }
            // End markers are drawn after the strokes so they sit on top of the line, and they are
            // drawn even when there are fewer than two points.
            DrawExtremites(ref g, _pRef, _Coef);
            if (Selected)
            {
                foreach (PointF p in _Points)
                    DrawSelectionHand(ref g, GetPoint(p, _pRef, _Coef), _Coef);
            }
        }

        private void DrawExtremites(ref Graphics g, PointF _pRef, float _Coef)
        {
            // A cable with no inputs and exactly one output shows its first point as a plug;
            // otherwise it shows an input dot.
            if ((Inputs == 0) && (Outputs == 1))
                DrawPlug(ref g, _pRef, _Coef, _Points[0], Selected);
            else
                DrawInput(ref g, _pRef, _Coef, _Points[0], Selected);
            // The loop walks backwards over the last Outputs points, and the i >= 0 check stops it
            // when Outputs exceeds the point count.
            for (int i = (_Points.Count - 1); i >= _Points.Count - Outputs; i--)
            {
                if (i >= 0)
                    DrawOutput(ref g, _pRef, _Coef, _Points[i], Selected);
            }
        }

        public bool isExtremite(int _Hand)
        {
            // With 4 points the hands are 10 to 13, so only 10 and 13 count as ends.
            if (_Hand == 10 || _Hand == _Points.Count + 9)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Besides the line itself, a small square around the first and the last point also counts
        /// as a hit, so the ends stay grabbable.
        /// </summary>
        public override bool CheckSelection(float _X, float _Y, PointF _pRef,float _Coef)
        {
            //check ligne
            bool Check = base.CheckSelection(_X, _Y, _pRef, _Coef);

            //check extremité
            if (_Points.Count > 0)
            {
                if (!Check)
                    Check = CheckINRec(_X, _Y, GetRectangleFromPoint(_Points[0], 3, _Coef), _pRef, _Coef);
                if (!Check)
                    Check = CheckINRec(_X, _Y, GetRectangleFromPoint(_Points[_Points.Count - 1], 3, _Coef), _pRef, _Coef);
            }
            return Check;
        }

        /// <summary>
        /// The point arrives in screen coordinates and is converted back to model space before it
        /// is stored.
        /// </summary>
        public void SetPoint(int _numPoint, PointF _p, PointF _pRef, float _Coef)
        {
            Set(GetInvXY(_p, _pRef,_Coef), _numPoint);
        }

        public override PointF GetCenterConnexion(PointF _pRef, float _Coef, int _Hand)
        {
            if (_Hand == 10)
                return GetPoint(_Points[0], _pRef, _Coef);
            else
            {
                // With several outputs each hand maps to its own point; otherwise any hand other
                // than 10 resolves to the last point.
                if (Outputs > 1)
                    return GetPoint(_Points[_Hand - 10], _pRef, _Coef);
                else
                    return GetPoint(_Points[_Points.Count - 1], _pRef, _Coef);
            }
        }

        public bool HandConnectable(int _Hand)
        {
            // A single-output cable connects only at its two ends, while any other output count
            // allows every point from 10 to Count+9.
            if (Outputs == 1)
            {
                if (_Hand == 10 || _Hand == _Points.Count + 9)
                    return true;
                else
                    return false;
            }
            else
            {
                if (_Hand >= 10 && _Hand <= _Points.Count + 9)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Points are tested in list order, so when handle squares overlap the lowest index wins;
        /// the body test runs only after no handle matched.
        /// </summary>
        public override int CheckHandSelection(float _X, float _Y, PointF _pRef, float _Coef)
        {
            int _Hand = 10;
            foreach (PointF _p in _Points)
            {
                Rectangle r = GetRectangleFromPoint(_p, 3, _Coef);
                if (CheckINRec(_X, _Y, r, _pRef, _Coef))
                    return _Hand;
                _Hand += 1;
            }
            if (CheckSelection(_X, _Y, _pRef, _Coef))
                return 0;

            return -1;
        }

        public override PointF Change(System.Drawing.PointF _Offset, int _Hand, float _Coef)
        {
            float wRapX;
            float wRapY;
            float offW;
            float offH;

            // OldW and OldH are read from the current size, so both ratios come out as 1 and the
            // loop below only shifts points by the change in X and Y.
            float OldX = X;
            float OldY = Y;
            float OldW=Width;
            float OldH=Height;

            if (OldW != 0)
                wRapX = Width / OldW;
            else
                wRapX = 1;

            if (OldH != 0)
                wRapY = Height / OldH;
            else
                wRapY = 1;

            // Screen offsets are divided by the coefficient to get model units; an offset of
            // (30,15) at coefficient 1.5 moves X by 20 and Y by 10, and every point follows.
            if (_Hand == 0)
            {
                X += _Offset.X / _Coef;
                Y += _Offset.Y / _Coef;
            }

            if (_Hand == 1)
            {
                offW = -_Offset.X / _Coef;
                offH = -_Offset.Y / _Coef;
            }
            else if (_Hand == 2)
            {
                offW = 0;
                offH = _Offset.Y / _Coef;
            }
            else if (_Hand == 3)
            {
                offW = 0;
                offH = _Offset.Y / _Coef;
            }
            else if (_Hand == 7)
            {
                offW = -_Offset.X / _Coef;
                offH = 0;
            }
            else if (_Hand == 8)
            {
                offW = -_Offset.X / _Coef;
                offH = 0;
            }
            else
            {
                offW = 0;
                offH = 0;
            }

            for (int i = 0; i < _Points.Count; i++)
            {
                PointF np = new PointF((_Points[i].X - OldX) * wRapX + X, (_Points[i].Y - OldY) * wRapY + Y);
                _Points[i] = np;
            }

            if (_Hand > 9)
            {
                // Only the grabbed point moves; a hand past the last point is ignored.
                int i = _Hand - 10;

                offW = _Offset.X / _Coef;
                offH = _Offset.Y / _Coef;

                if (i < _Points.Count)
                {
                    PointF np = new PointF(_Points[i].X + offW, _Points[i].Y + offH);
                    Set(np, i);
                }
            }
            // The bounds are recomputed from the edited points before returning, which keeps
            // selection and later Change calls consistent.
            CalculeRectangle();
            return new PointF(0, 0);
        }


        private void DrawOutput(ref Graphics g, PointF _pRef, float _Coef, PointF _p, bool _Selected)
        {
            Color c;
            if (Highlight)
                c = Color.Green;
            else
                c = Color.SlateGray;

            RectangleF r = GetRectangleFromPoint(GetPoint(_p, _pRef, _Coef), 4, _Coef);
            g.FillRectangle(new SolidBrush(Color.White), r);
            
            // Outputs are drawn as white squares with an outline, so they can be told apart from
            // the filled input dot.
            g.DrawRectangle(new Pen(c, (float)(1.5 * _Coef)), r.X, r.Y, r.Width, r.Height);
        }

        private void DrawInput(ref Graphics g, PointF _pRef, float _Coef, PointF _p, bool _Selected)
        {
            Color c;
            if (Highlight)
                c = Color.Green;
            else
                c = Color.SlateGray;
            
            //Draw Output Input
            RectangleF r = GetRectangleFromPoint(GetPoint(_p,_pRef,_Coef), 4, _Coef);

            g.FillEllipse(new SolidBrush(c), r);
        }

        /// <summary>
        /// Draws a circle of radius 5 model units with a cross inside it; Dist is cos(45°)*5, about
        /// 3.54, so the cross ends lie on the circle.
        /// </summary>
        private void DrawPlug(ref Graphics g, PointF _pRef, float _Coef, PointF _plug, bool _Selected)
        {
            int Ecart = 5; //between circle and line
            Rectangle r=new Rectangle ((int)GetX((_plug.X-Ecart), _pRef,_Coef), (int)GetY(_plug.Y-Ecart, _pRef, _Coef), (int)(( Ecart * 2 ) * _Coef), (int)(( Ecart * 2 ) * _Coef));
            Pen p = new Pen(new SolidBrush(Color.Black), 2 * _Coef);

            float Dist = (float)(Math.Cos(Math.PI / 4) * Ecart);

            PointF p1 = new PointF(GetX(_plug.X - Dist, _pRef, _Coef), GetY(_plug.Y - Dist, _pRef, _Coef));
            PointF p2 = new PointF(GetX(_plug.X + Dist, _pRef, _Coef), GetY(_plug.Y - Dist, _pRef, _Coef));
            PointF p3 = new PointF(GetX(_plug.X + Dist, _pRef, _Coef), GetY(_plug.Y + Dist, _pRef, _Coef));
            PointF p4 = new PointF(GetX(_plug.X - Dist, _pRef, _Coef), GetY(_plug.Y + Dist, _pRef, _Coef));

            //Fill Round interior
            Brush b;
            
            if (_Selected)
                b = new System.Drawing.SolidBrush(Color.Yellow);
            else 
                b = new System.Drawing.SolidBrush(Color.White);
            g.FillEllipse(b, r);
            //Draw Cross line 
            g.DrawLine(p, p4, p2);
            g.DrawLine(p, p1, p3);
            g.DrawEllipse(p,r);
        }

        /// <summary>
        /// The label sits on the midpoint of the first segment inside a 30 by 15 ellipse. The text
        /// is centred across its width: at coefficient 1, with the midpoint at x = 100 and a text
        /// width of 20, x = 85 + (30 - 20)/2 = 90, so the text spans 90 to 110.
        /// </summary>
        private void DrawBulle(ref Graphics g, PointF _pRef, float _Coef,List<PointF> _l, bool _Selected)
        {
            if (_l.Count > 1)
            {
                PointF Middle = new PointF((_l[0].X + _l[1].X) / 2, (_l[0].Y + _l[1].Y) / 2);

                Font f=new Font("Arial", 7.5f*_Coef, FontStyle.Regular);
                String strLenBa = Math.Round(Long,1).ToString()+Unit;
                PointF p = new PointF((float)Middle.X-15*_Coef+(30*_Coef-(g.MeasureString(strLenBa, f).Width))/2, (float)Middle.Y - 6 * _Coef);

                Brush b;
                if (_Selected)
                    b = new System.Drawing.SolidBrush(Color.Yellow);
                else
                    b = new System.Drawing.SolidBrush(Color.White);
                g.FillEllipse(b, Middle.X-15*_Coef, Middle.Y-7*_Coef, 30 * _Coef, 15 * _Coef);
                g.DrawString(strLenBa, f, new System.Drawing.SolidBrush(Color.Black), p.X, p.Y);
                g.DrawEllipse(new Pen(new System.Drawing.SolidBrush(Color.Black), 1), Middle.X - 15 * _Coef, Middle.Y - 7 * _Coef, 30 * _Coef, 15 * _Coef);
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-type fields such as the point list
        /// and the pen are shared with the copy.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Hand 10 is the first point, the input end.
        /// </summary>
        public override int GetdefaultHand()
        {
            return 10;
        }

        public override int TypeHand(int _hand)
        {
            //Return 0 if hand is not a output hand
            //Return 1 if hand is the input hand
            //Return 2 if hand is an output hand

            if (_hand < 10)
                return 0;
            else if (_hand == 10)
                return 1;
            else
            {
                //Check if hand is an output hand
                for (int i = (_Points.Count - 1) ; i >= _Points.Count - Outputs; i--)
                {
                    // With 5 points and 2 outputs, hands 13 and 14 are outputs; hand 10 is
                    // reported as input even when it also falls in the output range, because it is
                    // checked first.
                    if (i + 10 == _hand)
                        return 2;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gives the last point's hand only for a single-output cable whose output is free; with 4
        /// points that is 13, otherwise -1.
        /// </summary>
        public override int getOutput()
        {
            if (Outputs == 1 && outputAvailable())
                return _Points.Count+9;

            return -1;
        }

        /// <summary>
        /// The input is always the first point, hand 10, when it is free; otherwise -1.
        /// </summary>
        public override int getInput()
        {
            if(inputAvailable())
                return 10;

            return -1;
        }
    }
}
