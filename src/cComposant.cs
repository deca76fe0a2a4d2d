using System;
using System.Drawing;
using System.IO;

namespace Easy_Connect_Designer
{
	/// <summary>
	/// Catalogue component placed on the plan, drawn with its image, or its lit image when
	/// switched on. A component with one input carries an embedded input wire whose free end is
	/// hand 10; with one output as well, an output wire whose free end is hand 11. The wires start
	/// from the middle of the left and right sides. A component without wires connects by its
	/// body (hand 0).
	/// </summary>
	internal class cComposant : cElement
	{
		public string Ref;
		public string RefOption;
		public double Couleur;
		public string ImgPath;
		public string ImgPathDessin;
		public string ImgPathAllume;

		public bool hasWireOutput;
		public bool drawEmbedWire = true;
		public bool AllowResize;
		public bool proportional;
		// Longest embedded wire, in drawing units, for a size coefficient of 1.
		public double longueurmax = 80;
		// Height / width ratio of the image.
		public float CoefHeight = 1;

		private Image _img;
		private Image _imgAllume;
		private bool _allume;
		private cLines _wire;
		private cLines _wireOutput;

		/// <summary>
		/// Reads the drawing image (the catalogue image when there is none) and the lit image; a
		/// missing file leaves the component drawn as a frame.
		/// </summary>
		public void ChargeImage()
		{
			_img = LoadImage(ImgPathDessin);
			if (_img == null)
				_img = LoadImage(ImgPath);
			_imgAllume = LoadImage(ImgPathAllume);
			if (_img != null && _img.Width > 0)
				CoefHeight = (float)_img.Height / _img.Width;
		}

