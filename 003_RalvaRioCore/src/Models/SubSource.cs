/*
 * Holds a sub-source's id, name and sort order; DisplayText simply returns Name.
 */
namespace RalvaRio.Core.Models
{
    public class SubSource
    {
        public int id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// SortOrder has a private setter, so no code outside this class can assign it.
        /// </summary>
        public int? SortOrder { get; private set; }

        #region "interface implementations"
        public string DisplayText { get { return this.Name; } }
        #endregion "interface implementations"
    }
}
