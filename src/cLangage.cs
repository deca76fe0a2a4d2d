/*
 * Stores localized labels by code and returns them for display, with "" for unknown codes.
 */
using System;
using System.Collections;

namespace Easy_Connect_Designer
{
    public class cLangage
    {
        private Hashtable _lang;

        public cLangage()
        {
            _lang = new Hashtable();
        }

        public void SetLabel(string labelCode, string label)
        {
            // Hashtable.Add throws when the code is already present.
            _lang.Add(labelCode, label);
        }

        public string GetLabel(string labelcode)
        {
            try
            {
                // A missing code yields null, and the exception from ToString becomes "".
                return _lang[labelcode].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string CodeLangue;
    }
}
