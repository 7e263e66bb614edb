using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One scanner parameter with its current and default values.
    /// </summary>
    public class Parameter
    {
        #region Properties
        /// <summary>Parameter number, the key of RawParameterDictionary.</summary>
        public string Number { get; set; }
        public string Name { get; set; }
        public ParameterValue CurrentValue { get; set; }
        public ParameterValue DefaultValue { get; set; }
        /// <summary>The values the parameter may take.</summary>
        public List<ParameterValue> Values { get; set; } = new List<ParameterValue>();
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
