using System;
using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// What advanced data formatting shares across rules: the key codes a prefix or suffix can
    /// send, in two groups (ASCII control codes, printable characters).
    /// </summary>
    public class ADFGlobalData
    {
        #region Attributes
        public const string ControlGroup = "Control";
        public const string CharacterGroup = "Characters";
        private static readonly string[] ControlNames = ("NUL SOH STX ETX EOT ENQ ACK BEL BS HT LF VT FF CR SO SI "
            + "DLE DC1 DC2 DC3 DC4 NAK SYN ETB CAN EM SUB ESC FS GS RS US").Split(' ');
        #endregion

        #region Constructor
        public ADFGlobalData()
        {
            ADFKeyCodeGroup control = new ADFKeyCodeGroup(ControlGroup);
            for (int i = 0; i < ControlNames.Length; i++)
                control.KeyCodes.Add(i, new ADFKeyCode(i, ControlNames[i]));
            control.KeyCodes.Add(127, new ADFKeyCode(127, "DEL"));

            ADFKeyCodeGroup characters = new ADFKeyCodeGroup(CharacterGroup);
            characters.KeyCodes.Add(32, new ADFKeyCode(32, "Space"));
            for (int i = 33; i < 127; i++)
                characters.KeyCodes.Add(i, new ADFKeyCode(i, Convert.ToChar(i).ToString()));

            KeyCodeGroups.Add(control.Name, control);
            KeyCodeGroups.Add(characters.Name, characters);
        }
        #endregion

        #region Properties
        /// <summary>The key code groups by name.</summary>
        public Dictionary<string, ADFKeyCodeGroup> KeyCodeGroups { get; set; } = new Dictionary<string, ADFKeyCodeGroup>();
        #endregion
    }
}
