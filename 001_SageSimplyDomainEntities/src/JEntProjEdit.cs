/*
 * Holds one project split of a journal account line: a project ID and a percentage, alongside the
 * amounts from JEntEditLine. Each setter marks the owning JourEditRec changed only when the value
 * differs. Clone copies both fields onto a new split bound to the same journal.
 */
using System;

namespace Sage.Simply.Domain.Entities
{
    public class JEntProjEdit : JEntEditLine, ICloneable
    {

        #region Protected variables

        private int m_projectID;
        private double m_percentage;

        #endregion

        #region Constructor

        public JEntProjEdit(JourEdit edit) : base(edit)
        {
        }

        #endregion

        #region Properties

        public int ProjectID
        {
            get
            {
                return m_projectID;
            }
            set
            {
                if (m_projectID != value)
                    JourEditRec.Changed = true;

                m_projectID = value;
            }
        }

        public double Percent
        {
            get
            {
                return m_percentage;
            }
            set
            {
                // Uses exact double equality, so any tiny difference counts as a change.
                if (m_percentage != value)
                    JourEditRec.Changed = true;

                m_percentage = value;
            }
        }

        #endregion

        #region ICloneable Members

        protected override void CopyTo(object obj)
        {
            JEntProjEdit jobj = (JEntProjEdit)obj;

            base.CopyTo(obj);
            jobj.m_projectID = m_projectID;
            jobj.m_percentage = m_percentage;
        }

        public object Clone()
        {
            JEntProjEdit clone = new JEntProjEdit(JourEditRec);

            CopyTo(clone);

            return clone;
        }
        #endregion
    }
}
