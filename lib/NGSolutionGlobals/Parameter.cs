using System.Collections.Generic;
using System.Linq;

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
        public bool IsChanged
        {
            get { return CurrentValue != null && DefaultValue != null && CurrentValue.Value != DefaultValue.Value; }
        }
        #endregion

        #region Methods
        public Parameter Clone()
        {
            Parameter copy = (Parameter)MemberwiseClone();
            copy.Values = Values.ToList();
            if (CurrentValue != null)
                copy.CurrentValue = new ParameterValue(CurrentValue.Value, CurrentValue.Name);
            return copy;
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
