using System;
using System.Drawing;
using System.Collections.Generic;

namespace Easy_Connect_Designer
{
	/// <summary>
	/// Base of every element of the plan. X, Y, Width and Height are in drawing units; a screen
	/// pixel is unit * coef - pRef. Hands: -1 nothing, 0 the body, 1 to 8 the resize handles
	/// (1 top left, then clockwise to 8 left), 10 and above the connection points of cables and
	/// wires.
	/// </summary>
	public class cElement
	{
		public float X;
		public float Y;
		public float Width;
		public float Height;
		public int Order;
		public string Tag;
		public Pen pen;
		public Brush brush;

		public bool Selected;
		public bool Highlight;
		public bool Error;
		public bool nuit;
		public bool Connected;
		public bool getElectricity;
		public bool hasWire;

		public int Inputs;
		public int Outputs;
		public int InputsUsed;
		public int OutputsUsed;
		public int InputsUsedTmp;
		public int OutputsUsedTmp;

		public bool inPack;
		public int idPack;
		public string refPack;

		// Half side, in pixels at coef 1, of a selection handle.
		protected const int HandSize = 4;

		public cElement()
		{
		}

		public virtual void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			if (Selected)
				DrawSelectionRectangle(ref g, _pRef, _Coef);
		}

		public virtual bool CheckSelection(float _X, float _Y, PointF _pRef, float _Coef)
		{
			return CheckINRec(_X, _Y, new RectangleF(X, Y, Width, Height), _pRef, _Coef);
		}

		/// <summary>
		/// The resize handles are only offered on a selected element; a hit on the body gives 0.
		/// </summary>
		public virtual int CheckHandSelection(float _X, float _Y, PointF _pRef, float _Coef)
		{
			if (Selected)
			{
				PointF[] hands = GetHands(_pRef, _Coef);
				for (int i = 0; i < hands.Length; i++)
				{
					if (GetRectangleFromPoint(hands[i], HandSize, _Coef).Contains((int)_X, (int)_Y))
						return i + 1;
				}
			}
			if (CheckSelection(_X, _Y, _pRef, _Coef))
				return 0;
			return -1;
		}

		/// <summary>
		/// Moves the body (hand 0) or the edges that a resize handle holds, by an offset in
		/// pixels. Returns a correction to replay on the other selected elements, here none.
		/// </summary>
		public virtual PointF Change(PointF _Offset, int _Hand, float _Coef)
		{
			float dx = _Offset.X / _Coef;
			float dy = _Offset.Y / _Coef;

			if (_Hand == 0)
			{
				X += dx;
				Y += dy;
			}
			// left edge
			if (_Hand == 1 || _Hand == 7 || _Hand == 8)
			{
				X += dx;
				Width -= dx;
			}
			// right edge
			if (_Hand == 3 || _Hand == 4 || _Hand == 5)
				Width += dx;
			// top edge
			if (_Hand == 1 || _Hand == 2 || _Hand == 3)
			{
				Y += dy;
				Height -= dy;
			}
			// bottom edge
			if (_Hand == 5 || _Hand == 6 || _Hand == 7)
				Height += dy;

			return new PointF(0, 0);
		}

		/// <summary>
		/// Moves the element, then carries along the ends connected to the moved hand (every end
		/// for the body): by the same offset for a move, by the shift of the centre for a resize.
		/// Ends of selected elements move with the selection itself, and _from, the element the
		/// move came from, is not moved back.
		/// </summary>
		public PointF Change(PointF _Offset, int _Hand, float _Coef, ref cConnectionsList _conns, cElement _from)
		{
			float cx = X + Width / 2, cy = Y + Height / 2;
			PointF correction = Change(_Offset, _Hand, _Coef);

			if (_conns != null)
			{
				List<cPointAccroche> ends = _Hand == 0 ? _conns.getConnectedElements(this) : _conns.getConnectedElements(this, _Hand);
				PointF offset = _Offset;
				if (_Hand > 0 && _Hand < 9)
					offset = new PointF((X + Width / 2 - cx) * _Coef, (Y + Height / 2 - cy) * _Coef);
				foreach (cPointAccroche end in ends)
				{
					if (end._e == this || end._e == _from || (_Hand == 0 && end._e.Selected))
						continue;
					end._e.Change(offset, end._hand, _Coef, ref _conns, this);
				}
			}
			return correction;
		}

		public virtual int getOutput()
		{
			if (outputAvailable())
				return 0;
			return -1;
		}

		public virtual int getInput()
		{
			if (inputAvailable())
				return 0;
			return -1;
		}

		/// <summary>
		/// 1 for an input hand, 2 for an output hand, 0 for a hand that can be either.
		/// </summary>
		public virtual int TypeHand(int _hand)
		{
			return 0;
		}

		public virtual int GetdefaultHand()
		{
			return 0;
		}

