/*
 * Draws a text box scaled to the view, in this order: optional background fill, the text, an
 * optional border, then the selection frame when selected.
 */
using System.Drawing;

namespace Easy_Connect_Designer
{
	internal class cTexte : cElement
	{
		public Brush fontcolor;
		public Font font;
		/// <summary>
		/// 1 centers the text, 2 uses StringAlignment.Far, and any other value uses Near.
		/// </summary>
		public int alignement;
		public string text;
		
		public override void Draw(ref Graphics g, PointF _pRef, float _Coef, bool _DrawWire)
		{

		       if (brush!=null)
		       {g.FillRectangle(brush, GetX(X,_pRef, _Coef), GetY(Y,_pRef, _Coef), GetWidth(Width,_Coef), GetHeight(Height,_Coef));}
		       
		       if (font != null)
		       {
		       	Rectangle rect = new Rectangle((int)GetX(X,_pRef,_Coef),(int)GetY(Y,_pRef,_Coef),(int)GetWidth(Width,_Coef),(int)GetHeight(Height,_Coef));
		       	StringFormat stringFormat = new StringFormat();
			    switch (alignement)
			    {
			    	case 1 :
			    		stringFormat.Alignment = StringAlignment.Center;
			    		break;
			    	case 2 :
			    		stringFormat.Alignment = StringAlignment.Far;
			    		break;
			    	default :
			    		stringFormat.Alignment = StringAlignment.Near;
			    		break;
			    } 
			    // The font size is scaled by the same factor as the box, e.g. 10 pt at _Coef 1.5
			    // gives 15 pt.
			    Font redactedfont = new Font(font.Name, font.Size*_Coef,font.Style);
				g.DrawString(text,redactedfont, fontcolor, rect, stringFormat);
				redactedfont.Dispose(); stringFormat.Dispose();
		       }
		       
		       if (pen!=null)
		       {g.DrawRectangle(pen, GetX(X,_pRef,_Coef), GetY(Y,_pRef,_Coef), GetWidth(Width,_Coef), GetHeight(Height,_Coef));}
		       

			  if (Selected)
			  {
			    base.DrawSelectionRectangle(ref g, _pRef, _Coef);	
			  }
		}

		/// <summary>
		/// Shallow copy: the clone shares the same brush, font and pen objects.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
