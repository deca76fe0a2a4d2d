namespace Easy_Connect_Designer
{
    /// <summary>
    /// One basket line: article reference, label and quantity.
    /// </summary>
    public class cPanierElt
    {
        public string Ref;
        public string Lib;
        public int Quantite;
    }
}
