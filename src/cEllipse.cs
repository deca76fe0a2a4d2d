/*
 * Ellipse element: a hit first has to fall inside the bounding rectangle through CheckINRec and is
 * then tested against the ellipse in screen coordinates; drawing fills and outlines only when
 * brush or pen is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Easy_Connect_Designer
{
	internal class cEllipse : cElement
	{
		public override bool CheckSelection(float _X, float _Y, PointF _pRef, float _Coef)
		{
			Rectangle _rec = new Rectangle((int)X, (int)Y, (int)Width, (int)Height);
			if(CheckINRec(_X, _Y, _rec, _pRef, _Coef))
			{
			    double x, y;
			    x = (_X - GetX(X, _pRef, _Coef) - GetWidth(Width, _Coef) / 2.0f);
			    // x is the click's horizontal offset from the centre and y the ellipse's
			    // half-height at that offset. For width 100, height 60 and x 30, y is 30·√0.91 ≈
			    // 28.6.
			    y = ((GetHeight(Height, _Coef)) / 2.0f) * Math.Sqrt(1 - (Math.Pow(x, 2) / Math.Pow((GetWidth(Width, _Coef)) / 2.0f, 2)));
			    return (Math.Abs(_Y - GetY(Y, _pRef, _Coef) - GetHeight(Height, _Coef)/ 2.0f) <= y);
			}
			return false;
		}
		
		public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			if( brush != null )
				g.FillEllipse(brush, GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
			if( pen != null )
				g.DrawEllipse(pen, GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
		    if(Selected)
    			DrawSelectionRectangle(ref g, _pRef, _Coef);
		}
		
		/// <summary>
		/// MemberwiseClone makes a shallow copy, so reference fields such as pen and brush are
		/// shared with the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
