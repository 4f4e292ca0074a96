/*
 * Holds one serial-number row of twelve values and defines value equality over all of them. Each
 * property only reads or writes its backing field. SelectAllSerialNumberForTransacDLO fills
 * instances through these properties, and Equals compares them field by field.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class SelectAllSerialNumberForTransacDHO : TransientDHO
    {
	   #region Members

	   /// <summary>
	   /// Nullable dates start as null and strings start as string.Empty, so a new instance never
	   /// starts with a null string. The short, int and bool fields start at 0 and false, so two
	   /// freshly created instances compare equal.
	   /// </summary>
	   private DateTime? m_entDate = null;
	   private int m_serialNumId;
	   private int m_serialNumInvLotId;
	   private DateTime? m_auditStampDate = null;
	   private DateTime? m_auditStampTime = null;
	   private string m_auditStampUser = string.Empty;
	   private string m_auditStampOrigUser = string.Empty;
	   private string m_serialNumStr = string.Empty;
	   private short m_serialNumStatus;
	   private short m_serialNumITJour;
	   private string m_serialNumSource = string.Empty;
	   private bool m_serialNumTrfLoc;

	   #endregion // Members

	   #region Properties

	   public DateTime? EntDate
        {
            get { return m_entDate; }
            set { m_entDate = value; }
        }
        public int SerialNumId
        {
            get { return m_serialNumId; }
            set { m_serialNumId = value; }
        }
        public int SerialNumInvLotId
        {
            get { return m_serialNumInvLotId; }
            set { m_serialNumInvLotId = value; }
        }
        public DateTime? AuditStampDate
        {
            get { return m_auditStampDate; }
            set { m_auditStampDate = value; }
        }
        public DateTime? AuditStampTime
        {
            get { return m_auditStampTime; }
            set { m_auditStampTime = value; }
        }
	   public string AuditStampUser
	   {
		  get { return m_auditStampUser; }
		  set { m_auditStampUser = value; }
	   }
	   public string AuditStampOrigUser
	   {
		  get { return m_auditStampOrigUser; }
		  set { m_auditStampOrigUser = value; }
	   }
	   public string SerialNumStr
	   {
		  get { return m_serialNumStr; }
		  set { m_serialNumStr = value; }
	   }
        public short SerialNumStatus
        {
            get { return m_serialNumStatus; }
            set { m_serialNumStatus = value; }
        }
        public short SerialNumITJour
        {
            get { return m_serialNumITJour; }
            set { m_serialNumITJour = value; }
        }
	   public string SerialNumSource
	   {
		  get { return m_serialNumSource; }
		  set { m_serialNumSource = value; }
	   }
        public bool SerialNumTrfLoc
        {
            get { return m_serialNumTrfLoc; }
            set { m_serialNumTrfLoc = value; }
        }

	   #endregion // Properties

	   #region Methods

	   public override bool Equals(object obj)
	   {
		  if (obj == null)
		  {
			 return false;
		  }
		  // The same-reference check returns true before any field is read.
		  if (Object.ReferenceEquals(this, obj))
		  {
			 return true;
		  }
		  // The runtime types must match exactly, so a subclass instance never equals an instance
		  // of this class.
		  if (this.GetType() != obj.GetType())
		  {
			 return false;
		  }
		  SelectAllSerialNumberForTransacDHO detailDHO = (SelectAllSerialNumberForTransacDHO)obj;
		  // The first field that differs returns false. Two nullable dates are equal when both are
		  // null and unequal when only one is null. Strings compare by content, ordinal and
		  // case-sensitive, so "ab" and "AB" differ, and null differs from string.Empty.
		  if (this.m_entDate != detailDHO.m_entDate ||
			 this.m_serialNumId != detailDHO.m_serialNumId ||
			 this.m_serialNumInvLotId != detailDHO.m_serialNumInvLotId ||
			 this.m_auditStampDate != detailDHO.m_auditStampDate ||
			 this.m_auditStampTime != detailDHO.m_auditStampTime ||
			 this.m_auditStampUser != detailDHO.m_auditStampUser ||
			 this.m_auditStampOrigUser != detailDHO.m_auditStampOrigUser ||
			 this.m_serialNumStr != detailDHO.m_serialNumStr ||
			 this.m_serialNumStatus != detailDHO.m_serialNumStatus ||
			 this.m_serialNumITJour != detailDHO.m_serialNumITJour ||
			 this.m_serialNumSource != detailDHO.m_serialNumSource ||
			 this.m_serialNumTrfLoc != detailDHO.m_serialNumTrfLoc )
		  {
			 return false;
		  }
		  return true;
	   }

	   public override int GetHashCode()
	   {
		  return base.GetHashCode();
	   }

	   #endregion // Methods
    }
}
