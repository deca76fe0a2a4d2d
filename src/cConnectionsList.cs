/*
 * Keeps the list of connections between drawing elements and keeps each element's usage counters
 * in step with it. Add appends a connection and raises the input count of the element behind _E1
 * and the output count of the one behind _E2. Every removal path lowers those counts and
 * recomputes Connected before the connection leaves the list. The queries scan all connections in
 * order and keep only the non-null results from cConnections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

namespace Easy_Connect_Designer
{
	public class cConnectionsList
	{
		/// <summary>
		/// removeAllConnections replaces this list with a new one instead of editing it in place.
		/// </summary>
		List<cConnections> _items;
		
		public cConnectionsList()
		{
			_items=new List<cConnections>();
		}
		
		public void Add(cConnections c)
		{
			_items.Add(c);
			
			disableEmbedWire(c);

			// incrémentation des entrées/sorties
			AjouteES(c);
		}
		
		public List<cConnections> Items(){return _items;}
		
		public List<cPointAccroche> getConnectedElements(cElement _c, int _hand)
		{
			List<cPointAccroche> resultat= new List<cPointAccroche>();
			cPointAccroche tmp = null;
			foreach (cConnections item in _items)
			{
				tmp=item.getConnectedElement(_c, _hand);
				if (tmp!=null)
				{resultat.Add(tmp);}
			}
			
			return resultat;
		}
		
		public List<cPointAccroche> getConnectedElements(cElement _c)
		{
			List<cPointAccroche> resultat= new List<cPointAccroche>();
			cPointAccroche tmp = null;
			foreach (cConnections item in _items)
			{
			tmp=item.getConnectedElement(_c);
			if (tmp!=null)
			{resultat.Add(tmp);}
		}
			
			return resultat;
		}
		
		public List<cPointAccroche> getSelfConnectedElements(cElement _c)
		{
		List<cPointAccroche> resultat= new List<cPointAccroche>();
		cPointAccroche tmp = null;
		foreach (cConnections item in _items)
		{
			tmp=item.getSelfConnected(_c);
			if (tmp!=null)
			{resultat.Add(tmp);}			
		}		
			return resultat;
		}
		
		/// <summary>
		/// Matches are gathered first and removed in a second pass, because removing from _items
		/// inside its own foreach would throw InvalidOperationException.
		/// </summary>
		public void removeConnections(cElement _c, int _hand)
		{
		List<cConnections> remove= new List<cConnections>();
		foreach (cConnections item in _items)
		{
		 if (item.isConnected(_c, _hand))
		 {remove.Add(item);}
		}
		foreach (cConnections item in remove)
		{
			// Counts are updated while the connection is still in _items, which is why SupprimeES
			// skips it by reference.
			SupprimeES(item);
			enableEmbedWire(item);		
			_items.Remove(item);
		}
		}
		
		public void removeConnections(cElement _c)
		{
		List<cConnections> remove= new List<cConnections>();
		foreach (cConnections item in _items)
		{
		 if (item.isConnected(_c)) 
		 {remove.Add(item);}
		}
		foreach (cConnections item in remove)
		{
			SupprimeES(item);
			enableEmbedWire(item);			
			_items.Remove(item);
		}
		}
		
		/// <summary>
		/// Compares by reference, so only the very same element object counts as already connected.
		/// </summary>
		public bool alreadyConnected(cElement _c1, cElement _c2)
		{
			List<cPointAccroche> tmp = getConnectedElements(_c1);
			bool resultat= false;
			for (int i=0; i<tmp.Count; i++)
			 {
			 	if ((object)tmp[i]._e == (object)_c2) {resultat=true;}
			 }

			return resultat;
		}

		/// <summary>
		/// Builds the kept list during the scan and swaps it in at the end, so the list being
		/// enumerated is never modified.
		/// </summary>
		public void removeAllConnections(cElement _c)
		{
			List<cConnections> resultat= new List<cConnections>();
			foreach (cConnections item in _items)
			{
				if ((object)item._E1._e != (object)_c && (object)item._E2._e != (object)_c)
				{
					resultat.Add(item);
				} else {
					SupprimeES(item);
					enableEmbedWire(item);		
				}
			}
			_items=resultat;
		}
		
		private void SupprimeES(cConnections _con)
		{
			// Connected stays set while the element has another connection.
			_con._E1._e.Connected=_items.Exists(i => i != _con && (i._E1._e == _con._E1._e || i._E2._e == _con._E1._e));
			if (_con._E1._e.InputsUsed > 0)
			{_con._E1._e.InputsUsed--;}
			
			_con._E2._e.Connected=_items.Exists(i => i != _con && (i._E1._e == _con._E2._e || i._E2._e == _con._E2._e));
			if (_con._E2._e.OutputsUsed > 0)
			{_con._E2._e.OutputsUsed--;}
		}
		
		/// <summary>
		/// Counts only rise up to Inputs or Outputs: with Inputs 2 and InputsUsed 2, a third
		/// connection leaves InputsUsed at 2.
		/// </summary>
		private void AjouteES(cConnections _con)
		{
			_con._E1._e.Connected=true;
			if (_con._E1._e.InputsUsed < _con._E1._e.Inputs)
			{_con._E1._e.InputsUsed++;}
			
			_con._E2._e.Connected=true;
			if (_con._E2._e.OutputsUsed < _con._E2._e.Outputs)
			{_con._E2._e.OutputsUsed++;}
		}
		
		private void disableEmbedWire(cConnections con)
		{
			if (con._E1._e.GetType()==typeof(cComposant) && con._E2._e.GetType()==typeof(cComposant))
				{
					cComposant _cf = (cComposant)con._E1._e;
					cComposant _ct = (cComposant)con._E2._e;
					if (_cf.hasWire && _ct.hasWire)
					{}
			}
		}
		/// <summary>
		/// Acts only when both sides are exactly cComposant, so subclasses are skipped. It turns
		/// embedded wire drawing back on for each side that has a wire, and calls eteindre on the
		/// first side when nuit is set.
		/// </summary>
		private void enableEmbedWire(cConnections con)
		{
		if (con._E1._e.GetType()==typeof(cComposant) && con._E2._e.GetType()==typeof(cComposant))
				{
					cComposant _cf = (cComposant)con._E1._e;
					cComposant _ct = (cComposant)con._E2._e;
					if (_cf.nuit) {_cf.eteindre();}
					if (_cf.hasWire) {_cf.drawEmbedWire=true;} 
					if (_ct.hasWire) {_ct.drawEmbedWire=true;} 
				}
		}
	}
}
