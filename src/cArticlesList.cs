using System.Collections.Generic;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// The article catalogue, keyed by Ref and kept sorted.
    /// </summary>
    public class cArticlesList
    {
        public SortedDictionary<string, cArticle> Items { get; set; }

        public cArticlesList()
        {
            Items = new SortedDictionary<string, cArticle>();
        }

        /// <summary>
        /// Adds the article under its Ref. An article whose Ref is already present makes Add
        /// throw, so an existing entry is never replaced here.
        /// </summary>
        public void AddItem(cArticle _a)
        {
            Items.Add(_a.Ref, _a);
        }
    }
}
