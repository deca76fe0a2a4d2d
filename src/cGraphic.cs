/*
 * Turns numeric colour codes into System.Drawing colours and draws the LED symbol used for
 * lighting components. DrawLED paints a white disc holding seven small dots: six around the edge
 * and one in the centre. All seven use the colour from GetColor, except for code 99, which mixes
 * four fixed colours.
 */
using System;
using System.Drawing;

namespace Easy_Connect_Designer
{
    public static class cGraphic
    {
        /// <summary>
        /// Codes 1 to 7 map to fixed colours, and anything else gives black. The comparison is
        /// exact on a double, so 1.5 also gives black.
        /// </summary>
        public static Color GetColor(double Couleur)
        {
            if (Couleur == 1)
            {
                return Color.Blue;
            }
            else
            {
                if (Couleur == 2)
                {
                    return Color.Green;
                }
                else
                {
                    if (Couleur == 3)
                    {
                        return Color.Red;
                    }
                    else
                    {
                        if (Couleur == 4)
                        {
                            return Color.Orange;
                        }
                        else
                        {
                            if (Couleur == 5)
                            {
                                return Color.LightCyan;
                            }
                            else
                            {
                                if (Couleur == 6)
                                {
                                    return Color.FromArgb(253, 255, 213);
                                }
                                else
                                {
                                    if (Couleur == 7)
                                    {
                                        return Color.Fuchsia;
                                    }
                                    else
                                    {
                                        return Color.Black;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new square bitmap of _Width pixels; the caller owns it.
        /// </summary>
        public static Bitmap DrawLED(int _Width, double _Color)
        {            
            Bitmap _image = new Bitmap(_Width, _Width);
            Graphics g = Graphics.FromImage(_image);

            // Every dot is one third of the width, rounded: 30 gives 10. The white disc spans
            // 3*_h, which after rounding can differ from _Width by a pixel or two.
            int _h = (int)Math.Round((double)_Width / 3);
            // Couleur Led
            Color _c1;
            Color _c2;
            Color _c3;
            Color _c4;
            // With code 99, the top two dots are red, the bottom two green, the left two blue and
            // the centre yellow.
            if (_Color == 99)
            {
                _c1 = Color.Red;
                _c2 = Color.Green;
                _c3 = Color.Blue;
                _c4 = Color.Yellow;
            }
            else
            {
                _c1 = GetColor(_Color);
                _c2 = _c1;
                _c3 = _c1;
                _c4 = _c1;
            }

            // Fond
            using (SolidBrush b = new SolidBrush(Color.White)) g.FillEllipse(b, 0, 0, _h * 3, _h * 3);

            // 'Led haut gauche
            Rectangle _rect = new Rectangle(_h, 0, _h, _h);
            // Dot positions are in multiples of _h. The half steps are truncated, so with _h = 7,
            // 0.5*_h becomes 3.
            using (SolidBrush b = new SolidBrush(_c1)) g.FillEllipse(b, _rect);

            // 'Led haut droit
            _rect = new Rectangle(_h * 2, (int)(_h * 0.5), _h, _h);
            using (SolidBrush b = new SolidBrush(_c1)) g.FillEllipse(b, _rect);

            // 'Led bas droit
            _rect = new Rectangle(_h * 2, (int)(_h * 1.5), _h, _h);
            using (SolidBrush b = new SolidBrush(_c2)) g.FillEllipse(b, _rect);

            // 'Led bas gauche
            _rect = new Rectangle(_h, _h * 2, _h, _h);
            using (SolidBrush b = new SolidBrush(_c2)) g.FillEllipse(b, _rect);

            // 'Led gauche bas
            _rect = new Rectangle(0, (int)(_h * 1.5), _h, _h);
            using (SolidBrush b = new SolidBrush(_c3)) g.FillEllipse(b, _rect);

            // 'Led gauche haut
            _rect = new Rectangle(0, (int)(_h * 0.5), _h, _h);
            using (SolidBrush b = new SolidBrush(_c3)) g.FillEllipse(b, _rect);

            // 'Led centre
            _rect = new Rectangle(_h, _h, _h, _h);
            using (SolidBrush b = new SolidBrush(_c4)) g.FillEllipse(b, _rect);
            // The Graphics object is released here; the bitmap stays valid for the caller.
            g.Dispose();
            return _image;
        }
    }
}
