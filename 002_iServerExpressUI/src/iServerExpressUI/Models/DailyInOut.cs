/*
 * Holds one row of a daily first-in/last-out report as strings, and normalizes blanks in the
 * getters so callers never see null. ID, IDDisplay, Name and NameDisplay read back as "" when
 * null, empty or a single space. Date, FirstIn, TerminalIN, lastOut, TerminalOUT and OtherName
 * read back as the "---" placeholder when null or empty. Dept uses "---" and also treats a single
 * space as blank. Setters store the raw value, so normalization happens on every read.
 */
namespace iServerExpressUI
{
    public class DailyInOut
    {
        /// <summary>
        /// Starts as "", so a row that is never assigned still reads back as blank rather than
        /// null.
        /// </summary>
        private string _id = "";
        public string ID 
        {
            get {
                // Only the exact one-space string counts as blank; "  " or a tab passes through
                // unchanged. Null becomes "", so callers can concatenate without a null check.
                if (_id == null || _id == " " || _id == "")
                {
                    return "";
                }
                return _id;       
            }
            set { _id = value; }
        }

        private string _iddisplay = "";
        public string IDDisplay
        {
            get {
                if (_iddisplay == null || _iddisplay == " " || _iddisplay == "")
                {
                    return "";
                }
                return _iddisplay;        
            }
            set { _iddisplay = value; }
        }

        private string _name = "";
        public string Name { get {
                if (_name == null || _name == " " || _name == "")
                {
                    return "";
                }
                return _name;       
            }set { _name = value; } }

        private string _nameDisplay = "";
        public string NameDisplay
        {
            get
            {
                if (_nameDisplay == null || _nameDisplay == " " || _nameDisplay == "")
                {
                    return "";
                }
                return _nameDisplay;
            }
            set { _nameDisplay = value; }
        }



        private string _date = "";
        public string Date { get {
                // Unlike the identity fields, a single space is returned as is here; only null or
                // "" become "---".
                if (_date == null || _date == "")
                {
                    return "---";
                }
                return _date;   
            } set { _date = value; } }

        private string _firstin = "";
        public string FirstIn { get
        {
            if (_firstin == null || _firstin == "")
            {
                return "---";
            }
            return _firstin;
        } set { _firstin = value; } }


        private string _TerminalIN = "";
        public string TerminalIN
        {
            get
            {
                if (_TerminalIN == null || _TerminalIN == "")
                {
                    return "---";
                }
                return _TerminalIN;
            }
            set { _TerminalIN = value; }
        }

        private string _lastout = "";
        /// <summary>
        /// Setting lastOut to null or "" makes the getter return "---", the same placeholder used
        /// by FirstIn.
        /// </summary>
        public string lastOut { get {
                if (_lastout == null || _lastout == "")
                {
                    return "---";
                }
                return _lastout;   
            } set { _lastout = value; } }


        private string _TerminalOUT = "";
        public string TerminalOUT
        {
            get
            {
                if (_TerminalOUT == null || _TerminalOUT == "")
                {
                    return "---";
                }
                return _TerminalOUT;
            }
            set { _TerminalOUT = value; }
        }

        private string _othername = "";
        public string OtherName { get {
                if (_othername == null || _othername == "")
                {
                    return "---";
                }
                return _othername;   
            } set { _othername = value; } }



        private string _dept = "";
        public string Dept { get {
                // Dept also treats " " as blank, so Dept set to " " reads "---", while OtherName
                // set to " " reads " ".
                if (_dept == null || _dept == " " || _dept == "")
                {
                    return "---";
                }
                return _dept;   
            } set { _dept = value; } }
    }
}
