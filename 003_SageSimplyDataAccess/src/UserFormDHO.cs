namespace Sage.Simply.DataAccess
{
   using System;
   using Sage.DALRONO.RALNONO.Framework;
   using Sage.DALRONO.RALNONO.Framework.Common;
   using Sage.DALRONO.RALNONO.Framework.DataAccess;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;
   using Sage.Simply.Common;
   using Sage.Simply.DataAccess.KeyInfoWrapper;
   using Sage.Simply.DataTypes;

   /// <summary>
   /// A UserFormDHO is a data holding object that represents a user's form.
   /// </summary>
   [Serializable]
   public class UserFormDHO : SimplyDHO
   {
      #region Constructor, Destructor
      /// <summary>
      /// Initializes a new instance of the UserFormDHO class.
      /// </summary>
      public UserFormDHO()
      {
      }
      #endregion

      #region Public methods
      /// <summary>
      /// Initializes a new instance of the UserFormDHO class.
      /// </summary>
      public UserFormDHO(int userId, int formId, short entType, int actIntId)
      {
         // These four values form the key; two objects with equal values address the same tUserFrm
         // row.
         UserId = userId;
         FormId = formId;
         EntType = entType;
         ActIntId = actIntId;
      }
      #endregion

      #region Public properties
      public int UserId
      {
         get
         {
            return this.m_userId;
         }
         set
         {
            this.m_userId = value;
         }
      }
      public int FormId
      {
         get
         {
            return this.m_formId;
         }
         set
         {
            this.m_formId = value;
         }
      }
      public short EntType
      {
         get
         {
            return this.m_entType;
         }
         set
         {
            this.m_entType = value;
         }
      }
      public string FormPath
      {
         get
         {
            return this.m_formPath;
         }
         set
         {
            this.m_formPath = value;
         }
      }
      public string FormOpt
      {
         get
         {
            return this.m_formOpt;
         }
         set
         {
            this.m_formOpt = value;
         }
      }
      public short Copies
      {
         get
         {
            return this.m_copies;
         }
         set
         {
            this.m_copies = value;
         }
      }
      public bool TrackNum
      {
         get
         {
            return this.m_trackNum;
         }
         set
         {
            this.m_trackNum = value;
         }
      }
      /// <summary>
      /// Read from and written to lLessThan; paired with OnHand and TrackNum for stock-number
      /// tracking.
      /// </summary>
      public int LessThan
      {
         get
         {
            return this.m_lessThan;
         }
         set
         {
            this.m_lessThan = value;
         }
      }
      public int OnHand
      {
         get
         {
            return this.m_onHand;
         }
         set
         {
            this.m_onHand = value;
         }
      }
      /// <summary>
      /// Part of the key, so changing it on a loaded object makes updates look for a different row.
      /// </summary>
      public int ActIntId
      {
         get
         {
            return this.m_actIntId;
         }
         set
         {
            this.m_actIntId = value;
         }
      }
      #endregion

      #region EntityDHO overrides

      /// <summary>
      /// Gets the key that uniquely identifies this instance among those of the same type.
      /// </summary>
      override public KeyInfoBase Key
      {
         get
         {
            // The key is built fresh from the current property values on every read, so it follows
            // any change to UserId, FormId, EntType or ActIntId.
            UserFrmKey userFrmKey = new UserFrmKey(UserId, FormId, EntType, ActIntId);
            KeyInfo<UserFrmKey> keyInfo;
            keyInfo = new KeyInfo<UserFrmKey>(userFrmKey);
            return keyInfo;
         }
      }
      /// <summary>Determines whether the specified Object is equal to the current Object.</summary>
      /// <param name="o">The Object to compare with the current Object. </param>
      /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
      public override bool Equals(object o)
      {
         if (!base.Equals(o))
         {
            return false;
         }
         // The cast relies on base.Equals having already rejected objects of another type; if it
         // ever passes them, this throws InvalidCastException.
         UserFormDHO rhs = (UserFormDHO)o;
         // Every stored column is compared, so two objects with the same key but different
         // settings are not equal.
         if (!Object.Equals(m_userId, rhs.m_userId) || 
            !Object.Equals(m_formId, rhs.m_formId) || 
            !Object.Equals(m_entType, rhs.m_entType) || 
            !Object.Equals(m_formPath, rhs.m_formPath) || 
            !Object.Equals(m_formOpt, rhs.m_formOpt) || 
            !Object.Equals(m_copies, rhs.m_copies) || 
            !Object.Equals(m_trackNum, rhs.m_trackNum) || 
            !Object.Equals(m_lessThan, rhs.m_lessThan) || 
            !Object.Equals(m_onHand, rhs.m_onHand) || 
            !Object.Equals(m_actIntId, rhs.m_actIntId))
         {
            return false;
         }
         return true;
      }
      /// <summary>Serves as a hash function for a particular type.</summary>
      public override int GetHashCode()
      {
         // Only the base hash is used, so the fields compared in Equals must not affect it;
         // objects equal here then always share a hash code.
         return base.GetHashCode();
      }
      public override object Clone()
      {
         // No extra copying is done here, so whatever base.Clone copies is all the clone gets.
         UserFormDHO dho = (UserFormDHO)base.Clone();
         return dho;
      }
      /// <summary>
      /// Overrides the base class method to return a new revision::AuditStampRevision
      /// </summary>
      public override Revision CreateNewRevision()
      {
         // Tying the revision to the audit stamp is what lets updates detect rows changed by
         // someone else since they were read.
         return new AuditStampRevision();
      }
      #endregion

      // Add member variables to get/set this table's columns.
      #region Private data
      private int m_userId;
      private int m_formId;
      private short m_entType;
      /// <summary>
      /// Starting as empty strings lets AppendValueParameter read Length without a null check on
      /// new objects.
      /// </summary>
      private string m_formPath = string.Empty;
      private string m_formOpt = string.Empty;
      private short m_copies;
      private bool m_trackNum;
      private int m_lessThan;
      private int m_onHand;
      private int m_actIntId;
      #endregion Private data
   }
}
