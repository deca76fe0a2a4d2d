/*
 * Turns the components and cables of a diagram into priced quote lines grouped in a section, then
 * totals them. cSectionDevis.FillDevisFromSchema walks the element list and merges elements with
 * the same article reference into one cLigneDevis. It counts each pack once and prices new lines
 * from the current user's tariffs through SetPrixFromTarif. Section totals are sums over the
 * non-comment lines, while the header and subtotal lines are comment lines built on first request
 * and cached. cLigneDevis raises PropertyChanged for totalttc and marge whenever a value they
 * derive from changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// A quote section holds an ordered list of lines plus a cached header line and subtotal line,
    /// neither of which is stored in liste.
    /// </summary>
    public class cSectionDevis : INotifyPropertyChanged
    {
        /// <summary>
        /// Copied into numSection of every line this section builds.
        /// </summary>
        public int sectionid;
        public string sectionname;
        /// <summary>
        /// Holds both schema-built lines (ligneCustom false) and custom lines; FillDevisFromSchema
        /// rewrites only the former.
        /// </summary>
        public List<cLigneDevis> liste { get; set; }
        /// <summary>
        /// Raised only by updateEntete, on the section itself, with the header line's property
        /// names.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private cLigneDevis _lSousTotal;
        private cLigneDevis _lEntete;

        public cSectionDevis()
        {
            liste = new List<cLigneDevis>();
        }

        public void FillDevisFromSchema(cElementsList _elt, cArticlesList _baseArticle)
        {
            // Ids of packs already counted in this pass. The first element of a pack yields a line
            // under the pack's ref, and later elements of the same pack are skipped.
            List<int> lstPack = new List<int>();
            int numLigne = 1;
            // Schema-built lines are zeroed rather than dropped so that a line still on the
            // diagram keeps its position, numLigne and remise when it is counted again. Lines left
            // at zero are removed at the end, and custom lines are never touched. New lines are
            // numbered after the highest numLigne already in the list.
            foreach (cLigneDevis ld in liste){
                numLigne = Math.Max(numLigne, ld.numLigne + 1);
                if (ld.ligneCustom==false){
                    ld.quantite = 0; //on vide les quantités de toutes les lignes issues du schéma
                    ld.quantiteSchema = 0;
                }
            }
            foreach (cElement ce in _elt.Items())
            {
                // Exact type test, so elements of any other type, subclasses included, add nothing
                // to the quote.
                if ((ce.GetType() == typeof(cComposant)) || (ce.GetType() == typeof(cCable)))
                {
                    String refForDevis = "";
                    bool bOkPackCount = true;

                    //on regarde si il s'agit d'un pack
                    if (ce.inPack == true)
                    {
                        if (lstPack.Contains(ce.idPack) == true) { bOkPackCount = false; } else
                        {
                            refForDevis = ce.refPack;
                            bOkPackCount = true;
                            lstPack.Add(ce.idPack);
                        }
                    }

                    if (bOkPackCount == true)
                    {
                        // Each counted element gets a fresh line. It is either appended, or used
                        // only to carry prices into an existing line with the same ref.
                        cLigneDevis ld = new cLigneDevis();
                        ld.numLigne = numLigne;
                        ld.ligneCustom = false;
                        ld.PUHT = 0;
                        ld.remise = 0;
                        ld.quantite = 1;
                        ld.quantiteSchema = 1;
                        ld.prixachat = 0;
                        ld.ligneCommentaire = false;
                        ld.numSection = sectionid;

                        if (ce.GetType() == typeof(cComposant))
                        {
                            cComposant composant = (cComposant)ce;
                            // An element outside a pack leaves refForDevis empty, so it is quoted
                            // under its own ref.
                            if (string.IsNullOrEmpty(refForDevis)) { refForDevis = composant.Ref; }
                            ld.refArticle = refForDevis;
                            // The label is set before SetPrixFromTarif because that call may
                            // append the ecotax text to it.
                            ld.libelleArticle = _baseArticle.Items[refForDevis].GetLib(Program.lang.CodeLangue);
                            SetPrixFromTarif(ld);
                            // The constructor always allocates a 50×50 bitmap, so that bitmap is
                            // released before the miniature replaces it.
                            ld.image.Dispose();
                            ld.image = composant.CreateMiniature();
                        }

                        if (ce.GetType() == typeof(cCable))
                        {
                            cCable cable = (cCable)ce;
                            if (string.IsNullOrEmpty(refForDevis)) { refForDevis = cable.Ref; }
                            ld.refArticle = refForDevis;
                            ld.libelleArticle = _baseArticle.Items[refForDevis].GetLib(Program.lang.CodeLangue);
                            SetPrixFromTarif(ld);
                            ld.image.Dispose();
                            ld.image = cable.CreateMiniature();
                        }

                        // Finds the first line with this ref, whether custom or schema-built,
                        // including lines zeroed at the start of this pass.
                        int idx = getIndexLigne(ld.refArticle);
                        if (idx != -1)
                        {
                            //article déjà trouvé, incrémentation de la quantité et quantitéschema
                            liste[idx].quantite = ((int)Math.Truncate(liste[idx].quantiteSchema / _baseArticle.Items[ld.refArticle].NbPiecePack)) + 1;
                            liste[idx].quantiteSchema = liste[idx].quantiteSchema + 1;
                            // Prices are refreshed from the tariff on every match, while remise
                            // and numLigne stay as the user left them.
                            liste[idx].prixachat = ld.prixachat;
                            liste[idx].PUHT = ld.PUHT;
                            // The fresh line is dropped, so its miniature is freed here.
                            ld.image.Dispose();
                        }
                        else { liste.Add(ld); numLigne++; }
                    }
                }
            }
            //on supprime les lignes à zéro
            liste.RemoveAll(ld => (ld.ligneCustom == false) && (ld.quantite == 0));
        }

        /// <summary>
        /// Prices a schema line from Program.user's tariffs. No user, no tariff file or a ref
        /// missing from the tariffs give a price of 0; then the VAT rate is the user's default
        /// one (0 without a user), so a price typed in later gets a sensible total.
        /// </summary>
        private static void SetPrixFromTarif(cLigneDevis ld)
        {
            // Every price field is cleared first, so each early return leaves a zero price.
            ld.prixachat = 0; ld.PUHT = 0; ld.tva = 0; ld.ecotaxe = 0;
            if (Program.user == null) return;
            cTarif _tarif = null;
            // The tariff object is looked up only when the user has a tariff list.
            if (Program.user.tarifs != null) _tarif = Program.user.getObjTarif(ld.refArticle);
            if (_tarif == null)
            {
                ld.tva = Math.Round(Program.user.TVAdefaut, Program.config.Devise.NbDecimales);
                return;
            }
            ld.prixachat = Program.user.getTarifParRef(ld.refArticle);
            // Sale price is purchase price times the user's coefficient, e.g. 10 × 1.5 = 15.
            ld.PUHT = ld.prixachat * Program.user.coeffvente;
            ld.tva = Math.Round(_tarif.txTVA, Program.config.Devise.NbDecimales);
            ld.ecotaxe = _tarif.EcoTaxe;
            // The ecotax amount, formatted in the configured currency, is appended on a new line
            // of the label.
            if (ld.ecotaxe != 0) { ld.libelleArticle = ld.libelleArticle + Environment.NewLine + Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE21") + Program.config.Devise.Format(ld.ecotaxe).Trim(); }
        }

        public cLigneDevis GetLigneSousTotal()
        {
            // The line is created once; its total is worked out again on each call, so it follows
            // the changes to liste.
            if (_lSousTotal == null)
            {
                _lSousTotal = new cLigneDevis();
                _lSousTotal.numSection = sectionid;
                // Number 9999, like the header's 0, lies outside the 1.. range that
                // FillDevisFromSchema gives to article lines.
                _lSousTotal.numLigne = 9999;
                _lSousTotal.ligneCommentaire = true;
                _lSousTotal.libelleArticle = "Sous-Total";
                _lSousTotal.prixachat = 0;
                _lSousTotal.quantite = 1;
            }
            // With quantite 1, this line's PUHT equals the section's discounted HT total.
            _lSousTotal.PUHT = getTotalHT();
            return _lSousTotal;
        }

        public cLigneDevis GetLigneEntete()
        {
            // Totals are set only when the header is first built, and sectionname is read only
            // then. Later calls return the cached values until updateEntete recomputes them.
            if (_lEntete == null)
            {
                _lEntete = new cLigneDevis();
                _lEntete.numSection = sectionid;
                _lEntete.numLigne = 0;
                _lEntete.ligneCommentaire = true;
                _lEntete.libelleArticle = sectionname;
                _lEntete.prixachat = 0;
                _lEntete.PUHT = getTotalHT();
                _lEntete.totalttc = getTotalTTC();
                _lEntete.tva = getTotalTVA();
                _lEntete.marge = getMargeTotale();
                _lEntete.quantite = (int)getTotalQté();
            }
            return _lEntete;
        }

        /// <summary>
        /// Needs GetLigneEntete to have run first, since _lEntete is null until then. Setting the
        /// header's fields fires the header line's own events before the section raises its own.
        /// </summary>
        public void updateEntete()
        {
            _lEntete.PUHT = getTotalHT();
            _lEntete.totalttc = getTotalTTC();
            _lEntete.tva = getTotalTVA();
            _lEntete.marge = getMargeTotale();
            _lEntete.quantite = (int)getTotalQté();
            NotifyPropertyChanged("PUHT");
            NotifyPropertyChanged("prixachat");
            NotifyPropertyChanged("quantite");
            NotifyPropertyChanged("totalttc");
            NotifyPropertyChanged("marge");
        }

        /// <summary>
        /// Linear scan returning the index of the first line whose refArticle equals the argument
        /// under ordinal string comparison, or -1 when none does or liste is empty.
        /// </summary>
        public int getIndexLigne(string refArticle)
        {
            bool bFind = false;
            int maxIndex = liste.Count;
            int curIndex = 0;
            int idxFound = -1;
            while ((!bFind) && (curIndex < maxIndex))
            {
                if (liste[curIndex].refArticle == refArticle)
                {
                    idxFound = curIndex;
                    bFind=true;
                }
                curIndex++;
            }
            return idxFound;
        }

        /// <summary>
        /// Sums quantity × rounded PUHT × (1 − remise%) over article lines and rounds only the sum.
        /// For example, 3 × 10 with 10% off gives 27.
        /// </summary>
        public double getTotalHT()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if (ld.ligneCommentaire==false)
                {
                    total += ld.quantite * ld.PUHT * (1 - (ld.remise / 100));
                }
            }

            total = Math.Round(total, 2);

            return total;
        }

        /// <summary>
        /// Each line's marge is computed for schema lines and taken as stored for custom lines.
        /// </summary>
        public double getMargeTotale()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if (ld.ligneCommentaire == false)
                {
                    total += ld.marge;
                }
            }

            total = Math.Round(total, 2);

            return total;
        }

        /// <summary>
        /// VAT is taken per line on the discounted HT amount, so 27 at tva 20 gives 5.4.
        /// </summary>
        public double getTotalTVA()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if (ld.ligneCommentaire == false)
                {
                    total += (ld.quantite * ld.PUHT * (1 - (ld.remise / 100))) * (ld.tva / 100);
                }
            }

            total = Math.Round(total, 2);

            return total;
        }

        /// <summary>
        /// ecotaxe is a per-unit amount, so it is multiplied by quantity.
        /// </summary>
        public double getTotalEcoTax()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if (ld.ligneCommentaire == false)
                {
                    total += ld.quantite*ld.ecotaxe;
                }
            }

            total = Math.Round(total, 2);

            return total;
        }

        /// <summary>
        /// Adds each line's totalttc, which is already rounded per line. getTotalHT and getTotalTVA
        /// round only their sums, so TTC can differ from HT + TVA by a few cents.
        /// </summary>
        public double getTotalTTC()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if (ld.ligneCommentaire == false)
                {
                    total += ld.totalttc;
                }
            }

            total = Math.Round(total, 2);

            return total;
        }

        /// <summary>
        /// Not rounded; returns the sum of the integer quantities as a double.
        /// </summary>
        public double getTotalQté()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if (ld.ligneCommentaire == false)
                {
                    total += ld.quantite;
                }
            }

            return total;
        }

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null){ PropertyChanged(this, new PropertyChangedEventArgs(name)); }
        }

        /// <summary>
        /// Custom lines are left out, so only schema-built article lines count.
        /// </summary>
        public double GetTotalAchatHTRem1()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if ((ld.ligneCommentaire == false) && (ld.ligneCustom==false))
                {
                    total += ld.GetTotalAchatHTRem1();
                }
            }
            return total;
        }

        public double GetTotalAchatTTCRem1()
        {
            double total = 0;

            foreach (cLigneDevis ld in liste)
            {
                if ((ld.ligneCommentaire == false) && (ld.ligneCustom == false))
                {
                    total += ld.GetTotalAchatTTCRem1();
                }
            }
            return total;
        }
    }

    /// <summary>
    /// A quote line may be an article line, a header or subtotal line (ligneCommentaire), or a line
    /// typed in by the user (ligneCustom). The computed values totalttc and marge are announced
    /// whenever one of their inputs changes.
    /// </summary>
    public class cLigneDevis : INotifyPropertyChanged
    {

        public int numSection { get; set; }
        public int numLigne { get; set; }
        public bool ligneCustom { get; set; }
        public bool ligneCommentaire { get; set; }
        public String refArticle { get; set; }
        public String libelleArticle { get; set; }
        private string _refClient = "";
        /// <summary>
        /// The constructor fills it with a blank 50×50 bitmap, and the code that replaces it
        /// disposes the old one first.
        /// </summary>
        public System.Drawing.Image image { get; set; }

        /// <summary>
        /// Read lazily from the user's tariff keyed by refArticle. Any exception there, such as a
        /// missing key, is swallowed and the value stays empty. The lookup is therefore retried on
        /// each read until it yields a non-blank client ref.
        /// </summary>
        public String refClientArticle {
            get
            {
                if (_refClient == "")
                {
                    if (Program.user != null)
                    {
                        if (Program.user.tarifs != null)
                        {
                            try
                            {
                                cTarif ltsFind = Program.user.tarifs[refArticle];
                                _refClient = ltsFind.RefClient.Trim();
                            }
                            catch { }
                        }
                    }
                }
                return _refClient;
            }
            set { _refClient = value; }
        }

        public String RefForPrint()
        {
            // Prints the client's own reference when one exists, otherwise the article ref.
            if (refClientArticle == "") { return refArticle; } else { return refClientArticle; }   
        }

        private int _quantite;
        public int quantite
        {
            get {
                return _quantite;
            }
            set
            {
                _quantite = value;
                // Also raises totalttc and marge, since both are computed from the quantity.
                NotifyPropertyChanged("quantite");
                NotifyPropertyChanged("totalttc");
                NotifyPropertyChanged("marge");
            }
        }
        private double _prixachat;
        /// <summary>
        /// Number of diagram pieces counted for this ref. FillDevisFromSchema derives quantite from
        /// it, and no event is raised when it changes.
        /// </summary>
        public double quantiteSchema;
        public double prixachat
        {
            get
            {
                return _prixachat;
            }
            set
            {
                _prixachat = value;
                NotifyPropertyChanged("prixachat");
                NotifyPropertyChanged("marge");
            }
        }
        private double _PUHT;
        public double PUHT
        {
            get
            {
                // Only the getter rounds. totalttc, marge and the Rem1 methods use the unrounded
                // _PUHT, while section totals read this rounded value.
                return Math.Round(_PUHT, 2);
            }
            set
            {
                _PUHT = value;
                NotifyPropertyChanged("PUHT");
                NotifyPropertyChanged("totalttc");
                NotifyPropertyChanged("marge");
            }
        }
        private double _tva;
        public double tva
        {
            get
            {
                return _tva;
            }
            set
            {
                _tva = value;
                NotifyPropertyChanged("tva");
                NotifyPropertyChanged("totalttc");
                NotifyPropertyChanged("marge");
            }
        }
        /// <summary>
        /// Discount as a percentage, e.g. 10 for 10%.
        /// </summary>
        private float _remise;
        public float remise
        {
            get
            {
                return _remise;
            }
            set
            {
                _remise = value;
                NotifyPropertyChanged("remise");
                NotifyPropertyChanged("totalttc");
                NotifyPropertyChanged("marge");
            }
        }
        public double totalttc
        {
            get
            {
                //une ligne de commentaire garde le total qui lui a été affecté ; sinon on le recalcule, car on ne le réinitialise jamais sur les lignes des articles
                if (this.ligneCommentaire)
                {
                    return _totalttc;
                }
                // Example: 2 × 10 with 10% off and tva 20 gives 2 × 10 × 0.9 × 1.2 = 21.6, rounded
                // to 2 decimals.
                _totalttc = Math.Round(_quantite * _PUHT * (1 - (_remise / 100)) * (1 + (_tva / 100)), 2) ;
                return _totalttc;
            }
            set 
            {
                // Raises no event. The stored value lasts only on comment lines, since article
                // lines overwrite it on the next read.
                _totalttc = value;
            }
        }
        private double _marge;
        public double marge
        {
            get
            {
                // Schema lines compute the margin, e.g. (15 × 0.9 − 10) × 2 = 7 for PUHT 15, 10%
                // off, purchase price 10 and quantity 2. Custom lines return the value set by
                // hand.
                if (ligneCustom==false)
                {
                    return Math.Round((_PUHT * (1 - (_remise / 100)) - _prixachat) * this.quantite, 2);
                }
                return _marge;
            }
            set
            {
                _marge = value;
                NotifyPropertyChanged("marge");
            }
        }
        /// <summary>
        /// Per-unit amount.
        /// </summary>
        public double ecotaxe { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        private double _totalttc;

        public cLigneDevis()
        {
            this.numLigne = 0;
            // Lines are custom by default, and FillDevisFromSchema clears the flag on the lines it
            // builds.
            this.ligneCustom = true;
            this._quantite = 1;
            this._remise = 0;
            this._marge = 0;
            this.quantiteSchema = 1;
            this.image = new Bitmap(50, 50);
        }

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(name)); }
        }

        /// <summary>
        /// Applies the user's remise1 percentage to the sale price PUHT, not to prixachat, so 100
        /// with remise1 30 gives 70. Program.user must not be null.
        /// </summary>
        public double GetPAchatHTRem1()
        {
            return Math.Round(this._PUHT * (1 - (Program.user.remise1 / 100f)), 2);
        }

        public double GetTotalAchatHTRem1()
        {
            return Math.Round(this._PUHT * (1 - (Program.user.remise1 / 100f)) * this._quantite, 2);
        }

        public double GetTotalAchatTTCRem1()
        {
            // The same discounted price times quantity, then raised by the line's VAT rate.
            return Math.Round(this._PUHT * (1 - (Program.user.remise1 / 100f)) * this._quantite * (1+(this._tva/100)), 2);
        }
    }
}