		private static Image LoadImage(string path)
		{
			try
			{
				if (path != null && File.Exists(path))
				{
					using (Image img = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar)))
						return new Bitmap(img);
				}
			}
			catch (Exception) { }
			return null;
		}

		public void allumer()
		{
			_allume = true;
		}

		public void eteindre()
		{
			_allume = false;
		}

		/// <summary>
		/// A component that only passes the current on to several outputs is part of the wiring.
		/// </summary>
		public bool _isWire()
		{
			return Inputs > 0 && Outputs > 1;
		}

		public Bitmap CreateMiniature()
		{
			Bitmap i = new Bitmap(50, 50);
			try
			{
				using (Image img = Image.FromFile(ImgPath.Replace('\\', Path.DirectorySeparatorChar)))
					i = new Bitmap(img, new Size(50, 50));
				i.MakeTransparent();
			}
			catch (Exception) { }
			return i;
		}

		#region Wires

		private PointF InputAnchor()
		{
			return new PointF(X, Y + Height / 2);
		}

		private PointF OutputAnchor()
		{
			return new PointF(X + Width, Y + Height / 2);
		}

		public void InitWire()
		{
			InitWireInput();
			if (hasWireOutput)
				InitWireOutput();
		}

		public void InitWireInput()
		{
			_wire = NewWire(InputAnchor(), -1);
		}

		public void InitWireOutput()
		{
			_wireOutput = NewWire(OutputAnchor(), 1);
		}

		private cLines NewWire(PointF anchor, int side)
		{
			cLines w = new cLines();
			w.pen = new Pen(Color.DimGray, 2);
			w.Add(anchor);
			w.Add(new PointF(anchor.X + side * 30, anchor.Y));
			return w;
		}

		/// <summary>
		/// Deep copy of the wires, for a copy made with Clone.
		/// </summary>
		public void CloneWire()
		{
			_wire = CopyWire(_wire);
			_wireOutput = CopyWire(_wireOutput);
		}

		private static cLines CopyWire(cLines w)
		{
			if (w == null)
				return null;
			return (cLines)w.Clone();
		}

		/// <summary>
		/// Moves the free end of a wire; the wire is kept within longueurmax.
		/// </summary>
		private void SetWireEnd(cLines w, PointF anchor, PointF p)
		{
			if (w == null)
				return;
			w.Set(anchor, 0);
			w.Set(p, 1);
			w.AjustLastPointFromLong((float)longueurmax);
		}

		private static PointF GetWireEnd(cLines w)
		{
			return w == null ? new PointF(0, 0) : w.GetPointInLine(1);
		}

		public void SetHandWire(PointF _p)
		{
			SetWireEnd(_wire, InputAnchor(), _p);
		}

		public void SetHandWire(PointF _p, PointF _pRef, float _Coef)
		{
			SetHandWire(GetInvXY(_p, _pRef, _Coef));
		}

		public PointF GetHandWire()
		{
			return GetWireEnd(_wire);
		}

		public PointF GetHandWire(PointF _pRef, float _Coef)
		{
			return GetPoint(GetHandWire(), _pRef, _Coef);
		}

		public void SetHandWireOutput(PointF _p)
		{
			SetWireEnd(_wireOutput, OutputAnchor(), _p);
		}

		public void SetHandWireOutput(PointF _p, PointF _pRef, float _Coef)
		{
			SetHandWireOutput(GetInvXY(_p, _pRef, _Coef));
		}

		public PointF GetHandWireOutput()
		{
			return GetWireEnd(_wireOutput);
		}

		private bool HasInputWire()
		{
			return hasWire && _wire != null;
		}

		private bool HasOutputWire()
		{
			return hasWire && hasWireOutput && _wireOutput != null;
		}

		#endregion

		#region Draw

		public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			float x = GetX(X, _pRef, _Coef), y = GetY(Y, _pRef, _Coef);
			float w = GetWidth(Width, _Coef), h = GetHeight(Height, _Coef);

			if (_DrawWire && drawEmbedWire)
			{
				if (HasInputWire())
					DrawWireLine(ref g, _pRef, _Coef, _wire, InputAnchor(), false);
				if (HasOutputWire())
					DrawWireLine(ref g, _pRef, _Coef, _wireOutput, OutputAnchor(), true);
			}
			if (Highlight || Error)
			{
				Color c = Error ? Color.Red : Color.Green;
				g.FillEllipse(new SolidBrush(Color.FromArgb(90, c)), x - 6 * _Coef, y - 6 * _Coef, w + 12 * _Coef, h + 12 * _Coef);
			}
			Image img = (_allume && _imgAllume != null) ? _imgAllume : _img;
			if (img != null)
				g.DrawImage(img, x, y, w, h);
			else
				g.DrawRectangle(Pens.Gray, x, y, w, h);
			if (pen != null)
				g.DrawRectangle(new Pen(pen.Color, pen.Width * _Coef), x, y, w, h);
			if (Selected)
			{
				if (AllowResize)
					DrawSelectionRectangle(ref g, _pRef, _Coef);
				else
					g.DrawRectangle(new Pen(Color.DodgerBlue, 1), x, y, w, h);
			}
		}

		private void DrawWireLine(ref Graphics g, PointF _pRef, float _Coef, cLines _w, PointF _anchor, bool _output)
		{
			PointF a = GetPoint(_anchor, _pRef, _Coef);
			PointF b = GetPoint(GetWireEnd(_w), _pRef, _Coef);
			g.DrawLine(new Pen(_w.pen.Color, _w.pen.Width * _Coef), a, b);
			RectangleF r = GetRectangleFromPoint(b, HandSize, _Coef);
			Color c = Highlight ? Color.Green : Color.SlateGray;
			if (_output)
			{
				g.FillRectangle(Brushes.White, r);
				g.DrawRectangle(new Pen(c, 1.5f * _Coef), r.X, r.Y, r.Width, r.Height);
			}
			else
				g.FillEllipse(new SolidBrush(c), r);
		}

		/// <summary>
		/// Drawn again once everything else is, so the selected component stays on top.
		/// </summary>
		public void DrawSelection(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			Draw(ref g, _pRef, _Coef, _DrawWire);
		}

		#endregion

		#region Hands

		private bool OnWireEnd(cLines _w, float _X, float _Y, PointF _pRef, float _Coef)
		{
			return GetRectangleFromPoint(GetPoint(GetWireEnd(_w), _pRef, _Coef), HandSize, _Coef).Contains((int)_X, (int)_Y);
		}

		public override bool CheckSelection(float _X, float _Y, PointF _pRef, float _Coef)
		{
			return base.CheckSelection(_X, _Y, _pRef, _Coef)
				|| (HasInputWire() && OnWireEnd(_wire, _X, _Y, _pRef, _Coef))
				|| (HasOutputWire() && OnWireEnd(_wireOutput, _X, _Y, _pRef, _Coef));
		}

		/// <summary>
		/// The wire ends come first (10 input, 11 output), then the resize handles when resizing
		/// is allowed, then the body.
		/// </summary>
		public override int CheckHandSelection(float _X, float _Y, PointF _pRef, float _Coef)
		{
			if (HasInputWire() && OnWireEnd(_wire, _X, _Y, _pRef, _Coef))
				return 10;
			if (HasOutputWire() && OnWireEnd(_wireOutput, _X, _Y, _pRef, _Coef))
				return 11;
			int hand = base.CheckHandSelection(_X, _Y, _pRef, _Coef);
			if (hand > 0 && !AllowResize)
				return base.CheckSelection(_X, _Y, _pRef, _Coef) ? 0 : -1;
			return hand;
		}

		/// <summary>
		/// Hand 10 or 11 moves a wire end; the body takes its wires along; a resize keeps the
		/// ratio when proportional, and the wire ends follow the centre.
		/// </summary>
		public override PointF Change(PointF _Offset, int _Hand, float _Coef)
		{
			PointF d = new PointF(_Offset.X / _Coef, _Offset.Y / _Coef);
			if (_Hand == 10)
			{
				SetHandWire(new PointF(GetHandWire().X + d.X, GetHandWire().Y + d.Y));
				return new PointF(0, 0);
			}
			if (_Hand == 11)
			{
				SetHandWireOutput(new PointF(GetHandWireOutput().X + d.X, GetHandWireOutput().Y + d.Y));
				return new PointF(0, 0);
			}
			if (_Hand > 0 && _Hand < 9)
			{
				if (!AllowResize)
					return new PointF(0, 0);
				float OldX = X, OldY = Y, OldW = Width, OldH = Height;
				base.Change(_Offset, _Hand, _Coef);
				if (proportional)
					KeepRatio(_Hand, OldX, OldY, OldW, OldH);
				d = new PointF(X + Width / 2 - (OldX + OldW / 2), Y + Height / 2 - (OldY + OldH / 2));
			}
			else if (_Hand == 0)
				base.Change(_Offset, _Hand, _Coef);
			else
				return new PointF(0, 0);

			MoveWireEnd(_wire, InputAnchor(), d);
			MoveWireEnd(_wireOutput, OutputAnchor(), d);
			return new PointF(0, 0);
		}

		private void MoveWireEnd(cLines _w, PointF _anchor, PointF _d)
		{
			if (_w != null)
			{
				PointF end = GetWireEnd(_w);
				SetWireEnd(_w, _anchor, new PointF(end.X + _d.X, end.Y + _d.Y));
			}
		}

		public override PointF GetCenterConnexion(PointF _pRef, float _Coef, int _Hand)
		{
			if (_Hand == 10 && HasInputWire())
				return GetHandWire(_pRef, _Coef);
			if (_Hand == 11 && HasOutputWire())
				return GetPoint(GetHandWireOutput(), _pRef, _Coef);
			return base.GetCenterConnexion(_pRef, _Coef, _Hand);
		}

		public override int TypeHand(int _hand)
		{
			if (_hand == 10 && HasInputWire())
				return 1;
			if (_hand == 11 && HasOutputWire())
				return 2;
			return 0;
		}

		public override int GetdefaultHand()
		{
			return HasInputWire() ? 10 : 0;
		}

		public override int getInput()
		{
			if (!HasInputWire())
				return base.getInput();
			return inputAvailable() ? 10 : -1;
		}

		public override int getOutput()
		{
			if (!HasOutputWire())
				return base.getOutput();
			return outputAvailable() ? 11 : -1;
		}

		#endregion
	}
}
