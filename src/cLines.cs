using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Easy_Connect_Designer
{
	/// <summary>
	/// Polyline element. The bounding box in X, Y, Width and Height is recomputed whenever the
	/// points change through Add, Set or Change.
	/// </summary>
	internal class cLines : cElement
	{
		protected List<PointF> _Points;
		
		public cLines() : base()
		{
			_Points = new List<PointF>();
		}
		
		public void Add( PointF _p )
		{
			_Points.Add( _p );
			CalculeRectangle();
		}
		
		public long GetNbPoints()
		{
			return _Points.Count;
		}
		
		public void Set(PointF _point, int _pos)
		{
		    if (_pos < _Points.Count)
            {
                _Points[_pos] = _point;
                CalculeRectangle();
            }
		}
		
		public float LongeurLigne()
		{
		    float longueur = 0;
            
            if (_Points.Count > 1)
            {
                for (int i = 1; i < _Points.Count; i++)
                {
                    longueur += LongueurSegment(_Points[i - 1], _Points[i]);
                }
            }
            return longueur;
		}
		
		/// <summary>
		/// Scales only the first segment, from point 0 toward point 1, by longmax/total. Example:
		/// total 200 and max 100 puts point 1 at the midpoint. This assumes at least two points.
		/// </summary>
		public void AjustLastPointFromLong(float longmax)
		{
		    float tl = LongeurLigne();
            if (tl > longmax)
            {
                _Points[1] = new PointF(_Points[0].X + ((_Points[1].X - _Points[0].X) * longmax / tl), _Points[0].Y + ((_Points[1].Y - _Points[0].Y) * longmax / tl));
                CalculeRectangle();
            }
		}
		
		protected void CalculeRectangle()
		{
			X = 1e+11f;
			Y = 1e+11f;
			Width = 0;
			Height = 0;
			
			float Xmax = -1e+11f;
			float Ymax = -1e+11f;
			
			//On parcourt tous les points
			foreach( PointF p in _Points )
			{
				if( p.X < X )
					X = p.X;
				
				if( p.Y < Y )
					Y = p.Y;
				
				if( p.X > Xmax )
					Xmax = p.X;
				
				if( p.Y > Ymax )
					Ymax = p.Y;
			}
			Height = Ymax - Y;
			Width = Xmax - X;
		}
		
		public List<PointF> GetPoints()
		{
			return _Points;
		}
		
		public PointF GetPointInLine(int _num)
		{
		    if (_num < _Points.Count && _num >= 0)
		    {
			    return _Points[_num];
		    }
		    return new PointF(0,0);
		}
		
		/// <summary>
		/// Stores the caller's list itself, and the bounding box is not recomputed here.
		/// </summary>
		public void SetPoints(List<PointF> _l)
		{
			_Points = _l;
		}
		
		/// <summary>
		/// Lets the base class resize the box, then maps each point proportionally into the new
		/// box. A flat (zero) dimension keeps a scale of 1 to avoid dividing by zero.
		/// </summary>
		public override PointF Change( PointF _Offset, int _Hand, float _Coef)
		{
			double Coef_h,Coef_w;
			float OldX = X, OldY = Y, OldWidth = Width, OldHeight = Height;
			base.Change(_Offset, _Hand, _Coef);

			if (OldWidth != 0)
			{
				Coef_w = Width / OldWidth;
			}
			else
			{
				Coef_w = 1;
			}
			if (OldHeight != 0)
			{
				Coef_h = Height / OldHeight;
			}
			else
			{
				Coef_h = 1;
			}
			
			for(int i = 0; i < _Points.Count; i++)
			{
				PointF _Point = new PointF((float)(((_Points[i].X - OldX) * Coef_w) + X), (float)(((_Points[i].Y - OldY) * Coef_h) + Y));
				_Points[i] = _Point;
			}
			CalculeRectangle();
			return new PointF(0,0);
		}
		
		public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			if( pen == null )
				pen = new Pen(Color.Black, 1f);
			if( pen != null )
			{
				List <PointF> poly = new List<PointF>();
				foreach( PointF p in _Points )
				{
					poly.Add(GetPoint(p, _pRef, _Coef));
				}
				// On selection, a wider white line is drawn underneath as a halo. A single point
				// draws nothing.
				if( Selected && poly.Count > 1)
					using (Pen halo = new Pen(Color.White, pen.Width * _Coef + 2)) g.DrawLines(halo, poly.ToArray());
				if (poly.Count > 1)
					using (Pen line = new Pen(pen.Color, pen.Width * _Coef)) g.DrawLines(line, poly.ToArray());
			}
			
			if(Selected)
				DrawSelectionRectangle(ref g, _pRef, _Coef);
		}
		
		public override bool CheckSelection(float _X, float _Y, PointF _pRef, float _Coef)
		{
			// The box is widened by the tolerance that CheckSegment allows across a segment, so a
			// flat box, as a straight horizontal or vertical line has, still lets clicks through.
			if(	_X >= GetX(X, _pRef, _Coef) - (pen.Width + 2) &&
				_X <= GetX(X, _pRef, _Coef) + GetWidth(Width, _Coef) + (pen.Width + 2) &&
				_Y >= GetY(Y, _pRef, _Coef) - (pen.Width + 2) &&
				_Y <= GetY(Y, _pRef, _Coef) + GetHeight(Height, _Coef) + (pen.Width + 2) )
			{
				for( int i = 1; i < _Points.Count; i++ )
				{
					if( CheckSegment(GetPoint(_Points[i - 1], _pRef, _Coef), GetPoint(_Points[i], _pRef, _Coef), _X, _Y) )
						return true;
				}
				return false;
			}
			return false;
		}
		
		/// <summary>
		/// Rotates the click into the segment's frame and then tests its length, from the start
		/// point on, and a tolerance of pen width + 2 across it. Vertical segments take an angle of
		/// PI/2, because Atan is only used when X differs.
		/// </summary>
		private bool CheckSegment( PointF _p1, PointF _p2, float _x, float _y )
		{
			PointF _u = new PointF(_p2.X - _p1.X, _p2.Y - _p1.Y);
			double _ang = Math.PI / 2;
			if( _u.X != 0 )
				_ang = Math.Atan((double) _u.Y / (double) _u.X);
			
			PointF _mv = Rotation(new PointF(_x - _p1.X, _y - _p1.Y), _ang);
			
			// The click lies on the segment's side of the start point when it goes the same way.
			return ((_x - _p1.X) * _u.X + (_y - _p1.Y) * _u.Y >= 0 && Math.Abs(_mv.X) <= Math.Sqrt(Math.Pow(_u.X, 2) + Math.Pow(_u.Y, 2)) && Math.Abs(_mv.Y) <= pen.Width + 2);
		}
		
		private float LongueurSegment(PointF _p1, PointF _p2)
		{
			return (float) Math.Sqrt(Math.Pow(_p2.X - _p1.X, 2) + Math.Pow(_p2.Y - _p1.Y, 2));
		}
		
		private PointF Rotation(PointF _p, double _ang)
		{
			PointF _r = new PointF();
			// Atan never returns exactly PI/2: this is the angle of a vertical segment.
			if( _ang == Math.PI / 2)
			{
				_r.X = _p.Y;
				_r.Y = -_p.X;
			}
			else
			{
				_r.X = (float) (_p.X / Math.Cos(_ang) + (_p.Y - _p.X * Math.Tan(_ang)) * Math.Sin(_ang));
				_r.Y = (float) (_p.Y * Math.Cos(_ang) - _p.X * Math.Sin(_ang));
			}
			return _r;
		}
		
		/// <summary>
		/// The copy gets its own point list, so moving or resizing it leaves the original alone.
		/// </summary>
		public override object Clone()
		{
			cLines c = (cLines)base.Clone();
			c._Points = new List<PointF>(_Points);
			return c;
		}
	}
}
