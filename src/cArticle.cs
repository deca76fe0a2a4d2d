/*
 * Holds one catalogue article's data, with a label per language code, and works out what to show
 * for it. The label and price come from the current user's tariff for the article's Ref when one
 * can be read, and otherwise from the article's own Lib and Prix. GetRefLib joins both into one
 * display string. cPointAccroche only pairs a cElement with an integer.
 */
using VIBlend.UI;
using VIBlend.WinForms.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Stores a cElement and an integer given to the constructor and has no other behaviour.
    /// </summary>
    public class cPointAccroche
    {
        public cElement _e;
        public int _hand { get; set; }

        public cPointAccroche(cElement e, int h)
        {
            _e = e; _hand = h;
        }
    }

    public class cArticle
    {
        public string Ref;
        public Hashtable Lib;
        public string EAN13;
        public double Longueur;
        public double Largeur;
        public double Hauteur;
        public double Poids;
        public string Image;
        public string ImageDessin;
        public string ImageAllume;
        public double Puissance;
        public double PuissanceMax;
        public double Prix;
        public double Couleur;
        public double CoefTaille;
        public bool Actif;
        public List<string> Linked;
        public List<string> LinkedInPack;
        public string ArticleIntegre;
        public int TypeArticle;
        public int NbPiecePack; //nombre de piece dans un pack
        public int NbEntrees;
        public int NbSorties;
      
        public double LongueurCable; //longueur du cable
        public int NbPointCable; //nombre de vies dans le cable

        public string urlSheet, urlInstruct;
        public String PhotoSize;

        public cArticle()
        {
            // Seeds the five language codes with empty labels, so a lookup with any of these codes
            // finds a string even before labels are loaded.
            Lib = new Hashtable();
            Lib.Add("FR", "");
            Lib.Add("EN", "");
            Lib.Add("ES", "");
            Lib.Add("IT", "");
            Lib.Add("PT", "");
            Linked = new List<string>();
            LinkedInPack = new List<string>();            
        }

        public int isWire()
        {
            // Returns 1 for zero or any positive NbPointCable and 0 only when it is negative.
            if (NbPointCable >= 0) return 1; else return 0;
        }

        public Color GetColor()
        {
            return cGraphic.GetColor(Couleur);
        }

        public string GetLib(string codeLangue)
        {
            if (!this.Lib.ContainsKey(codeLangue)) codeLangue = "EN";

            if (Program.user != null && Program.user.tarifs != null)
            {
                try
                {
                    // A non-blank Designation in the user's tariff replaces the catalogue label;
                    // any exception from the lookup or the trim is swallowed and the Lib label is
                    // used.
                    cTarif tarif = Program.user.tarifs[this.Ref];
                    if (tarif.Designation.Trim() != "")
                    {
                        return tarif.Designation;
                    }
                }
                catch (System.Exception) { }
            }

            return this.Lib[codeLangue].ToString();
        }

        public float GetTarif()
        {
            if (Program.user != null && Program.user.tarifs != null)
            {
                try
                {
                    // The tariff price is reduced by both discounts in turn, scaled by the sale
                    // coefficient, then taxed; e.g. PrixHT 100, remise1 10, remise2 5, coeffvente
                    // 2, TVAdefaut 20 gives 100 × 0.9 × 0.95 × 2 × 1.2 = 205.2.
                    return (float)Program.user.tarifs[this.Ref].PrixHT 
                        * (1 - Program.user.remise1 / 100f)
                        * (1 - Program.user.remise2 / 100f)
                        * (float)Program.user.coeffvente
                        * ( 1 + Program.user.TVAdefaut / 100f);
                }
                catch (System.Exception) { }
            }
            // Reached when there is no user or tariff table, or the tariff calculation threw.
            return (float)this.Prix;
        }

        public Image AddLabelsToPic(Image _img, string codeLangue)
        {
            // Draws onto the image passed in and returns that same instance.
            Graphics graphicsImage = Graphics.FromImage(_img);

            //Draw Text
            System.Drawing.Font font = new System.Drawing.Font("Arial", 32);

            SolidBrush brush = new SolidBrush(Color.Black);

            // As in GetLib, a code without a label falls back to English, but no customer
            // designation is used. Text is clipped to a band three font heights tall across the
            // full width.
            if (!this.Lib.ContainsKey(codeLangue)) codeLangue = "EN";
            graphicsImage.DrawString(this.Lib[codeLangue].ToString(), font, brush, new Rectangle(0, 0, _img.Width, (int)font.GetHeight()*3));
            brush.Dispose();
            font.Dispose();
            graphicsImage.Dispose();

            return _img;
        }

        public string GetRefLib(string codeLangue)
        {
            float tarif = GetTarif();
            // A price of zero drops the bracketed price; otherwise it is formatted with the
            // configured currency.
            if (tarif == 0)
                return Ref + " - " + GetLib(codeLangue);
            else
                return Ref + " - " + GetLib(codeLangue) + " (" + Program.config.Devise.Format(tarif) + ")";
        }
    }


}
