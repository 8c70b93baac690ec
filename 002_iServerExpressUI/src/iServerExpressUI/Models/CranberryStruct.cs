/*
 * Two plain data holders: one pairs a site name with a catalog, the other carries an ID, command,
 * schema, optional time range and timezone for a request. Neither class checks or converts
 * anything; each getter returns exactly what was last set, including null, and nothing is filled
 * in by default.
 */
using System;

namespace iServerExpressUI
{
    public class CranberryStruct
    {
        private string _siteName;
        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        private string _catalog;
        public string Catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }

    }

    #region Request struct
    /// <summary>
    /// This is used by Key6000 only, for specifying DTSpan
    /// </summary>
    public class CranberryRequestStruct
    {
        private string _ID;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _command;
        public string Command
        {
            get { return _command; }
            set { _command = value; }
        }

        private string _schema;
        public string Schema
        {
            get { return _schema; }
            set { _schema = value; }
        }

        /// <summary>
        /// Nullable so a request can leave either end of the range unset; nothing here checks that
        /// dtFrom comes before dtTo.
        /// </summary>
        private Nullable<DateTime> _dtfrom;
        public Nullable<DateTime> dtFrom
        {
            get { return _dtfrom; }
            set { _dtfrom = value; }
        }

        private Nullable<DateTime> _dtto;
        public Nullable<DateTime> dtTo
        {
            get { return _dtto; }
            set { _dtto = value; }
        }

        /// <summary>
        /// A free string with no format check or conversion applied.
        /// </summary>
        private string _timezone;
        public string Timezone
        {
            get { return _timezone; }
            set { _timezone = value; }
        }
    }
    #endregion
}
