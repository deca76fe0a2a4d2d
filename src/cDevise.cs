using System.Globalization;

namespace Easy_Connect_Designer
{
    public class cDevise
    {
        public string MillierSep;
        public int NbDecimales;
        public string Symbole;
        public PositionSymbole Position;

        public cDevise()
        {
            // A space, kept as its stored code: config.xml reads a lone space back as "".
            MillierSep = "E";
            NbDecimales = 2;
            Symbole = "€";
            Position = PositionSymbole.Derriere;
        }

        /// <summary>
        /// Builds a .NET custom format such as "#,##0.00" from the settings and formats with the
        /// current culture's numbers, the separator set ("" for none) put between every group of
        /// three digits; the decimal separator stays the culture's.
        /// </summary>
        public string Format(double m)
        {
            string retour = "";
            string decimales;
            if (NbDecimales == 0)
            {
                decimales = "";
            }
            else
            {
                decimales = "." + new string('0', NbDecimales);
            }

            string MillierSepar = MillierSep;
            // "E" is a stored code meaning a space separator.
            if (MillierSepar == "E")
            {
                MillierSepar = " ";
            }

            // Example with the defaults: 1234567.5 gives "1 234 567.50 €" under the current
            // culture's decimal rules.
            NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            nfi.NumberGroupSeparator = MillierSepar;
            retour = string.Format(nfi, "{0:#,##0" + decimales + "}", m);
            if (Symbole != "")
            {
                if (Position == PositionSymbole.Derriere)
                {
                    retour = retour + " " + Symbole;
                }
                else
                {
                    retour = Symbole + retour;
                }
            }

            return retour;
        }

        public enum PositionSymbole
        {
            Devant,
            Derriere
        }
    }
}
