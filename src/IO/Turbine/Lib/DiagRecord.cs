/*
 * Holds a diagnostic message number and its text, and exposes them through IDiagnosticDef as Index
 * and Message. Records sort by message number through IComparable.
 */
using System;
using QuataTro.Config.ProductDef;

namespace QuataTro.Config.IO.Turbine.Lib
{
    public class DiagRecord : IDiagnosticDef, IComparable
	{
        public DiagRecord(int msgId, string description )
		{
			m_MsgId = msgId;
            m_Description = description;
		}

        public int MsgId
        {
            get { return m_MsgId; }
        }
        
        public string Description
        {
            get 
			{
				// A null description reads back as an empty string, so Message never returns null.
				if ( m_Description == null ) return string.Empty;
				return m_Description; 
			}
            set { m_Description = value; }
        }

        int IDiagnosticDef.Index
        {
            get { return MsgId; }
        }

        string IDiagnosticDef.Message
        {
            get { return Description; }
        }

        private int m_MsgId;
        private string m_Description;

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // A record is greater than null, and compares only with other records.
            if (obj == null)
                return 1;
            DiagRecord compareRec = obj as DiagRecord;
            if (compareRec == null)
                throw new ArgumentException("Object is not a DiagRecord.", "obj");

            // Only MsgId is compared, so two records with the same number but different text
            // compare equal.
            return this.MsgId.CompareTo(compareRec.MsgId);

        }

        #endregion
    }
}
