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
            MillierSep = " ";
            NbDecimales = 2;
            Symbole = "€";
            Position = PositionSymbole.Derriere;
        }

        /// <summary>
        /// Builds a .NET custom format such as "#,##0.00" from the settings. The separator is
        /// inserted literally, so a value other than "," is treated as literal text, not as
        /// grouping.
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

            // Example with the defaults: 1234.5 gives "1 234.50 €" under the current culture's
            // decimal rules.
            retour = string.Format("{0:#" + MillierSepar + "##0" + decimales + "}", m);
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
