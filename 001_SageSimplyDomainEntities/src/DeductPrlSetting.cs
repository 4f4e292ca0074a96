/*
 * Represents one payroll deduction setting, keyed by a company id and a deduction id. Each typed
 * property reads and writes a DeductPrlSettingDHO held by the base entity, and each setter raises
 * PrePropertySet and PostPropertySet around the write. Persistence goes through the
 * DeductPrlSettingDLO singleton using ConnectionManager's global operation. For optimistic
 * concurrency the base asks NewBasedOnCurrent for a copy reloaded from disk, and Merge reconciles
 * each field with that copy. The static helpers wrap the DLO calls so that database errors are
 * rethrown inside a transaction and passed to DomainExceptionHandler outside one.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Every constructor sets MergeRule to MergeWithoutCheck. Instances are therefore never built
	/// without that rule, whichever overload is used.
	/// </summary>
	[Serializable()]
	public class DeductPrlSetting : PayrollSetting, IPayrollLinkedAccount
	{
		/// <summary>
		/// StartDeductID and EndDeductID bound the deduction ids 1 to 29. Each id in that range has
		/// exactly one named constant below.
		/// </summary>
		public const int StartDeductID = 1;
		public const int EndDeductID = 29;
		public const int Ei = 1;
		public const int Cpp = 2;
		public const int TaxCan = 3;
		public const int Wcb = 4;
		public const int Eht = 5;
		public const int TaxQ = 6;
		public const int Qpp = 7;
		public const int Qhsf = 8;
		/// <summary>
		/// QpipCan takes 29, the last id, and sits after the lettered block rather than next to the
		/// other named deductions that end at 8.
		/// </summary>
		public const int QpipCan = 29;
		/// <summary>
		/// The single-letter constants A through T run without gaps from 9 to 28.
		/// </summary>
		public const int A = 9;
		public const int B = 10;
		public const int C = 11;
		public const int D = 12;
		public const int E = 13;
		public const int F = 14;
		public const int G = 15;
		public const int H = 16;
		public const int I = 17;
		public const int J = 18;
		public const int K = 19;
		public const int L = 20;
		public const int M = 21;
		public const int N = 22;
		public const int O = 23;
		public const int P = 24;
		public const int Q = 25;
		public const int R = 26;
		public const int S = 27;
		public const int T = 28;

		/// <summary>
		/// The new modifier hides the base constants of the same names. The ValidateStringLength
		/// attributes on Name and NameF in this class therefore use 12.
		/// </summary>
		public new const int LENGTH_NAME = 12;
		public new const int LENGTH_NAME_F = 12;

		/// <summary>
		/// Static method used to fill the drop down list for deduction Description.		
		/// </summary>
		/// <returns>ListItemCollection</returns>
		public static ListItemCollection DeductionModeList()
		{
			// Builds two entries, amount first and percent second, each carrying its AcThDeductBy
			// value cast to int as the item's data.
			ListItemCollection list = new ListItemCollection();
			list.AddOneDataLine(SimplyLanguage.Instance.GetString("Setup", "STRID_DED_DEDUCTBY_AMOUNT"), (int) AcThDeductBy.DEDUCTBY_AMT);
			list.AddOneDataLine(SimplyLanguage.Instance.GetString("Setup", "STRID_DED_DEDUCTBY_PERCENT"), (int) AcThDeductBy.DEDUCTBY_RATE);
			return list;
		}

		/// <summary>
		/// The display name of the deduction; system generated deductions use their localized names.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// A system-generated setting gets a fixed localized name chosen by its id. Any
				// other setting gets a localized prefix followed by a number derived from its id.
				if ( IsSystemGenerated )
				{
					switch((DEDUCTION_CLASS) ID)
					{
						case DEDUCTION_CLASS.EI:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_EI");

						case DEDUCTION_CLASS.CPP:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_CPP");
                        
						case DEDUCTION_CLASS.TAX_CAN:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_TAXCAN");

						case DEDUCTION_CLASS.WCB:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_WCB");

						case DEDUCTION_CLASS.EHT:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_EHT");

						case DEDUCTION_CLASS.TAX_Q:
							// TaxQ is the only case whose name comes from the company-names record
							// for the current language rather than from the PayrollDef resource
							// strings.
							return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).PRTaxDef;

						case DEDUCTION_CLASS.QPP:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_QPP");

						case DEDUCTION_CLASS.QHSF:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_QHSF");

						case DEDUCTION_CLASS.QPIP_CAN:
							return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_DED_QPIP");

						// A system-generated setting whose id matches none of these cases breaks
						// out of the switch and ends with an empty string.
						default:
							break;
					}
				}
				else
				{
					// The number is the offset of ID from FirstUserDefinedID, so the first id
					// after that value shows as the prefix followed by " 1", the next as " 2", and
					// so on.
					return SimplyLanguage.Instance.GetString("Containr", "CNT_SETTING_DED_NAME") + " " + ( ID - FirstUserDefinedID) ;
				}
				return "";
			}
		}

		protected override int FirstUserDefinedID
		{
			get
			{
				// The first user-defined id is taken from DEDUCTION_CLASS.QHSF. DisplayName
				// subtracts this value to number user settings.
				return ( int ) DEDUCTION_CLASS.QHSF;
			}
		}
        
		// send this function the province numeric identifier, and it will return 
		// the default state of UseInPaySlip for this deduction
		public bool GetUseInPaySlipDefault(int provNum)
		{
			// Checked in order. Qpp defaults on only for QC. TaxQ defaults on for QC, NT or YT.
			// Ei, Cpp, TaxCan, Wcb, Eht and Qhsf default on for any province. For example, ID 7
			// (Qpp) with a province other than QC yields false.
			bool result = false;
			
			if(ID == Qpp)
			{
				result = (provNum == (int)ProvinceNumericIdentifier.QC);
			}
			else if(ID == TaxQ)
			{
				result = ((provNum == (int)ProvinceNumericIdentifier.QC) ||
					(provNum == (int)ProvinceNumericIdentifier.NT) ||
					(provNum == (int)ProvinceNumericIdentifier.YT));
			}
			else if((Ei == ID) || (Cpp == ID) || (TaxCan == ID) || (Wcb == ID) || (Eht == ID) || (Qhsf == ID))
			{
				result = true;
			}
			else
			{
				// Every other id, including QpipCan and the lettered ids, defaults on only when a
				// linked account is set, meaning its AcctNumAsID is nonzero; the province is
				// ignored.
				result = (LinkedAcctNum.AcctNumAsID != 0);
			}
			return result;
		}

		public DeductPrlSetting()
		{
			MergeRule = TableMergeRule.MergeWithoutCheck;
		}

        public DeductPrlSetting(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.MergeWithoutCheck;
		}

        public DeductPrlSetting(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.DeductPrlSettingDHO dho)
            : base(parent, parentPropertyName)
		{
			// The supplied data holder is attached before MergeRule is set, so the entity starts
			// out backed by that holder's values rather than by a fresh one.
			SetDHO(dho);
			MergeRule = TableMergeRule.MergeWithoutCheck;
		}

		public DeductPrlSetting(int compId, int id)
		{
			// The key parts are written straight to the data holder, bypassing the CompId setter,
			// so no PrePropertySet or PostPropertySet notifications are raised for them.
			MyDHO.CompId = compId;
            MyDHO.ID = id;
            MergeRule = TableMergeRule.MergeWithoutCheck;

		}


		/// <summary>
		/// Typed view of the base DHO. The cast throws InvalidCastException if the holder is ever a
		/// different type.
		/// </summary>
		protected DeductPrlSettingDHO MyDHO
		{
            [System.Diagnostics.DebuggerStepThrough()]
            get { return (DeductPrlSettingDHO)DHO; }
		}

        /// <summary>
		/// Readonly property that returns the KeyInfo, using the 
		/// strongly typed key wrapper.
		/// </summary>
        public KeyInfo<CompPy6Key> Key
		{
			// Casts the holder's untyped key to the compId/id key wrapper that the Load, Delete
			// and DoesExist helpers also build.
			[System.Diagnostics.DebuggerStepThrough()]
            get { return (KeyInfo<CompPy6Key>)MyDHO.Key; }
		}

        protected override EntityDLO DLO
		{
            // All instance-level persistence calls in the base resolve to this singleton.
            get { return Sage.Simply.DataAccess.DeductPrlSettingDLO.Instance; }
		}

				
		public virtual bool AfterTax
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterTax;}
			set
			{
				// Setter pattern shared by every typed property. Nothing happens when the value is
				// unchanged. Otherwise PrePropertySet receives the old and new values, and
				// PostPropertySet runs in finally, so it fires even if writing to the holder
				// throws.
				if(this.AfterTax != value)
				{
					PrePropertySet("AfterTax", AfterTax, value);
					try
					{
						MyDHO.AfterTax = value;
					}
					finally
					{
						PostPropertySet("AfterTax", value);
					}
				}
			}
		}

		public virtual double BalFwdAmount
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.BalFwdAmount;}
			set
			{
				// The amount is compared with exact double equality, so any difference at all,
				// even in the last bit, counts as a change and raises the notifications.
				if(this.BalFwdAmount != value)
				{
					PrePropertySet("BalFwdAmount", BalFwdAmount, value);
					try
					{
						MyDHO.BalFwdAmount = value;
					}
					finally
					{
						PostPropertySet("BalFwdAmount", value);
					}
				}
			}
		}

		public virtual DateTime? BalFwdDate
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.BalFwdDate;}
			set
			{
				// Nullable comparison: null equals null, and null against any date counts as a
				// change.
				if(this.BalFwdDate != value)
				{
					PrePropertySet("BalFwdDate", BalFwdDate, value);
					try
					{
						MyDHO.BalFwdDate = value;
					}
					finally
					{
						PostPropertySet("BalFwdDate", value);
					}
				}
			}
		}

		public virtual bool BalFwdIsUsed
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.BalFwdIsUsed;}
			set
			{
				if(this.BalFwdIsUsed != value)
				{
					PrePropertySet("BalFwdIsUsed", BalFwdIsUsed, value);
					try
					{
						MyDHO.BalFwdIsUsed = value;
					}
					finally
					{
						PostPropertySet("BalFwdIsUsed", value);
					}
				}
			}
		}

		public virtual bool DeductByAmt
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.DeductByAmt;}
			set
			{
				if(this.DeductByAmt != value)
				{
					PrePropertySet("DeductByAmt", DeductByAmt, value);
					try
					{
						MyDHO.DeductByAmt = value;
					}
					finally
					{
						PostPropertySet("DeductByAmt", value);
					}
				}
			}
		}

		public virtual int CompId
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.CompId;}
			set
			{
				if(this.CompId != value)
				{
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						PostPropertySet("CompId", value);
					}
				}
			}
		}

		public virtual bool AfterCppQpp
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterCppQpp;}
			set
			{
				if(this.AfterCppQpp != value)
				{
					PrePropertySet("AfterCppQpp", AfterCppQpp, value);
					try
					{
						MyDHO.AfterCppQpp = value;
					}
					finally
					{
						PostPropertySet("AfterCppQpp", value);
					}
				}
			}
		}

		public virtual bool AfterEht
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterEht;}
			set
			{
				if(this.AfterEht != value)
				{
					PrePropertySet("AfterEht", AfterEht, value);
					try
					{
						MyDHO.AfterEht = value;
					}
					finally
					{
						PostPropertySet("AfterEht", value);
					}
				}
			}
		}

		public virtual bool AfterEI
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterEI;}
			set
			{
				if(this.AfterEI != value)
				{
					PrePropertySet("AfterEI", AfterEI, value);
					try
					{
						MyDHO.AfterEI = value;
					}
					finally
					{
						PostPropertySet("AfterEI", value);
					}
				}
			}
		}

		/// <summary>
		/// Storage stays in the base class; these overrides exist only to attach the 12-character
		/// length limits to Name and NameF.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_NAME)]
		public override string Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		[ValidateStringLength(MaxLength = LENGTH_NAME_F)]
		public override string NameF
		{
			get { return base.NameF; }
			set { base.NameF = value; }
		}

		public virtual int PayAuthId
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.PayAuthId;}
			set
			{
				if(this.PayAuthId != value)
				{
					PrePropertySet("PayAuthId", PayAuthId, value);
					try
					{
						MyDHO.PayAuthId = value;
					}
					finally
					{
						PostPropertySet("PayAuthId", value);
					}
				}
			}
		}

		public virtual bool AfterQhsf
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterQhsf;}
			set
			{
				if(this.AfterQhsf != value)
				{
					PrePropertySet("AfterQhsf", AfterQhsf, value);
					try
					{
						MyDHO.AfterQhsf = value;
					}
					finally
					{
						PostPropertySet("AfterQhsf", value);
					}
				}
			}
		}

		public virtual bool Qpip
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.Qpip;}
			set
			{
				if(this.Qpip != value)
				{
					PrePropertySet("Qpip", Qpip, value);
					try
					{
						MyDHO.Qpip = value;
					}
					finally
					{
						PostPropertySet("Qpip", value);
					}
				}
			}
		}

		public virtual bool Tax
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.Tax;}
			set
			{
				if(this.Tax != value)
				{
					PrePropertySet("Tax", Tax, value);
					try
					{
						MyDHO.Tax = value;
					}
					finally
					{
						PostPropertySet("Tax", value);
					}
				}
			}
		}

		public virtual bool AfterTaxQ
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterTaxQ;}
			set
			{
				if(this.AfterTaxQ != value)
				{
					PrePropertySet("AfterTaxQ", AfterTaxQ, value);
					try
					{
						MyDHO.AfterTaxQ = value;
					}
					finally
					{
						PostPropertySet("AfterTaxQ", value);
					}
				}
			}
		}

		public virtual bool AfterVac
		{
            [System.Diagnostics.DebuggerStepThrough()]
			get{return MyDHO.AfterVac;}
			set
			{
				if(this.AfterVac != value)
				{
					PrePropertySet("AfterVac", AfterVac, value);
					try
					{
						MyDHO.AfterVac = value;
					}
					finally
					{
						PostPropertySet("AfterVac", value);
					}
				}
			}
		}

		/// <summary>
		/// Locks the PID table, calculates the next available ID, updates it, then unlocks the status quo.
		///  Returns the calculated next available ID.
		/// Throws an exception if there was an error calculating the value.
		///</summary>
		public override int LockNextPID()
		{
			// LockNextPID, GetNextPID and IsStatusChanged all delegate to the DLO singleton with
			// the global operation and add no logic here.
			return DeductPrlSettingDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Locates the next available ID then returns it.
		///	Throws an exception if there was a problem doing such.
		///</summary>
		public override int GetNextPID()
		{
			return DeductPrlSettingDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		///<summary>
		/// Determines whether the entity information for this instance has been changed in persistent storage.
		/// Returns a boolean indicating so.  Throws an exception if there was an error.
		///</summary>
		public override bool IsStatusChanged()
		{
			return DeductPrlSettingDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new DeductPrlSetting();
		}

		/// <summary>
		/// CreateDHO
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new DeductPrlSettingDHO();
		}

		/// <summary>
		/// Populates the instance using its current key.
		/// </summary>
		/// <returns>true if the instance was sucessfully populated; otherwise false.</returns>
		public override bool Load()
		{
            // Loads by the key already in the holder, for example after the (compId, id)
            // constructor. PostPropertySet with an empty name runs only when the load succeeds.
            bool bResult = Load(MyDHO.CompId,MyDHO.ID);
			if(bResult)
			{
				PostPropertySet("", null);
			}

			return bResult;
		}

		public bool LoadWithChildren(int compId, int id)
		{
			// Wraps the two key parts in the same CompPy6Key form used throughout and defers to
			// the inherited LoadWithChildren.
			return LoadWithChildren(new KeyInfo<CompPy6Key>(new CompPy6Key(compId, id)));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// ResetAsAddedInternal
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// reset the keys
			MyDHO.CompId = 0;
            MyDHO.ID = 0;
		}

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Reconciles this instance with a copy read from disk, one field at a time, including
			// the inherited ID, linked-account, name and IsSystemGenerated fields.
			DeductPrlSetting dbCopy = fromDisk as DeductPrlSetting;

			// A null or non-DeductPrlSetting argument fails the cast and throws, with "none" given
			// as the property name.
			if (dbCopy == null) throw new MergePropertyException("DeductPrlSetting", "none", this, null);

			Object original;
			// Per-field rule. The original is the value recorded at load, or the current value if
			// none was recorded. If the original matches disk, the field is left alone. If it
			// differs and a recorded original exists while the current value also differs from
			// disk, the edit conflicts and an exception is thrown. Otherwise the disk value is
			// assigned through the setter.
			bool originalSet = GetOriginalFieldValue("AfterTax", out original);
			if(!originalSet) original = AfterTax;
			if(!object.Equals(original, dbCopy.AfterTax))
			{
				if (originalSet && !AfterTax.Equals(dbCopy.AfterTax))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterTax", AfterTax, dbCopy.AfterTax);
				}
				AfterTax = dbCopy.AfterTax;
			}

			// Example: the recorded original is 10, the local value is 20 and disk holds 30, so a
			// conflict is thrown. The same case with disk at 20 assigns 20, and nothing changes.
			// With no recorded original, a local 20 against disk 30 is simply replaced by 30.
			originalSet = GetOriginalFieldValue("BalFwdAmount", out original);
			if(!originalSet) original = BalFwdAmount;
			if(!object.Equals(original, dbCopy.BalFwdAmount))
			{
				if (originalSet && !BalFwdAmount.Equals(dbCopy.BalFwdAmount))
				{
					throw new MergePropertyException("DeductPrlSetting", "BalFwdAmount", BalFwdAmount, dbCopy.BalFwdAmount);
				}
				BalFwdAmount = dbCopy.BalFwdAmount;
			}

			originalSet = GetOriginalFieldValue("BalFwdDate", out original);
			if(!originalSet) original = BalFwdDate;
			if(!object.Equals(original, dbCopy.BalFwdDate))
			{
				if (originalSet && !BalFwdDate.Equals(dbCopy.BalFwdDate))
				{
					throw new MergePropertyException("DeductPrlSetting", "BalFwdDate", BalFwdDate, dbCopy.BalFwdDate);
				}
				BalFwdDate = dbCopy.BalFwdDate;
			}

			originalSet = GetOriginalFieldValue("BalFwdIsUsed", out original);
			if(!originalSet) original = BalFwdIsUsed;
			if(!object.Equals(original, dbCopy.BalFwdIsUsed))
			{
				if (originalSet && !BalFwdIsUsed.Equals(dbCopy.BalFwdIsUsed))
				{
					throw new MergePropertyException("DeductPrlSetting", "BalFwdIsUsed", BalFwdIsUsed, dbCopy.BalFwdIsUsed);
				}
				BalFwdIsUsed = dbCopy.BalFwdIsUsed;
			}

			originalSet = GetOriginalFieldValue("DeductByAmt", out original);
			if(!originalSet) original = DeductByAmt;
			if(!object.Equals(original, dbCopy.DeductByAmt))
			{
				if (originalSet && !DeductByAmt.Equals(dbCopy.DeductByAmt))
				{
					throw new MergePropertyException("DeductPrlSetting", "DeductByAmt", DeductByAmt, dbCopy.DeductByAmt);
				}
				DeductByAmt = dbCopy.DeductByAmt;
			}

			originalSet = GetOriginalFieldValue("CompId", out original);
			if(!originalSet) original = CompId;
			if(!object.Equals(original, dbCopy.CompId))
			{
				if (originalSet && !CompId.Equals(dbCopy.CompId))
				{
					throw new MergePropertyException("DeductPrlSetting", "CompId", CompId, dbCopy.CompId);
				}
				CompId = dbCopy.CompId;
			}

			originalSet = GetOriginalFieldValue("AfterCppQpp", out original);
			if(!originalSet) original = AfterCppQpp;
			if(!object.Equals(original, dbCopy.AfterCppQpp))
			{
				if (originalSet && !AfterCppQpp.Equals(dbCopy.AfterCppQpp))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterCppQpp", AfterCppQpp, dbCopy.AfterCppQpp);
				}
				AfterCppQpp = dbCopy.AfterCppQpp;
			}

			originalSet = GetOriginalFieldValue("AfterEht", out original);
			if(!originalSet) original = AfterEht;
			if(!object.Equals(original, dbCopy.AfterEht))
			{
				if (originalSet && !AfterEht.Equals(dbCopy.AfterEht))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterEht", AfterEht, dbCopy.AfterEht);
				}
				AfterEht = dbCopy.AfterEht;
			}

			originalSet = GetOriginalFieldValue("AfterEI", out original);
			if(!originalSet) original = AfterEI;
			if(!object.Equals(original, dbCopy.AfterEI))
			{
				if (originalSet && !AfterEI.Equals(dbCopy.AfterEI))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterEI", AfterEI, dbCopy.AfterEI);
				}
				AfterEI = dbCopy.AfterEI;
			}

			// The key parts ID and CompId are merged like any other field, so a differing disk key
			// is copied in unless a recorded original conflicts.
			originalSet = GetOriginalFieldValue("ID", out original);
			if(!originalSet) original = ID;
			if(!object.Equals(original, dbCopy.ID))
			{
				if (originalSet && !ID.Equals(dbCopy.ID))
				{
					throw new MergePropertyException("DeductPrlSetting", "ID", ID, dbCopy.ID);
				}
				ID = dbCopy.ID;
			}

			originalSet = GetOriginalFieldValue("LinkedAcctNumAsID", out original);
			if(!originalSet) original = LinkedAcctNumAsID;
			if(!object.Equals(original, dbCopy.LinkedAcctNumAsID))
			{
				if (originalSet && !LinkedAcctNumAsID.Equals(dbCopy.LinkedAcctNumAsID))
				{
					throw new MergePropertyException("DeductPrlSetting", "LinkedAcctNumAsID", LinkedAcctNumAsID, dbCopy.LinkedAcctNumAsID);
				}
				LinkedAcctNumAsID = dbCopy.LinkedAcctNumAsID;
			}

			originalSet = GetOriginalFieldValue("LinkedAcctDeptID", out original);
			if(!originalSet) original = LinkedAcctDeptID;
			if(!object.Equals(original, dbCopy.LinkedAcctDeptID))
			{
				if (originalSet && !LinkedAcctDeptID.Equals(dbCopy.LinkedAcctDeptID))
				{
					throw new MergePropertyException("DeductPrlSetting", "LinkedAcctDeptID", LinkedAcctDeptID, dbCopy.LinkedAcctDeptID);
				}
				LinkedAcctDeptID = dbCopy.LinkedAcctDeptID;
			}

			originalSet = GetOriginalFieldValue("Name", out original);
			if(!originalSet) original = Name;
			if(!object.Equals(original, dbCopy.Name))
			{
				// Name and NameF use the static object.Equals, which accepts null on either side;
				// calling Equals on a null Name would throw.
				if (originalSet && !object.Equals(Name, dbCopy.Name))
				{
					throw new MergePropertyException("DeductPrlSetting", "Name", Name, dbCopy.Name);
				}
				Name = dbCopy.Name;
			}

			originalSet = GetOriginalFieldValue("NameF", out original);
			if(!originalSet) original = NameF;
			if(!object.Equals(original, dbCopy.NameF))
			{
				if (originalSet && !object.Equals(NameF, dbCopy.NameF))
				{
					throw new MergePropertyException("DeductPrlSetting", "NameF", NameF, dbCopy.NameF);
				}
				NameF = dbCopy.NameF;
			}

			originalSet = GetOriginalFieldValue("PayAuthId", out original);
			if(!originalSet) original = PayAuthId;
			if(!object.Equals(original, dbCopy.PayAuthId))
			{
				if (originalSet && !PayAuthId.Equals(dbCopy.PayAuthId))
				{
					throw new MergePropertyException("DeductPrlSetting", "PayAuthId", PayAuthId, dbCopy.PayAuthId);
				}
				PayAuthId = dbCopy.PayAuthId;
			}

			originalSet = GetOriginalFieldValue("AfterQhsf", out original);
			if(!originalSet) original = AfterQhsf;
			if(!object.Equals(original, dbCopy.AfterQhsf))
			{
				if (originalSet && !AfterQhsf.Equals(dbCopy.AfterQhsf))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterQhsf", AfterQhsf, dbCopy.AfterQhsf);
				}
				AfterQhsf = dbCopy.AfterQhsf;
			}

			originalSet = GetOriginalFieldValue("Qpip", out original);
			if(!originalSet) original = Qpip;
			if(!object.Equals(original, dbCopy.Qpip))
			{
				if (originalSet && !Qpip.Equals(dbCopy.Qpip))
				{
					throw new MergePropertyException("DeductPrlSetting", "Qpip", Qpip, dbCopy.Qpip);
				}
				Qpip = dbCopy.Qpip;
			}

			originalSet = GetOriginalFieldValue("IsSystemGenerated", out original);
			if(!originalSet) original = IsSystemGenerated;
			if(!object.Equals(original, dbCopy.IsSystemGenerated))
			{
				if (originalSet && !IsSystemGenerated.Equals(dbCopy.IsSystemGenerated))
				{
					throw new MergePropertyException("DeductPrlSetting", "IsSystemGenerated", IsSystemGenerated, dbCopy.IsSystemGenerated);
				}
				IsSystemGenerated = dbCopy.IsSystemGenerated;
			}

			originalSet = GetOriginalFieldValue("Tax", out original);
			if(!originalSet) original = Tax;
			if(!object.Equals(original, dbCopy.Tax))
			{
				if (originalSet && !Tax.Equals(dbCopy.Tax))
				{
					throw new MergePropertyException("DeductPrlSetting", "Tax", Tax, dbCopy.Tax);
				}
				Tax = dbCopy.Tax;
			}

			originalSet = GetOriginalFieldValue("AfterTaxQ", out original);
			if(!originalSet) original = AfterTaxQ;
			if(!object.Equals(original, dbCopy.AfterTaxQ))
			{
				if (originalSet && !AfterTaxQ.Equals(dbCopy.AfterTaxQ))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterTaxQ", AfterTaxQ, dbCopy.AfterTaxQ);
				}
				AfterTaxQ = dbCopy.AfterTaxQ;
			}

			originalSet = GetOriginalFieldValue("AfterVac", out original);
			if(!originalSet) original = AfterVac;
			if(!object.Equals(original, dbCopy.AfterVac))
			{
				if (originalSet && !AfterVac.Equals(dbCopy.AfterVac))
				{
					throw new MergePropertyException("DeductPrlSetting", "AfterVac", AfterVac, dbCopy.AfterVac);
				}
				AfterVac = dbCopy.AfterVac;
			}

			// throwIfMergeRequired is not consulted by the field loop above; it is only passed on,
			// together with the disk copy, to PerformSpecialMerging, which runs after all fields.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Creates a new instance of the entity using the properties that have
		/// already been populated on the current instance. This new instance
		/// can be used for comparison to determine if data has changed.
		/// 
		/// This method is called by the base Entity implementation for
		/// optimistic concurrency. This method will only be called after
		/// the base has determined that merging is required. 
		/// </summary>
		/// <returns>A copy of itself as it exists on disk.</returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// Builds a separate instance and loads it by this instance's current key, giving Merge
			// a disk copy that shares no holder with this one.
			DeductPrlSetting freshEntity = new DeductPrlSetting();
			freshEntity.LoadByKey(base.DHO.Key);
			
			return freshEntity;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// The base keyword reaches only the current instance, so NewBasedOnCurrent needs this
			// private wrapper to call the base Load on the new instance.
			base.Load(keyInfo);
		}

		/// <summary>
		/// Deletes all of the specified records.
		/// </summary>
		/// <returns>Number of records deleted.</returns>
		public static int DeleteAll()
		{
			int iResult = 0;

			// Static helper pattern used by DeleteAll and the methods after it. Only
			// DatabaseException is caught; any other exception type propagates.
			try
			{
                iResult = DeductPrlSettingDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{

				// Inside an active transaction the error is rethrown, so the transaction's owner
				// sees it. Outside one it goes to DomainExceptionHandler, and if that returns, the
				// initial value is returned, here 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
			return iResult;
		}

		/// <summary>
		/// Counts the number of specified objects
		/// </summary>
		/// <returns>Count of selected records</returns>
		public static long CountAll()
		{
			// Returns 0L when a database error is handled outside a transaction.
			long iResult = 0L;
			try
			{
                iResult = DeductPrlSettingDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{

				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
			return iResult;
		}

		/// <summary>
		/// Used to determine if any instances exist in the data store.
		/// </summary>
		/// <returns>true if any exist; false otherwise.</returns>
		public static bool DoesAnyExist()
		{
			// Returns false when a database error is handled outside a transaction.
			bool result = false;
			try
			{
                result = DeductPrlSettingDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{

				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}

			return result;
		}

		public static void Delete(int compId,int id)
		{
			try
			{
                // Deletes a single record by wrapping its key in a one-element array for
                // DeleteKeys.
                DeductPrlSettingDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<CompPy6Key>(new CompPy6Key(compId,id))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{

				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
		}

		public bool Load(int compId,int id)
		{ 
			// Goes through TryLoad and reports the result as a bool. The empty-name notification
			// is raised only on success.
			bool result = TryLoad(new KeyInfo<CompPy6Key>(new CompPy6Key(compId,id)));
			if(result)
			{
				PostPropertySet("", null);
			}
			return result;
		}

		public void LoadExists(int compId,int id)
		{
			// Unlike Load(int, int), this calls the base Load directly, returns nothing, and
			// raises the notification whenever that call returns.
			base.Load(new KeyInfo<CompPy6Key>(new CompPy6Key(compId,id)));
			PostPropertySet("", null);
		}

		public static bool DoesExist(int compId,int id)
		{
			bool result = false;
			try
			{
				// Checks existence through the inherited DoesEntityExist with this type's DLO. The
				// result stays false if a database error is handled outside a transaction.
				result = DoesEntityExist(new KeyInfo<CompPy6Key>(new CompPy6Key(compId,id)), 
                   DeductPrlSettingDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{

				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
			return result ;
		}

		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Deletes every record matched by the filter, with the same transaction-aware
				// error handling.
				DeductPrlSettingDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{

				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
		}
		public static event SavedEventHandler DeductPrlSettingSaved
		{
			// These static events are stored through the base helpers keyed by
			// typeof(DeductPrlSetting), so handlers are registered per type rather than per
			// instance.
			add { AddStaticSavedEventHandler(value, typeof(DeductPrlSetting)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(DeductPrlSetting)); }
		}
		public static event DeletedEventHandler DeductPrlSettingDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(DeductPrlSetting)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(DeductPrlSetting)); }
		}
	}
}
