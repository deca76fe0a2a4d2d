/*
 * Holds a user's company details, pricing settings and price list, and moves them to and from
 * files. LoadFromXML reads elements in the same order SaveToFile writes them, so a saved file
 * loads back field by field. LoadTarifs fills tarifs from a semicolon-separated file, and the
 * lookups need it to have run on an existing file first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text;

namespace Easy_Connect_Designer
{
	public class cUser
	{
		public string login;
		public string mdp;
		public string societe;
		public string adresse;
		public string cp;
		public string ville;
		public string tel;
		public string fax;
		public string mail;
		public string pays;
		public string siret;
		public string tva_intracom;
		public string code_naf;
		public string logofilename;
		public float remise1;
		public float remise2;
		public float TVAdefaut;
		public float tauxmainoeuvre;
		public float montantmainoeuvre;
		public float coeffvente;
		
		
		public string fournisseur_nom;
		public string fournisseur_adr1;
		public string fournisseur_adr2;
		public string fournisseur_cp;
		public string fournisseur_ville;
		public string fournisseur_tel;
		public string fournisseur_mail;

		public SortedDictionary<string, cTarif> tarifs;
		
		/// <summary>
		/// coeffvente defaults to 1 rather than 0, and LoadFromXML keeps that value when the
		/// element is absent.
		/// </summary>
		public cUser() {coeffvente=1;}
		
		/// <summary>
		/// ReadToFollowing only moves forward, so each element must follow the previous one in the
		/// file. Any exception ends loading silently: fields already read keep their new values,
		/// and the rest keep their old ones.
		/// </summary>
		public void LoadFromXML(XmlReader read)
		{
			try
			{
			read.ReadToFollowing("login");login=read.ReadElementContentAsString();
			
			read.ReadToFollowing("mdp");mdp=read.ReadElementContentAsString();
			read.ReadToFollowing("societe");societe=read.ReadElementContentAsString();
			read.ReadToFollowing("adresse");adresse=read.ReadElementContentAsString();
			read.ReadToFollowing("cp");cp=read.ReadElementContentAsString();
			read.ReadToFollowing("ville");ville=read.ReadElementContentAsString();
			read.ReadToFollowing("tel");tel=read.ReadElementContentAsString();
			read.ReadToFollowing("fax");fax=read.ReadElementContentAsString();
			read.ReadToFollowing("mail");mail=read.ReadElementContentAsString();
			read.ReadToFollowing("pays");pays=read.ReadElementContentAsString();
			read.ReadToFollowing("siret");siret=read.ReadElementContentAsString();
			read.ReadToFollowing("tva_intracom");tva_intracom=read.ReadElementContentAsString();
			read.ReadToFollowing("code_naf");code_naf=read.ReadElementContentAsString();
			read.ReadToFollowing("logofilename");logofilename=read.ReadElementContentAsString();
			
			// From here each read is guarded. When an element is not found, the reader sits at end
			// of file with NodeType None, so this field and every later one keep their current
			// values.
			read.ReadToFollowing("remise1");if (read.NodeType!=XmlNodeType.None) {remise1=read.ReadElementContentAsFloat();}
			read.ReadToFollowing("remise2"); if (read.NodeType!=XmlNodeType.None) {remise2=read.ReadElementContentAsFloat();}
			read.ReadToFollowing("tvadefaut");if (read.NodeType!=XmlNodeType.None) {TVAdefaut=read.ReadElementContentAsFloat();}
			read.ReadToFollowing("tauxmainoeuvre");if (read.NodeType!=XmlNodeType.None) {tauxmainoeuvre=read.ReadElementContentAsFloat();}
			read.ReadToFollowing("montantmainoeuvre"); if (read.NodeType!=XmlNodeType.None) {montantmainoeuvre=read.ReadElementContentAsFloat();}
			read.ReadToFollowing("coeffvente"); if (read.NodeType!=XmlNodeType.None) {coeffvente=read.ReadElementContentAsFloat();}
			
			read.ReadToFollowing("fournisseur_nom");if (read.NodeType!=XmlNodeType.None) {fournisseur_nom=read.ReadElementContentAsString();}
			read.ReadToFollowing("fournisseur_adr1");if (read.NodeType!=XmlNodeType.None) {fournisseur_adr1=read.ReadElementContentAsString();}
			read.ReadToFollowing("fournisseur_adr2");if (read.NodeType!=XmlNodeType.None) {fournisseur_adr2=read.ReadElementContentAsString();}
			read.ReadToFollowing("fournisseur_cp");if (read.NodeType!=XmlNodeType.None) {fournisseur_cp=read.ReadElementContentAsString();}
			read.ReadToFollowing("fournisseur_ville");if (read.NodeType!=XmlNodeType.None) {fournisseur_ville=read.ReadElementContentAsString();}
			read.ReadToFollowing("fournisseur_tel");if (read.NodeType!=XmlNodeType.None) {fournisseur_tel=read.ReadElementContentAsString();}
			read.ReadToFollowing("fournisseur_mail");if (read.NodeType!=XmlNodeType.None) {fournisseur_mail=read.ReadElementContentAsString();}}
			catch (Exception)
			{
				
			}
		}
		
		/// <summary>
		/// Expects Windows-1252 lines of seven semicolon-separated columns: reference, client
		/// reference, designation, price, flag, VAT rate and eco-tax. A missing file leaves tarifs
		/// and TVAdefaut untouched.
		/// </summary>
		public void LoadTarifs(string FilePath)
		{
		 if (File.Exists(FilePath))
		 {
		  string[] Lignes=File.ReadAllLines(FilePath,Encoding.GetEncoding(1252));
		  // The dictionary is replaced before parsing, so an exception on a bad line leaves tarifs
		  // holding only the lines before it.
		  tarifs=new SortedDictionary<string, cTarif>();
		  float tx=0;
		  Int64 line=0;
		  foreach (string l in Lignes)
		  {
		   string[] valeurs=l.Split(';');
		   line++;
		   // An empty line splits into a single column, so it also throws here, with the 1-based
		   // line number.
		   if (valeurs.Length!=7)
		    throw (new Exception("Invalid column number - line "+line.ToString()+"!"+Environment.NewLine+valeurs.Length.ToString()+" columns in the file, 7 columns expected !"));
		   cTarif t=new cTarif();
		   t.Ref=valeurs[0];
		   t.RefClient=valeurs[1];
		   t.Designation=valeurs[2];
		   try {tx=Program.string2float(valeurs[5]); t.txTVA=tx;} catch {throw (new Exception("Invalid VAT format - line "+line.ToString()+"!"));}
		   try {t.EcoTaxe=Program.string2float(valeurs[6]);} catch {throw (new Exception("Invalid EcoTax format - line "+line.ToString()+"!"));}
		   // Only a row flagged Y, in any case, gets its price; other rows get 0 for both prices.
		   // With price 24 and VAT 20, PrixHT is 24/1.2 = 20.
		   try {
		    			    if (valeurs[4].ToUpper()=="Y")
		    			    {t.PrixTTC=Program.string2float(valeurs[3]);}
		    			    else
		    			    {t.PrixTTC=0;}
		    			    t.PrixHT=t.PrixTTC/(1+t.txTVA/100);
		    			    }
		   catch (Exception)
		   {throw (new Exception("Invalid price format - line "+line.ToString()+"!"));}
		   if (valeurs[4].ToUpper()=="Y")
		   {t.Actif=true;}
		   else
		   {t.Actif=false;}
		   // A repeated reference makes Add throw ArgumentException without a line number.
		   tarifs.Add(valeurs[0],t);
		  }
		  // tx holds the VAT rate of the last line, so a last row at 5.5 sets TVAdefaut to 5.5,
		  // while a last row at 0 leaves it unchanged.
		  if (tx>0)
		  {TVAdefaut=tx;}
		 }
		}
		
		/// <summary>
		/// Applies both discounts in turn to PrixHT: 100 with remise1 10 and remise2 5 gives 100 ×
		/// 0.9 × 0.95 = 85.5. An unknown reference gives 0.
		/// </summary>
		public float getTarifParRef(string refArt)
		{
		 float resultat=0;
		 if (tarifs.ContainsKey(refArt))
		 {
		  resultat=tarifs[refArt].PrixHT*(1-remise1/100)*(1-remise2/100);
		 }
		 return resultat;
		}
		
		public cTarif getObjTarif(string refArt)
		{
		 cTarif resultat=null;
		 if (tarifs.ContainsKey(refArt))
		 {
		  resultat=tarifs[refArt];
		 }		 
		 return resultat;
		}
		
		/// <summary>
		/// Pads the upper-cased name on the right with '0' up to Program.tarifs_nbcar characters,
		/// and throws when the name is longer.
		/// </summary>
		public string setTarifFileName(string filename)
		{
		 string resultat=filename.ToUpper();
		 if (filename.Length>Program.tarifs_nbcar)
		  throw (new Exception("Invalid string length - must be "+Program.tarifs_nbcar+" cars"));
		 for (int i=0;i<Program.tarifs_nbcar-filename.Length;i++)
		 {
		  resultat+="0";
		 }
		 // Unless disabled, appends two letters A–Z. The first comes from the product of the ASCII
		 // codes at even positions, the second from the odd positions, each taken modulo 26 plus
		 // 65.
		 if (!Program.tarifs_disablekey)
		 {
		  byte[] s=Encoding.ASCII.GetBytes(resultat);
		  long[] n=new long[]{1,1};
		  for (int i=0;i<Program.tarifs_nbcar;i++)
		  { n[i%2]*=s[i];  }
		  byte[] k=new byte[]{((byte)(n[0]%26+65)),((byte)(n[1]%26+65))};
		  resultat+=Encoding.ASCII.GetString(k);
		 }
		 return resultat;
		}
		
		public void SaveToFile(string filepath)
		{
			// XmlTextWriter overwrites any existing file at filepath; Close at the end flushes and
			// releases it.
			XmlTextWriter w=new XmlTextWriter(filepath,Encoding.UTF8);
			w.WriteStartDocument(false);
			w.Formatting = Formatting.Indented;
			w.WriteStartElement("utilisateur");
			w.WriteElementString("login",login);
			w.WriteElementString("mdp",mdp);
			w.WriteElementString("societe",societe);
			w.WriteElementString("adresse",adresse);
			w.WriteElementString("cp",cp);
			w.WriteElementString("ville",ville);
			w.WriteElementString("tel",tel);
			w.WriteElementString("fax",fax);
			w.WriteElementString("mail",mail);
			w.WriteElementString("pays",pays);
			w.WriteElementString("siret",siret);
			w.WriteElementString("tva_intracom",tva_intracom);
			w.WriteElementString("code_naf",code_naf);
			w.WriteElementString("logofilename",logofilename);
			// ToString follows the current culture, so commas become dots to match the invariant
			// format ReadElementContentAsFloat expects when loading.
			w.WriteElementString("remise1",remise1.ToString().Replace(',','.'));
			w.WriteElementString("remise2",remise2.ToString().Replace(',','.'));
			w.WriteElementString("tvadefaut",TVAdefaut.ToString().Replace(',','.'));
			w.WriteElementString("tauxmainoeuvre",tauxmainoeuvre.ToString().Replace(',','.'));
			w.WriteElementString("montantmainoeuvre",montantmainoeuvre.ToString().Replace(',','.'));
			w.WriteElementString("coeffvente",coeffvente.ToString().Replace(',','.'));
			w.WriteElementString("fournisseur_nom",fournisseur_nom);
			w.WriteElementString("fournisseur_adr1",fournisseur_adr1);
			w.WriteElementString("fournisseur_adr2",fournisseur_adr2);
			w.WriteElementString("fournisseur_cp",fournisseur_cp);
			w.WriteElementString("fournisseur_ville",fournisseur_ville);
			w.WriteElementString("fournisseur_tel",fournisseur_tel);
			w.WriteElementString("fournisseur_mail",fournisseur_mail);
			w.WriteEndElement();
			w.Close();
		}
	}
}
