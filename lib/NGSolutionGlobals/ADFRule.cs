using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One advanced data formatting rule: a name and the code types it applies to.
    /// </summary>
    public class ADFRule
    {
        #region Properties
        public string Name { get; set; }

        /// <summary>
        /// The code types the rule applies to.
        /// </summary>
        public List<BarcodeType> CodeTypes { get; set; } = new List<BarcodeType>();
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
