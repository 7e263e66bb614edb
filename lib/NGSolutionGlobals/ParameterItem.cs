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
    }
}
