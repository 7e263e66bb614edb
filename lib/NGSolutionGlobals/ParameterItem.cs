using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// A node of the parameter tree: a ParameterGroup or a Parameter, told apart by ItemType.
    /// </summary>
    public class ParameterItem
    {
        #region Constructor
        public ParameterItem(GlobalEnumerations.NGItemTypes itemType, object item)
        {
            ItemType = itemType;
            Item = item;
        }
        #endregion

        #region Properties
        public GlobalEnumerations.NGItemTypes ItemType { get; set; }
        public object Item { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Copies the node, taking its parameters from the given (cloned) dictionary.
        /// </summary>
        public ParameterItem Clone(Dictionary<string, Parameter> parameters)
        {
            ParameterGroup group = Item as ParameterGroup;
            Parameter param = Item as Parameter;
            object item = Item;
            if (group != null)
                item = group.Clone(parameters);
            else if (param != null && param.Number != null && parameters.ContainsKey(param.Number))
                item = parameters[param.Number];
            return new ParameterItem(ItemType, item);
        }
        #endregion
    }
}
