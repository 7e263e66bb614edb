namespace NGSolutionGlobals
{
    /// <summary>
    /// One UDI parsing field, or one of the common formats (date format, separator, GRAI
    /// format) that a field's modifier and separator point to.
    /// </summary>
    public class UDIParsingField
    {
        #region Constructor
        public UDIParsingField(string fieldName, string fieldID, string fieldType, string dataFormat,
            GlobalEnumerations.UDIFieldCategories fieldCategory, string maxLength, UDIParsingField fieldModifier,
            UDIParsingField seperator, UDIPauseSeperator pauseSeperator, string value, string description, string example)
        {
            FieldName = fieldName;
            FieldID = fieldID;
            FieldType = fieldType;
            DataFormat = dataFormat;
            FieldCategory = fieldCategory;
            MaxLength = maxLength;
            FieldModifier = fieldModifier;
            Seperator = seperator;
            PauseSeperator = pauseSeperator;
            Value = value;
            Description = description;
            Example = example;
        }
        #endregion

        #region Properties
        public string FieldName { get; set; }
        /// <summary>Application identifier or code of the field.</summary>
        public string FieldID { get; set; }
        /// <summary>Heading the field is grouped under in lists.</summary>
        public string FieldType { get; set; }
        public string DataFormat { get; set; }
        public GlobalEnumerations.UDIFieldCategories FieldCategory { get; set; }
        public string MaxLength { get; set; }
        /// <summary>The format applied to the field (a date or GRAI format).</summary>
        public UDIParsingField FieldModifier { get; set; }
        public UDIParsingField Seperator { get; set; }
        public UDIPauseSeperator PauseSeperator { get; set; }
        /// <summary>Text sent for a constant field.</summary>
        public string Value { get; set; }
        public string Description { get; set; }
        public string Example { get; set; }

        /// <summary>
        /// Bytes the field takes: id and category, a byte per modifier, separator and pause, and
        /// the text of a constant.
        /// </summary>
        public int MemorySize
        {
            get
            {
                return 2 + (FieldModifier != null ? 1 : 0) + (Seperator != null ? 1 : 0) + (PauseSeperator != null ? 1 : 0)
                    + (FieldCategory == GlobalEnumerations.UDIFieldCategories.Constant ? (Value ?? "").Length : 0);
            }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return FieldName;
        }
        #endregion
    }
}
