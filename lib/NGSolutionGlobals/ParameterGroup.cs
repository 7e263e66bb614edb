using System.Collections.Generic;
using System.Linq;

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
        public ParameterGroup Clone(Dictionary<string, Parameter> parameters)
        {
            return new ParameterGroup { Name = Name, Items = Items.Select(i => i.Clone(parameters)).ToList() };
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
