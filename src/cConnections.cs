/*
 * Records one link between two attachment points, each an element with a hand number, and answers
 * lookups from either side: the other end, the end itself, or whether an element takes part.
 * Elements are compared with ==, and the parameterless constructor leaves both ends null.
 */
namespace Easy_Connect_Designer
{
    public class cConnections
    {
        public cPointAccroche _E1;
        public cPointAccroche _E2;

        public cConnections()
        {
        }

        public cConnections(cElement _eInput, int _hInput, cElement _eOutput,
            int _hOutput)
        {
            _E1 = new cPointAccroche(_eInput, _hInput);
            _E2 = new cPointAccroche(_eOutput, _hOutput);
        }

        /// <summary>
        /// Returns the end opposite the one matching both element and hand, or null when neither
        /// end matches. If both ends match, the second test runs last, so _E1 is returned.
        /// </summary>
        public cPointAccroche getConnectedElement(cElement _c, int _hand)
        {
            cPointAccroche _retour = null;
            if ((_E1._e == _c) && (_E1._hand == _hand))
            {
                _retour = _E2;
            }

            if ((_E2._e == _c) && (_E2._hand == _hand))
            {
                _retour = _E1;
            }

            return _retour; // autre composant non connecté
        }

        public cPointAccroche getConnectedElement(cElement _c)
        {
            cPointAccroche _retour = null;
            if (_E1._e == _c)
            {
                _retour = _E2;
            }

            if (_E2._e == _c)
            {
                _retour = _E1;
            }

            return _retour;
        }

        /// <summary>
        /// Unlike getConnectedElement, this returns the end that belongs to _c itself, and _E2 wins
        /// when both ends do.
        /// </summary>
        public cPointAccroche getSelfConnected(cElement _c)
        {
            cPointAccroche _retour = null;
            if (_E1._e == _c)
            {
                _retour = _E1;
            }

            if (_E2._e == _c)
            {
                _retour = _E2;
            }

            return _retour;
        }

        public bool isConnected(cElement _c, int _h)
        {
            return ((_E1._e == _c) && (_E1._hand == _h)) ||
                ((_E2._e == _c) && (_E2._hand == _h));
        }

        public bool isConnected(cElement _c)
        {
            return (_E1._e == _c) || (_E2._e == _c);
        }
    }
}
