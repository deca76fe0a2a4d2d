/*
 * Draws a rectangle: filled with brush when one is set, outlined with pen at a zoom-scaled width,
 * then the selection frame on top when selected.
 */
using System.Drawing;

namespace Easy_Connect_Designer
{
	internal class cRectangle : cElement
	{
		public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			if (brush != null)
				g.FillRectangle(brush, GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
			if (pen != null)
				g.DrawRectangle(new Pen(pen.Color, pen.Width * _Coef), GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
			if (Selected)
				DrawSelectionRectangle(ref g, _pRef, _Coef);
		}
	}
}
