/*
 * Holds one price entry; the full constructor derives PrixHT from PrixTTC, e.g. 120 at txTVA 20
 * gives 120/1.2 = 100.
 */
namespace Easy_Connect_Designer
{
	public class cTarif
	{
		public string Ref;
		public string RefClient;
		public string Designation;
		public float PrixHT;
		public bool Actif;
		public float txTVA;
		public float PrixTTC;
		public float EcoTaxe;
		
		public cTarif(string _Ref, string _RefClient, string _Designation, float _PrixTTC, bool _Actif, float _txTVA)
		{
			Ref=_Ref;
			RefClient=_RefClient;
			Designation=_Designation;
			PrixTTC=_PrixTTC;
			Actif=_Actif;
			txTVA=_txTVA;
			PrixHT=_PrixTTC/(1+_txTVA/100);
		}
		
		public cTarif() { }
	}
}
