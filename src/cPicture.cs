/*
 * Draws a picture read from the file at filepath, scaled into the element's box, with an optional
 * outline and selection frame. Draw reloads the picture only when filepath differs from the path
 * it last tried. A failed load leaves no picture and is not retried until the path changes. Change
 * resizes through the base class, then keeps the picture's proportions when proportional is set.
 */
using System;
using System.Drawing;
using System.IO;

namespace Easy_Connect_Designer
{
	/// <summary>
	/// Picture from a file, drawn scaled into its box. The image is read once and kept.
	/// </summary>
	internal class cPicture : cElement
	{
		public string filepath;
		public bool proportional;

		/// <summary>
		/// Copy of the loaded picture, reused by every Draw until filepath changes; null when
		/// loading failed.
		/// </summary>
		private Image _image;
		/// <summary>
		/// Path of the last load attempt, successful or not, so a missing file is not reopened on
		/// every redraw.
		/// </summary>
		private string _imagePath;

		public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{
			if (_imagePath != filepath)
			{
				// Recorded before the attempt, so a failing path is not read again on the next
				// redraw.
				_imagePath = filepath;
				_image = null;
				try
				{
					// Backslashes in the stored path become the platform separator. The loaded
					// image is copied into a new Bitmap and then disposed, so the file itself is
					// not held open while the copy is drawn.
					using (Image img = Image.FromFile(filepath.Replace('\\', Path.DirectorySeparatorChar)))
						_image = new Bitmap(img);
				}
				catch (Exception) { }
			}
			if (_image != null)
				g.DrawImage(_image, GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
			// The outline width is scaled by the zoom coefficient, like the box.
			if (pen != null)
				g.DrawRectangle(new Pen(pen.Color, pen.Width * _Coef), GetX(X, _pRef, _Coef), GetY(Y, _pRef, _Coef), GetWidth(Width, _Coef), GetHeight(Height, _Coef));
			if (Selected)
				DrawSelectionRectangle(ref g, _pRef, _Coef);
		}

		public override PointF Change(PointF _Offset, int _Hand, float _Coef)
		{
			// The geometry before the move is kept for KeepRatio, which receives it with the
			// handle after the base class has applied the change.
			float OldX = X, OldY = Y, OldW = Width, OldH = Height;
			base.Change(_Offset, _Hand, _Coef);
			if (proportional)
				KeepRatio(_Hand, OldX, OldY, OldW, OldH);
			return new PointF(0, 0);
		}
	}
}
