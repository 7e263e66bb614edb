namespace NGSolutionGlobals
{
    /// <summary>
    /// One key code that a prefix or suffix can send.
    /// </summary>
    public class ADFKeyCode
    {
        #region Constructor
        public ADFKeyCode(int keyCodeASCII, string name)
        {
            KeyCodeASCII = keyCodeASCII;
            Name = name;
        }
        #endregion

        #region Properties
        public int KeyCodeASCII { get; set; }
        public string Name { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name + " (" + KeyCodeASCII + ")";
        }
        #endregion
    }
}
