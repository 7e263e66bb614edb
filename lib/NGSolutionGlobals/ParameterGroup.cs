using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// A named group of the parameter tree.
    /// </summary>
    public class ParameterGroup
    {
        #region Properties
        public string Name { get; set; }
        public List<ParameterItem> Items { get; set; } = new List<ParameterItem>();
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
