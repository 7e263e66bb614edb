using System.Collections.Generic;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One advanced data formatting rule: a name and the actions it runs.
    /// </summary>
    public class ADFRule
    {
        #region Properties
        public string Name { get; set; }
        public List<ADFAction> Actions { get; set; } = new List<ADFAction>();
        public ADFGlobalData GlobalData { get; set; }
        #endregion

        #region Methods
        public ADFRule Clone()
        {
            ADFRule copy = (ADFRule)MemberwiseClone();
            copy.Actions = Actions.Select(a => a.Clone()).ToList();
            return copy;
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