		/// <summary>
		/// Screen position of the connection point of a hand; the centre for the body.
		/// </summary>
		public virtual PointF GetCenterConnexion(PointF _pRef, float _Coef, int _Hand)
		{
			return GetCenter(_pRef, _Coef);
		}

		public PointF GetCenter(PointF _pRef, float _Coef)
		{
			return new PointF(GetX(X + Width / 2, _pRef, _Coef), GetY(Y + Height / 2, _pRef, _Coef));
		}

		public bool inputAvailable()
		{
			return InputsUsed < Inputs;
		}

		public bool outputAvailable()
		{
			return OutputsUsed < Outputs;
		}

		public virtual object Clone()
		{
			cElement c = (cElement)this.MemberwiseClone();
			if (pen != null) c.pen = (Pen)pen.Clone();
			if (brush != null) c.brush = (Brush)brush.Clone();
			return c;
		}

		public float GetX(float _x, PointF _pRef, float _Coef)
		{
			return _x * _Coef - _pRef.X;
		}

		public float GetY(float _y, PointF _pRef, float _Coef)
		{
			return _y * _Coef - _pRef.Y;
		}

		public float GetWidth(float _w, float _Coef)
		{
			return _w * _Coef;
		}

		public float GetHeight(float _h, float _Coef)
		{
			return _h * _Coef;
		}

		/// <summary>
		/// Drawing units to screen pixels.
		/// </summary>
		public PointF GetPoint(PointF _p, PointF _pRef, float _Coef)
		{
			return new PointF(GetX(_p.X, _pRef, _Coef), GetY(_p.Y, _pRef, _Coef));
		}

		/// <summary>
		/// Screen pixels to drawing units.
		/// </summary>
		public PointF GetInvXY(PointF _p, PointF _pRef, float _Coef)
		{
			return new PointF((_p.X + _pRef.X) / _Coef, (_p.Y + _pRef.Y) / _Coef);
		}

		/// <summary>
		/// Square of half side _half * _Coef around a point.
		/// </summary>
		public Rectangle GetRectangleFromPoint(PointF _p, int _half, float _Coef)
		{
			float h = _half * _Coef;
			return new Rectangle((int)(_p.X - h), (int)(_p.Y - h), (int)(2 * h), (int)(2 * h));
		}

		/// <summary>
		/// Tests a screen point against a rectangle given in drawing units.
		/// </summary>
		public bool CheckINRec(float _X, float _Y, RectangleF _r, PointF _pRef, float _Coef)
		{
			float x = GetX(_r.X, _pRef, _Coef), y = GetY(_r.Y, _pRef, _Coef);
			return _X >= x && _X <= x + GetWidth(_r.Width, _Coef) && _Y >= y && _Y <= y + GetHeight(_r.Height, _Coef);
		}

		/// <summary>
		/// Screen positions of the resize handles 1 to 8.
		/// </summary>
		protected PointF[] GetHands(PointF _pRef, float _Coef)
		{
			float x = GetX(X, _pRef, _Coef), y = GetY(Y, _pRef, _Coef);
			float w = GetWidth(Width, _Coef), h = GetHeight(Height, _Coef);
			return new PointF[] {
				new PointF(x, y), new PointF(x + w / 2, y), new PointF(x + w, y), new PointF(x + w, y + h / 2),
				new PointF(x + w, y + h), new PointF(x + w / 2, y + h), new PointF(x, y + h), new PointF(x, y + h / 2) };
		}

		public void DrawSelectionRectangle(ref Graphics g, PointF _pRef, float _Coef)
		{
			Pen p = new Pen(Color.DodgerBlue, 1);
			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			g.DrawRectangle(p, GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
			foreach (PointF h in GetHands(_pRef, _Coef))
				DrawSelectionHand(ref g, h, _Coef);
		}

		public void DrawSelectionHand(ref Graphics g, PointF _p, float _Coef)
		{
			Rectangle r = GetRectangleFromPoint(_p, HandSize, _Coef);
			g.FillRectangle(Brushes.White, r);
			g.DrawRectangle(new Pen(Color.DodgerBlue, 1), r);
		}

		/// <summary>
		/// After a resize by a handle, brings the box back to its former height/width ratio,
		/// keeping the edges that the handle did not hold in place.
		/// </summary>
		protected void KeepRatio(int _Hand, float _OldX, float _OldY, float _OldW, float _OldH)
		{
			if (_Hand < 1 || _Hand > 8 || _OldW == 0 || _OldH == 0)
				return;
			if (_Hand == 2 || _Hand == 6)
				Width = Height * _OldW / _OldH;
			else
				Height = Width * _OldH / _OldW;
			if (_Hand == 1 || _Hand == 7 || _Hand == 8)
				X = _OldX + _OldW - Width;
			if (_Hand == 1 || _Hand == 2 || _Hand == 3)
				Y = _OldY + _OldH - Height;
		}
	}
}
