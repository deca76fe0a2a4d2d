/*
 * Pairs an error message with the element it concerns, or null when none applies.
 */
namespace Easy_Connect_Designer
{
	public class cProjectErrors
	{
		public cElement _elt;
		public string _Message;
		
		public cProjectErrors(ref cElement _e, string _m)
		{
			_elt=_e;
			_Message=_m;
		}
		
		public cProjectErrors(string _m)
		{
			_elt=null;
			_Message=_m;
		}
	}
}
