/*
 * Keeps one tab's drawing elements in a list sorted by each element's Order, which also serves as
 * z-order: CreatePicture draws in list order and the GetSelected overloads search from the end, so
 * the last element is both drawn on top and found first. The add, remove and front/back methods
 * rewrite Order values and re-sort, so Orders match list positions as long as they started that
 * way. For the electrical check, the list and the ConnectElt connections are walked from each
 * element with no inputs and one output, counting the inputs and outputs used and flagging
 * elements that get no power. getConnection decides whether a dragged handle may join another
 * element, and in which direction.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Easy_Connect_Designer
{
	public class cElementsList
	{
		/// <summary>
		/// Sorted by ascending Order after every add or reorder call; the removals rebuild it
		/// already in order.
		/// </summary>
		private List<cElement> _items;
		
		public string tabname;
		
		/// <summary>
		/// Both constructors create the connections, and Clear leaves them untouched; applyPower
		/// and ConsoES follow them, and getConnection asks them about existing links.
		/// </summary>
		public cConnectionsList ConnectElt;
		
		public cElementsList ()
		{
			_items = new List<cElement>();
			ConnectElt = new cConnectionsList();
		}
		
		public cElementsList (string _tabname)
		{
			_items = new List<cElement>();
			ConnectElt = new cConnectionsList();
			tabname = _tabname;
		}
		
		/// <summary>
		/// Returns the live list itself, so a caller that adds or removes through it bypasses the
		/// Order bookkeeping.
		/// </summary>
		public List<cElement> Items ()
		{
			return _items;
		}
		
		/// <summary>
		/// Each element is appended through AddItem, so its old Order is overwritten. Adding two
		/// elements to a list of three gives them Orders 3 and 4; the elements are shared with the
		/// other list, not copied.
		/// </summary>
		public void Add(cElementsList _eltlist)
		{
			foreach( cElement el in _eltlist.Items() )
			{
				AddItem(el);
			}
		}
		
		public void AddItem( cElement _elt )
		{
			// The count becomes the new Order, which puts the element on top while the existing
			// Orders run below the count.
			_elt.Order = _items.Count;
			_items.Add( _elt );
			_items.Sort(Compare);
		}
		
		/// <summary>
		/// Moves the element with Order _orderToSetBehind down to _orderRef and shifts each element
		/// in between up by one; nothing happens unless it currently sits above the reference. With
		/// Orders 0 to 4, setBehind(1, 3) gives old 1 the Order 2, old 2 the Order 3 and old 3 the
		/// Order 1.
		/// </summary>
		public void setBehind(int _orderRef, int _orderToSetBehind)
		{
			if (_orderToSetBehind > _orderRef) 
			{
				for(int i = 0; i < _items.Count; i++)
				{
					if (_items[i].Order >= _orderRef && _items[i].Order < _orderToSetBehind) 
					{
						_items[i].Order += 1;
					}
					else if (_items[i].Order == _orderToSetBehind)
					{
						_items[i].Order = _orderRef;
					}
				}
				
				_items.Sort(Compare);
			}
		}
		
		public void Clear()
		{
			_items.Clear();
		}
		
		public void RemoveItem(cElement _elt)
		{   
			// Matches by Order, not by reference, so every element with the same Order as _elt is
			// dropped; survivors are renumbered 0, 1, 2... in their current sequence.
			List<cElement> _newlist = new List<cElement>();
			
			for(int i = 0; i < _items.Count; i++)
			{
				if (_elt.Order != _items[i].Order)
				{    
					_items[i].Order = _newlist.Count;
					_newlist.Add(_items[i]);
				}
			}
			
			_items = _newlist;
		}
		
		/// <summary>
		/// Drops each element whose exact type is cComposant and whose idPack equals _idPack; every
		/// other element is kept and renumbered as in RemoveItem.
		/// </summary>
		public void RemovePack(int _idPack)
		{   
			List<cElement> _newlist = new List<cElement>();
			
			for(int i = 0; i < _items.Count; i++)
			{
				if (_items[i].GetType() == typeof(cComposant))
				{
					if (((cComposant)_items[i]).idPack != _idPack)
					{    
						_items[i].Order = _newlist.Count;
						_newlist.Add(_items[i]);
					}
				}
				else
				{
					_items[i].Order = _newlist.Count;
					_newlist.Add(_items[i]);
				}
			}
			
			_items = _newlist;
		}
		
		/// <summary>
		/// Normalises two corner points into a rectangle with positive size; the +1 counts both end
		/// pixels. Points (5,2) and (2,7) give X 2, Y 2, Width 4 and Height 6.
		/// </summary>
		public Rectangle GetRectangle( PointF P1, PointF P2 )
		{
			Rectangle r = new Rectangle();
			if(P1.X < P2.X)
			{
				r.X = (int) P1.X;
				r.Width = (int) (P2.X - P1.X + 1);
			}
			else
			{
				r.X = (int) P2.X;
				r.Width = (int) (P1.X - P2.X + 1);
			}
			if(P1.Y < P2.Y)
			{
				r.Y = (int) P1.Y;
				r.Height = (int) (P2.Y - P1.Y + 1);
			}
			else
			{
				r.Y = (int) P2.Y;
				r.Height = (int) (P1.Y - P2.Y + 1);
			}
			return r;
		}
		
		public RectangleF GetRectangleProjet()
		{
			// The box starts at the origin with no size, so the result always contains (0,0). A
			// single element at X 100 with Width 50 leaves X at 0 and makes Width 150; the margin
			// then gives X -30 and Width 210.
			RectangleF r = new Rectangle(0,0,0,0);
			foreach( cElement e in _items )
			{
				// An element may extend the box on both sides, so the right edge is tested after
				// the left one.
				if(e.X < r.X)
				{
					r.Width += r.X - e.X;
					r.X = e.X;
				}
				if(e.X + e.Width > r.X + r.Width)
				{
					r.Width = e.X + e.Width - r.X;
				}
				if(e.Y < r.Y)
				{
					r.Height += r.Y - e.Y;
					r.Y = e.Y;
				}
				if(e.Y + e.Height > r.Y + r.Height)
				{
					r.Height = e.Y + e.Height - r.Y;
				}
				
			}
			// A 30-unit margin is added on every side.
			r.X -= 30;
			r.Y -= 30;
			r.Width += 60;
			r.Height += 60;
			return r;
		}
		
		/// <summary>
		/// Gives ascending Order and is the comparison behind every Sort in this class.
		/// </summary>
		public static int Compare(cElement a, cElement b) 
		{
		  if(a.Order == b.Order) return 0;
		  if (a.Order < b.Order) return -1;
		  return 1;
		}
	
		/// <summary>
		/// Walks from the top of the z-order down and returns the first element whose handle is
		/// under the point, since CheckHandSelection returns a handle index of 0 or more on a hit;
		/// returns null when nothing is hit.
		/// </summary>
		public cElement GetSelected(int X, int Y, PointF _pRef, float _Coef)
		{
			for(int i = _items.Count - 1; i >= 0; i--)
			{
				if(_items[i].CheckHandSelection(X, Y, _pRef, _Coef) >= 0)
				{
					return _items[i];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Linear search that returns the first element with that Order, or null.
		/// </summary>
		public cElement GetByOrder( int _o )
		{
			foreach( cElement e in _items )
			{
				if( e.Order == _o )
					return e;
			}
			return null;
		}
		
		/// <summary>
		/// Hit-tests element bodies from the top down and skips _exclus, which lets getConnection
		/// ignore the element being dragged.
		/// </summary>
		public cElement GetSelected(float X, float Y, PointF _pRef, float _Coef, cElement _exclus)
		{
			for(int i = _items.Count - 1; i >= 0; i--)
			{
				if(_items[i] != _exclus && _items[i].CheckSelection(X, Y, _pRef, _Coef) == true)
				{
					return _items[i];
				}
			}
			
			return null;
		}
		
		public void UnSelect()
		{
			foreach( cElement e in _items )
			{
				e.Selected = false;
			}
		}
		
		public void UnHighlight()
		{
			foreach( cElement e in _items )
			{
				e.Highlight = false;
			}
		}
		
		public void SelectAll()
		{
			foreach( cElement e in _items )
			{
				e.Selected = true;
			}
		}
		
		/// <summary>
		/// The matched element gets Count - 1 and the others are compacted to 0...Count - 2 in
		/// their present sequence. Orders 0,1,2,3 with SetFront(1) become 0,3,1,2. If no element
		/// matches, the list is simply renumbered 0...Count - 1.
		/// </summary>
		public void SetFront( int _order )
		{
			int i, newOrder = 0;
			
			for( i = 0; i < _items.Count; i++ )
			{
				if( _items[i].Order == _order )
				{
					_items[i].Order = _items.Count - 1;
				}
				else
				{
					_items[i].Order = newOrder;
					newOrder++;
				}
			}
			_items.Sort(Compare);
		}
		
		/// <summary>
		/// Sets nuit false on every element; for exact cComposant instances it also clears
		/// Highlight and calls eteindre. AllumerTout below does the reverse and also clears Error.
		/// </summary>
		public void EteindreTout()
		{
			foreach( cElement e in _items )
			{
				e.nuit = false;
				if(e.GetType() == typeof(cComposant))
				{
					((cComposant)e).Highlight = false;
					((cComposant)e).eteindre();
				}
			}
		}
		
		public void AllumerTout()
		{
			foreach( cElement e in _items )
			{
				e.nuit = true;
				if(e.GetType() == typeof(cComposant))
				{
					((cComposant)e).Highlight = false;
					((cComposant)e).Error = false;
					((cComposant)e).allumer();
				}
			}
		}
		
		/// <summary>
		/// Returns the highest idPack among cComposant elements, or 0 when there are none or none
		/// is above 0.
		/// </summary>
		public int GetMaxIdPack()
		{
			int maxpack = 0;
			foreach(cElement e in _items)
			{
				if(e.GetType() == typeof(cComposant) && ((cComposant)e).idPack > maxpack)
				{
					maxpack = ((cComposant)e).idPack;
				}
			}
			
			return maxpack;
		}
		
		/// <summary>
		/// Mirrors SetFront: the matched element gets 0 and the rest 1, 2... in order. If nothing
		/// matches, the Orders run from 1 to Count.
		/// </summary>
		public void SetBack( int _order )
		{
			int i, newOrder = 1;
			
			for( i = 0; i < _items.Count; i++ )
			{
				if( _items[i].Order == _order )
				{
					_items[i].Order = 0;
				}
				else
				{
					_items[i].Order = newOrder;
					newOrder++;
				}
			}
			_items.Sort(Compare);
		}
		
		/// <summary>
		/// Sizes the bitmap to the elements' bounding box scaled by _DrawingCoef, with the scaled
		/// minimum corner, truncated to int, as the drawing origin. An empty list gives a blank
		/// 100x100 bitmap.
		/// </summary>
		public Bitmap CreatePicture(bool DrawWire, bool LightOn, float _DrawingCoef)
		{
		    System.Drawing.PointF l_RefDessin;
		    // Extreme start values, so the first element sets every bound.
		    float Xmin = 1e+13f;
		    float Xmax = -1e+13f;
		    float Ymin = 1e+13f;
		    float Ymax = -1e+13f;
		    Bitmap b;
		    Graphics gr;
		    
            if( Items().Count == 0 )
            {
                return new Bitmap(100,100);
            }
            
		    foreach (cElement el in Items())
            {
                if (el.X < Xmin)
                {
                    Xmin = el.X;
                }
                if (el.X + el.Width > Xmax)
                {
                    Xmax = el.X + el.Width;
                }
                if (el.Y < Ymin)
                {
                    Ymin = el.Y;
                }
                if (el.Y + el.Height > Ymax)
                {
                    Ymax = el.Y + el.Height;
                }
            }
            l_RefDessin = new System.Drawing.PointF((int)(Xmin * _DrawingCoef), (int)(Ymin * _DrawingCoef));
            b = new System.Drawing.Bitmap((int)Math.Round((Xmax - Xmin) * _DrawingCoef), (int)Math.Round((Ymax - Ymin) * _DrawingCoef));
            gr = System.Drawing.Graphics.FromImage(b);
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		    // Clearing the selection keeps selection rectangles out of the picture; the selection
		    // stays cleared after the call.
		    UnSelect();
		    foreach (cElement elt in Items())
            {
                bool draw = true;
                // Without wires, cables and components whose _isWire reports true are left out.
                if (!DrawWire)
                {
                    if (elt.GetType() == typeof(cCable))
                    {
                        draw = false;
                    }
                    else if (elt.GetType() == typeof(cComposant))
                    {
                        if (((cComposant)elt)._isWire())
                        {
                            draw = false;
                        }
                    }
                }
                if (draw)
                {
                    // nuit is set to LightOn only for this draw, then restored, and allumer or
                    // eteindre is called each time to match. This leaves the screen state as it
                    // was.
                    bool svg = elt.nuit;
                    elt.nuit = LightOn;
                    if (elt.GetType() == typeof(cComposant))
                    {
                        if (elt.nuit)
                        {
                            ((cComposant)elt).allumer();
                        }
                        else
                        {
                            ((cComposant)elt).eteindre();
                        }
                    }
                    elt.Draw(ref gr, l_RefDessin, _DrawingCoef, DrawWire);
                    elt.nuit = svg;
                    if (elt.GetType() == typeof(cComposant))
                    {
                        if (elt.nuit)
                        {
                            ((cComposant)elt).allumer();
                        }
                        else
                        {
                            ((cComposant)elt).eteindre();
                        }
                    }
                }
            }
            // Only the Graphics is disposed; the caller owns the returned bitmap.
            gr.Dispose();
            return b;
		}
		
		/// <summary>
		/// Resets the temporary counters and flags and powers the circuit from each source with no
		/// inputs and one output, returning at once with the first error applyPower reports. It
		/// then sets nuit on all elements and, for components, calls allumer if powered, or, if
		/// unpowered with inputs, calls eteindre and sets Error from highLigthComponents. Having no
		/// source is reported before having unpowered components; null means the project is valid.
		/// </summary>
		public cProjectErrors checkProjectValidity(bool highLigthComponents)
		{
		    int i;
		    cProjectErrors er;
		    cElement e;
		    er = null;
		    int cpt_power = 0;
		    int cpt_no_power = 0;
		    
		    foreach (cElement elt in Items())
		    {
                // applyPower only adds to these counters, so they must start at zero for each
                // check.
                elt.getElectricity = false;
                elt.InputsUsedTmp = 0;
                elt.OutputsUsedTmp = 0;
                elt.Highlight = false;
                elt.Error = false;
		    }
		    for (i = 0; i < _items.Count; i++ )
            {
                e = _items[i];
                if (e.Inputs == 0 && e.Outputs == 1)
                {
                    cpt_power += 1;
                    // An error from this source ends the check before any later source is walked.
                    er = applyPower(ref e, null);
                    if (er != null)
                    {
                        return er;
                    }
                }
            }
            
            foreach (cElement elt in Items())
            {
                elt.nuit = true;
                if (elt.GetType() == typeof(cComposant))
                {
                    if (elt.getElectricity)
                    {
                        ((cComposant)elt).allumer();
                    }
                    else if (elt.Inputs > 0)
                    {
                        ((cComposant)elt).eteindre();
                        ((cComposant)elt).Error = highLigthComponents;
                        cpt_no_power += 1;
                    }
                }
            }
            // With no source nothing is powered, so every component with inputs is also counted,
            // but the CHECK3 message takes precedence.
            if (cpt_power == 0)
            {
                return (new cProjectErrors(Program.lang.GetLabel("CELEMENTSLIST.CHECK3")));
            }
            else if (cpt_no_power > 0)
            {
                return (new cProjectErrors(Program.lang.GetLabel("CELEMENTSLIST.CHECK4")));
            }
            return null;
		}
		
		/// <summary>
		/// Finds the element under the point other than _e. The existing-link check comes before
		/// the null test, so alreadyConnected also receives a null end. A cable end must accept its
		/// hand through HandConnectable; any other element goes straight to
		/// checkConnectionAvailable.
		/// </summary>
		public cConnections getConnection(cElement _e, int _hand, float _x, float _y, PointF _pRef, float _Coef)
		{
		    cElement _end;
		    int _end_hand;
		    
		    _end = GetSelected(_x, _y, _pRef, _Coef, _e);
		    
		    if (ConnectElt.alreadyConnected(_e, _end))
		    {
		        return null;
		    }
		    
		    if (_end != null)
		    {
		        _end_hand = _end.CheckHandSelection(_x, _y, _pRef, _Coef);
		        if (_end.GetType() == typeof(cCable))
		        {
		            if (((cCable)_end).HandConnectable(_end_hand))
		            {
		                return checkConnectionAvailable(_e, _hand, _end, _end_hand);
		            }
		        }
		        else
		        {
		            return checkConnectionAvailable(_e, _hand, _end, _end_hand);
                }
            }
            return null;
		}
        
		/// <summary>
		/// Hand type 1 is paired with input-availability checks, type 2 with output checks, and
		/// type 0 is resolved to a concrete hand through getInput or getOutput. In every connection
		/// built here, the input side is passed first and the output side second.
		/// </summary>
		private cConnections checkConnectionAvailable(cElement _e1, int _h1, cElement _e2, int _h2)
		{
		    if (_e1.TypeHand(_h1) == 1 && _e1.inputAvailable())
            {
                if (_e2.outputAvailable())
                {
                    if (_e2.TypeHand(_h2) == 2)
                    {
                        return(new cConnections(_e1, _h1, _e2, _h2));
                    }
                    else if (_e2.TypeHand(_h2) == 0)
                    {
                        int h2_out = _e2.getOutput();
                        if (h2_out >= 0)
                        {
                            return (new cConnections(_e1, _h1, _e2, h2_out));
                        }
                    }
                }
            }
            else if (_e1.TypeHand(_h1) == 2 && _e1.outputAvailable())
            {
                if (_e2.inputAvailable())
                {
                    if (_e2.TypeHand(_h2) == 1)
                    {
                        return(new cConnections(_e2, _h2, _e1, _h1));
                    }
                    else if (_e2.TypeHand(_h2) == 0)
                    {
                        int h1_inp = _e2.getInput();
                        if (h1_inp >= 0)
                        {
                            return (new cConnections(_e2, h1_inp, _e1, _h1));
                        }
                    }
                }
            }
            else if (_e1.TypeHand(_h1) == 0)
            {
                if (_e2.TypeHand(_h2) == 1 && _e2.inputAvailable())
                {
                    if (_e1.outputAvailable())
                    {
                        if (_e1.TypeHand(_h1) == 2)
                        {
                            return(new cConnections(_e2, _h2, _e1, _h1));
                        }
                        else if (_e1.TypeHand(_h1) == 0)
                        {
                            int h1_out = _e1.getOutput();
                            if (h1_out >= 0)
                            {
                                return (new cConnections(_e2, _h2, _e1, h1_out));
                            }
                        }
                    }
                }
                else if (_e2.TypeHand(_h2) == 2 && _e2.outputAvailable())
                {
                    if (_e1.inputAvailable())
                    {
                        if (_e1.TypeHand(_h1) == 1)
                        {
                            return(new cConnections(_e1, _h1, _e2, _h2));
                        }
                        else if (_e1.TypeHand(_h1) == 0)
                        {
                            int h2_inp = _e1.getInput();
                            if (h2_inp >= 0)
                            {
                                return (new cConnections(_e1, h2_inp, _e2, _h2));
                            }
                        }
                    }
                }
                else if (_e1.inputAvailable() && _e2.outputAvailable())
                {
                    // When neither hand sets a direction, _e1 as the input side is tried before
                    // _e2; a negative index from getInput or getOutput means no free hand, and the
                    // pair is refused.
                    int inp = _e1.getInput();
                    int outp = _e2.getOutput();
                    if (inp >= 0 && outp >= 0)
                    {
                        return(new cConnections(_e1, inp, _e2, outp));
                    }
                }
                else if (_e2.inputAvailable() && _e1.outputAvailable())
                {
                    int outp = _e1.getOutput();
                    int inp = _e2.getInput();
                    if (outp >= 0 && inp >= 0)
                    {
                        return(new cConnections(_e2, inp, _e1, outp));
                    }
                }
            }
            return null;
		}
		
		/// <summary>
		/// Marks the element powered and counts each arrival as one input use, so reaching it again
		/// by another path counts again. An element with one input fed from two sources reaches 2
		/// &gt; 1 and returns CHECK2. It then counts one output use per neighbour other than itself
		/// and the element it came from, returning CHECK1 past Outputs, and recurses into that
		/// neighbour.
		/// </summary>
		public cProjectErrors applyPower(ref cElement _elt, cElement _lastElt)
		{
		    cProjectErrors er = null;
		    
		    _elt.getElectricity = true;
            if (_elt.Inputs > 0)
            {
                _elt.InputsUsedTmp += 1;
            }
            
            if (_elt.InputsUsedTmp > _elt.Inputs)
            {
                return (new cProjectErrors(ref _elt, Program.lang.GetLabel("CELEMENTSLIST.CHECK2")));
            }
            foreach (cPointAccroche eltTemp in ConnectElt.getConnectedElements(_elt))
            {
                if ((eltTemp._e != _elt) && (eltTemp._e != _lastElt))
                {
                    _elt.OutputsUsedTmp += 1;
                    if (_elt.OutputsUsedTmp > _elt.Outputs)
                    {
                        return (new cProjectErrors(ref _elt, Program.lang.GetLabel("CELEMENTSLIST.CHECK1")));
                    }
                    er = applyPower(ref eltTemp._e, _elt);
                    if (er != null)
                    {
                        return er;
                    }
                }
            }
            return null;
		}
		
		/// <summary>
		/// Copies input and output counts from the article found in _artList.Items by each cable's
		/// or component's Ref. A component with one input and at most one output gets a wire, and
		/// hasWire keeps InitWire from running twice.
		/// </summary>
		public void chargeInputOutputs(ref cArticlesList _artList)
		{
		    cArticle e;
		    foreach(cElement elt in _items)
		    {
		        if (elt.GetType() == typeof(cCable))
		        {
		            e = _artList.Items[((cCable)elt).Ref];
		            elt.Inputs = e.NbEntrees;
		            elt.Outputs = e.NbSorties;
		        }
		        if (elt.GetType() == typeof(cComposant))
		        {
		            e = _artList.Items[((cComposant)elt).Ref];
		            elt.Inputs = e.NbEntrees;
		            elt.Outputs = e.NbSorties;
		            //if we have only one plug, we draw a wire
		            if(elt.Outputs <= 1 && elt.Inputs == 1 && !((cComposant)elt).hasWire)
		            {
		            	((cComposant)elt).hasWire = true;
		            	((cComposant)elt).InitWire();
		            }
		        }
            }
		}

        /// <summary>
        /// Walks the same way as applyPower but fills InputsUsed and OutputsUsed, leaves the
        /// electricity and error flags alone, and only stops a branch on overflow, while other
        /// branches and sources still run.
        /// </summary>
        public void ConsoES()
        {
            int i;
            cElement e;

            foreach (cElement elt in _items)
            {
                elt.InputsUsed = 0;
                elt.OutputsUsed = 0;
            }

            for (i = 0; i < _items.Count; i++)
            {
                e = _items[i];
                if (e.Inputs == 0 && e.Outputs == 1)
                {
                    ConsoES(ref e, (cElement)null);
                }
            }
        }
        
        private void ConsoES(ref cElement _elt, cElement _lastElt)
        {
            if (_elt.Inputs > 0)
            {
                _elt.InputsUsed += 1;
            }
            // Returning here can leave InputsUsed one above Inputs.
            if (_elt.InputsUsed > _elt.Inputs)
            {
                return;
            }
            foreach (cPointAccroche eltTemp in ConnectElt.getConnectedElements(_elt))
            {
                if ((eltTemp._e != _elt) && (eltTemp._e != _lastElt))
                {
                    _elt.OutputsUsed += 1;
                    if (_elt.OutputsUsed > _elt.Outputs)
                    {
                        return;
                    }

                    ConsoES(ref eltTemp._e, _elt);
                }
            }
        }
	}
}
