using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// A named set of key codes, shown as one tab of the prefix/suffix code list.
    /// </summary>
    public class ADFKeyCodeGroup
    {
        #region Constructor
        public ADFKeyCodeGroup(string name)
        {
            Name = name;
        }
        #endregion

        #region Properties
        public string Name { get; set; }
        /// <summary>The codes by ASCII value.</summary>
        public SortedDictionary<int, ADFKeyCode> KeyCodes { get; set; } = new SortedDictionary<int, ADFKeyCode>();
        #endregion
    }
}
