/*
 * Holds one settings record as an entity whose properties read and write a typed data holder
 * (MyDHO). Each property setter wraps the write in PrePropertySet and PostPropertySet so the base
 * class can track changes. A shared instance with key 1 is built on first access, loaded, and
 * registered with CompanySettingsManager; PurgeSetting clears it and SetInstance replaces it with
 * a clone. Language-aware wrappers choose between each comment column and its F counterpart, and
 * IsTermsValid checks discount and net-day terms, raising a stop alert on the first rule broken.
 * Merge does a field-by-field three-way comparison against a copy read from disk, and the static
 * helpers pass database calls to the CompVCDLO singleton under the global operation.
 */
using System;

using shelp = Sage.Simply.Domain.Entities.Support;
using slanguage = Simply.Domain.Utility;
using ssys = Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Derives from CompanySetting, and its overrides (PurgeSetting, SetInstance, LockNextPID,
	/// GetNextPID, IsStatusChanged, CreateInstance) let the settings framework drive it. Field
	/// values are not kept in fields of this class; they live in the holder that CreateDHO supplies
	/// and MyDHO casts back to its concrete type.
	/// </summary>
	public class CompVC : CompanySetting
	{
		/// <summary>
		/// Maximum lengths for the comment columns. Each value equals the MaxLength in the
		/// ValidateStringLength attribute on the matching property (InvCmt, InvCmtF, OrdCmt,
		/// OrdCmtF, QtCmt, QtCmtF), so changing one without the other leaves the constant and the
		/// attribute out of step.
		/// </summary>
		public const int LENGTH_INV_CMT = 100;
		public const int LENGTH_INV_CMT_F = 100;
		public const int LENGTH_ORD_CMT = 100;
		public const int LENGTH_ORD_CMT_F = 100;
		public const int LENGTH_QT_CMT = 100;
		public const int LENGTH_QT_CMT_F = 100;
		/// <summary>
		/// Maximum lengths for the default city, province and country strings, 35, 20 and 30. They
		/// match the attribute limits on DfVenCity, DfVenProv and DfVenCoun and on the DfCen
		/// counterparts declared further down.
		/// </summary>
		public const int LENGTH_DF_VEN_CITY = 35;
		public const int LENGTH_DF_VEN_PROV = 20;
		public const int LENGTH_DF_VEN_COUN = 30;
		public const int LENGTH_DF_CEN_CITY = 35;
		public const int LENGTH_DF_CEN_PROV = 20;
		public const int LENGTH_DF_CEN_COUN = 30;
		/// <summary>
		/// Backing field for the shared instance. It is null until the first successful read of
		/// Instance, and it returns to null after PurgeSetting or after a load or registration that
		/// throws.
		/// </summary>
		static private CompVC m_instance;

		/// <summary>
		/// Lazily built shared setting. A caller that reads it while m_instance is null triggers a
		/// load and a registration, so the first read can throw whatever LoadSetting or
		/// RegisterSetting throws.
		/// </summary>
		static public CompVC Instance
		{
			get
			{
				// The object is built only on the first access, or on the first access after
				// PurgeSetting or a failed attempt has cleared the field.
				if (m_instance == null)
				{
					// The int constructor writes 1 straight into MyDHO.CompId, so the new object
					// carries that key before LoadSetting runs.
					m_instance = new CompVC(1);
					try
					{
						// Loading comes before registration, so an object whose load throws is
						// never handed to CompanySettingsManager.
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						// The field is cleared before the rethrow so the failed object is not
						// kept. The next read of Instance starts over with a new object instead of
						// returning one that failed to load or register.
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Works on the static field, not on this object. Calling it on any CompVC therefore
		/// unregisters and drops the shared instance, and the next read of Instance rebuilds and
		/// reloads it.
		/// </summary>
		public override void PurgeSetting()
		{
			// Unregistering runs first, while m_instance still refers to the object that Instance
			// registered.
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		/// <summary>
		/// Replaces the shared instance with the result of Clone, not with the argument itself. An
		/// argument that is not a CompVC fails the cast with InvalidCastException. Nothing is
		/// registered with or unregistered from CompanySettingsManager here, so the manager keeps
		/// whatever object it held before.
		/// </summary>
		public override void SetInstance(ICompanySetting ICompanySetting)
		{
			m_instance = (CompVC)((CompVC)ICompanySetting).Clone();
		}

		/// <summary>
		/// Reads and writes QtCmt when SimplyLanguage reports English and QtCmtF otherwise. The
		/// language is checked on every get and every set, so if the language changes between a
		/// read and a write, the write can land in the other column.
		/// </summary>
		public string QuoteCommentInCurrLanguage
		{
			get
			{
				if (slanguage.SimplyLanguage.Instance.UseEnglish())
				{
					return this.QtCmt;
				}
				return this.QtCmtF;
			}
			set
			{
				// The write goes through the QtCmt or QtCmtF setter, so the usual change
				// notifications fire and an unchanged value is skipped there.
				if (slanguage.SimplyLanguage.Instance.UseEnglish())
				{
					this.QtCmt = value;
				}
				else
				{
					this.QtCmtF = value;
				}
			}
		}

		/// <summary>
		/// Same language routing as the quote comment, over OrdCmt and OrdCmtF. Only the column for
		/// the current language is touched; the other keeps its value.
		/// </summary>
		public string OrderCommentInCurrLanguage
		{
			get
			{
				if (slanguage.SimplyLanguage.Instance.UseEnglish())
				{
					return this.OrdCmt;
				}
				return this.OrdCmtF;
			}
			set
			{
				if (slanguage.SimplyLanguage.Instance.UseEnglish())
				{
					this.OrdCmt = value;
				}
				else
				{
					this.OrdCmtF = value;
				}
			}
		}

		/// <summary>
		/// Same routing over InvCmt and InvCmtF. Example: with English active, assigning new text
		/// here changes InvCmt and leaves InvCmtF exactly as it was.
		/// </summary>
		public string InvoiceCommentInCurrLanguage
		{
			get
			{
				if (slanguage.SimplyLanguage.Instance.UseEnglish())
				{
					return this.InvCmt;
				}
				return this.InvCmtF;
			}
			set
			{
				if (slanguage.SimplyLanguage.Instance.UseEnglish())
				{
					this.InvCmt = value;
				}
				else
				{
					this.InvCmtF = value;
				}
			}
		}

		/// <summary>
		/// Read-only alias with no column of its own. It always returns CnfmChqPrn, so changing the
		/// cheque setting changes this value too.
		/// </summary>
		public bool CnfmDDStubPrn
		{
			get
			{
				return this.CnfmChqPrn;
			}
		}

		/// <summary>
		/// Alias of VerifySeqCheque with no setter; the value can only be changed by setting
		/// VerifySeqCheque.
		/// </summary>
		public bool VerifySeqDDStub
		{
			get
			{
				return this.VerifySeqCheque;
			}
		}

		/// <summary>
		/// Alias of BatchCheques, read only; it has no field, notification or merge step of its
		/// own.
		/// </summary>
		public bool BatchDDStubs
		{
			get
			{
				return this.BatchCheques;
			}
		}

		/// <summary>
		/// Chooses by an explicit language instead of the current one. Any LANGUAGE value other
		/// than ENGLISH returns OrdCmtF.
		/// </summary>
		public string GetOrderCommentByLanguage(slanguage.SimplyLanguage.LANGUAGE language)
		{
			if (language == slanguage.SimplyLanguage.LANGUAGE.ENGLISH)
			{
				return this.OrdCmt;
			}
			return this.OrdCmtF;
		}

		/// <summary>
		/// Quote counterpart of GetOrderCommentByLanguage, choosing between QtCmt and QtCmtF by the
		/// same test.
		/// </summary>
		public string GetQuoteCommentByLanguage(slanguage.SimplyLanguage.LANGUAGE language)
		{
			if (language == slanguage.SimplyLanguage.LANGUAGE.ENGLISH)
			{
				return this.QtCmt;
			}
			return this.QtCmtF;
		}

		/// <summary>
		/// Invoice counterpart. It lets a caller read the invoice comment for a language other than
		/// the active one without switching SimplyLanguage.
		/// </summary>
		public string GetInvoiceCommentByLanguage(slanguage.SimplyLanguage.LANGUAGE language)
		{
			if (language == slanguage.SimplyLanguage.LANGUAGE.ENGLISH)
			{
				return this.InvCmt;
			}
			return this.InvCmtF;
		}

        /// <summary>
        /// Static check of payment terms that reads no instance state. It returns false at the
        /// first failed rule and skips the rules after it, so at most one of its own stop alerts is
        /// raised per call. Example: (2, 10, 30) passes the pairing and order checks; (2, 0, 30)
        /// stops at TERMS_NODISCD; (2, 40, 30) stops at TERMS_GTDISCDAY.
        /// </summary>
        public static bool IsTermsValid(double discPer, short discDay, short netDay)
		{
			// discPer is checked against 0 and 99.99. The remaining arguments go to the helper as
			// given, and that helper handles any reporting for this rule.
			if (!shelp.SmpMisc.CheckFltBounds(discPer, 0, 99.99, 2, "TERMS_DISCP", "Terms"))
			{
				return false;
			}
			// The short day counts widen to double for the same helper and are checked against 0
			// to 999.
			if (!shelp.SmpMisc.CheckFltBounds(discDay, 0, 999, 0, "TERMS_DISCD", "Terms"))
			{
				return false;
			}
			if (!shelp.SmpMisc.CheckFltBounds(netDay, 0, 999, 0, "TERMS_NETD", "Terms"))
			{
				return false;
			}
			// A discount percent with no discount day is rejected; for example, 5 percent with 0
			// days fails here.
			if (discDay == 0 && discPer != 0)
			{
				ssys.SimplySystem.Instance.AlertInstance.StopAlert(new ssys.SimplyMessage(ssys.SimplyMessageId.Message_Limit, "Terms", "TERMS_NODISCD"));
				return false;
			}
			// The reverse pairing is also rejected, so percent and day must be both zero or both
			// non-zero. For example, 0 percent with 10 days fails, while 0 and 0 passes both
			// checks and means no discount.
			if (discPer == 0 && discDay != 0)
			{
				ssys.SimplySystem.Instance.AlertInstance.StopAlert(new ssys.SimplyMessage(ssys.SimplyMessageId.Message_Limit, "Terms", "TERMS_NODISCP"));
				return false;
			}
			// The discount period may not be longer than the net period. Equal values pass because
			// the test is strictly greater than: 10 against 30 passes, 10 against 10 passes, and
			// 40 against 30 fails. With no discount (0 days), any net day in range passes.
			if (discDay > netDay)
			{
				ssys.SimplySystem.Instance.AlertInstance.StopAlert(new ssys.SimplyMessage(ssys.SimplyMessageId.Message_Limit, "Terms", "TERMS_GTDISCDAY"));
				return false;
			}
			return true;
		}

		/// <summary>
		///     Creates a new CompVC instance
		/// </summary>
		public CompVC() { MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.GlobalPubWinner; }

		/// <summary>
		///     Creates a new CompVC instance contained by the specified ITracksChanges instance.
		/// </summary>
		/// <param name="parent">
		///     The ITracksChanges instance that will contain this instance.
		/// </param>
		/// <param name="parentPropertyName">
		///     The identifying name of this instance in the containing object.
		/// </param>
		public CompVC(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) { MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.GlobalPubWinner; }

		/// <summary>
		///     Creates a new CompVC instance contained by the specified ITracksChanges instance.
		/// </summary>
		/// <param name="parent">
		///     The ITracksChanges instance that will contain this instance.
		/// </param>
		/// <param name="parentPropertyName">
		///     The identifying name of this instance in the containing object.
		/// </param>
		/// <param name="dho">
		///     The CompVCDHO for this instance.
		/// </param>
		public CompVC(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.CompVCDHO dho) : base(parent, parentPropertyName) { SetDHO(dho); MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.GlobalPubWinner; }

		/// <summary>
		///     Creates a new CompVC instance with the specified key value.
		/// </summary>
		/// <param name="compId">
		///     The value for the CompId column.
		/// </param>
		public CompVC(System.Int32 compId) { MyDHO.CompId = compId; MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.GlobalPubWinner; }

		/// <summary>
		///     Typed DHO, for convenience.
		/// </summary>
		protected new Sage.Simply.DataAccess.CompVCDHO MyDHO { get { return (Sage.Simply.DataAccess.CompVCDHO)DHO; } }

		/// <summary>
		///     Provides information about this entity's key assignments
		/// </summary>
		public new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32> Key { get { return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>)MyDHO.Key; } }

		/// <summary>
		///    The data layer object for the table represented by this entity.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get { return Sage.Simply.DataAccess.CompVCDLO.Instance; } }

		/// <summary>
		///    Accesses field AGEPRD1 in the database.
		/// </summary>
		public virtual System.Int16 APAgePrd1
		{
			// Reads straight from the holder; this class keeps no copy, so the value is whatever
			// the holder has after the latest load, merge or set.
			get { return MyDHO.APAgePrd1; }
			// Setter pattern used by each holder-backed property below. An equal value returns
			// early with no notification. Otherwise PrePropertySet receives the name, old and new
			// values before the holder changes, and the finally block calls PostPropertySet even
			// if the holder assignment throws. No range or ordering check is made, for example
			// against APAgePrd2.
			set { if (this.APAgePrd1 != value) { this.PrePropertySet("APAgePrd1", APAgePrd1, value); try { MyDHO.APAgePrd1 = value; } finally { this.PostPropertySet("APAgePrd1", value); } } }
		}

		/// <summary>
		///    Accesses field AGEPRD2 in the database.
		/// </summary>
		public virtual System.Int16 APAgePrd2
		{
			get { return MyDHO.APAgePrd2; }
			set { if (this.APAgePrd2 != value) { this.PrePropertySet("APAgePrd2", APAgePrd2, value); try { MyDHO.APAgePrd2 = value; } finally { this.PostPropertySet("APAgePrd2", value); } } }
		}

		/// <summary>
		///    Accesses field AGEPRD3 in the database.
		/// </summary>
		public virtual System.Int16 APAgePrd3
		{
			get { return MyDHO.APAgePrd3; }
			// No rule in this class keeps the three AP age periods in ascending order; each is
			// stored as given, within the Int16 range of -32768 to 32767.
			set { if (this.APAgePrd3 != value) { this.PrePropertySet("APAgePrd3", APAgePrd3, value); try { MyDHO.APAgePrd3 = value; } finally { this.PostPropertySet("APAgePrd3", value); } } }
		}

		/// <summary>
		///    Accesses field AGEPRD12 in the database.
		/// </summary>
		public virtual System.Int16 ARAgePrd1
		{
			get { return MyDHO.ARAgePrd1; }
			set { if (this.ARAgePrd1 != value) { this.PrePropertySet("ARAgePrd1", ARAgePrd1, value); try { MyDHO.ARAgePrd1 = value; } finally { this.PostPropertySet("ARAgePrd1", value); } } }
		}

		/// <summary>
		///    Accesses field AGEPRD22 in the database.
		/// </summary>
		public virtual System.Int16 ARAgePrd2
		{
			get { return MyDHO.ARAgePrd2; }
			set { if (this.ARAgePrd2 != value) { this.PrePropertySet("ARAgePrd2", ARAgePrd2, value); try { MyDHO.ARAgePrd2 = value; } finally { this.PostPropertySet("ARAgePrd2", value); } } }
		}

		/// <summary>
		///    Accesses field AGEPRD32 in the database.
		/// </summary>
		public virtual System.Int16 ARAgePrd3
		{
			get { return MyDHO.ARAgePrd3; }
			// The AR age periods are separate columns from the AP ones, so changing one set leaves
			// the other alone.
			set { if (this.ARAgePrd3 != value) { this.PrePropertySet("ARAgePrd3", ARAgePrd3, value); try { MyDHO.ARAgePrd3 = value; } finally { this.PostPropertySet("ARAgePrd3", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHCHQ in the database.
		/// </summary>
		public virtual System.Boolean BatchCheques
		{
			get { return MyDHO.BatchCheques; }
			// Changing this also changes what BatchDDStubs returns. The notifications name only
			// BatchCheques; none is raised under the alias name.
			set { if (this.BatchCheques != value) { this.PrePropertySet("BatchCheques", BatchCheques, value); try { MyDHO.BatchCheques = value; } finally { this.PostPropertySet("BatchCheques", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHDEP in the database.
		/// </summary>
		public virtual System.Boolean BatchDeposits
		{
			get { return MyDHO.BatchDeposits; }
			set { if (this.BatchDeposits != value) { this.PrePropertySet("BatchDeposits", BatchDeposits, value); try { MyDHO.BatchDeposits = value; } finally { this.PostPropertySet("BatchDeposits", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHDS in the database.
		/// </summary>
		public virtual System.Boolean BatchDepositSlip
		{
			get { return MyDHO.BatchDepositSlip; }
			set { if (this.BatchDepositSlip != value) { this.PrePropertySet("BatchDepositSlip", BatchDepositSlip, value); try { MyDHO.BatchDepositSlip = value; } finally { this.PostPropertySet("BatchDepositSlip", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHINV in the database.
		/// </summary>
		public virtual System.Boolean BatchSalesInvcs
		{
			get { return MyDHO.BatchSalesInvcs; }
			set { if (this.BatchSalesInvcs != value) { this.PrePropertySet("BatchSalesInvcs", BatchSalesInvcs, value); try { MyDHO.BatchSalesInvcs = value; } finally { this.PostPropertySet("BatchSalesInvcs", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHPO in the database.
		/// </summary>
		public virtual System.Boolean BatchPurOrders
		{
			get { return MyDHO.BatchPurOrders; }
			set { if (this.BatchPurOrders != value) { this.PrePropertySet("BatchPurOrders", BatchPurOrders, value); try { MyDHO.BatchPurOrders = value; } finally { this.PostPropertySet("BatchPurOrders", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHPSLP in the database.
		/// </summary>
		public virtual System.Boolean BatchPSlp
		{
			get { return MyDHO.BatchPSlp; }
			set { if (this.BatchPSlp != value) { this.PrePropertySet("BatchPSlp", BatchPSlp, value); try { MyDHO.BatchPSlp = value; } finally { this.PostPropertySet("BatchPSlp", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHREC in the database.
		/// </summary>
		public virtual System.Boolean BatchReceipts
		{
			get { return MyDHO.BatchReceipts; }
			set { if (this.BatchReceipts != value) { this.PrePropertySet("BatchReceipts", BatchReceipts, value); try { MyDHO.BatchReceipts = value; } finally { this.PostPropertySet("BatchReceipts", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHSORD in the database.
		/// </summary>
		public virtual System.Boolean BatchSalesOrders
		{
			get { return MyDHO.BatchSalesOrders; }
			set { if (this.BatchSalesOrders != value) { this.PrePropertySet("BatchSalesOrders", BatchSalesOrders, value); try { MyDHO.BatchSalesOrders = value; } finally { this.PostPropertySet("BatchSalesOrders", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHSQT in the database.
		/// </summary>
		public virtual System.Boolean BatchSalesQuotes
		{
			get { return MyDHO.BatchSalesQuotes; }
			set { if (this.BatchSalesQuotes != value) { this.PrePropertySet("BatchSalesQuotes", BatchSalesQuotes, value); try { MyDHO.BatchSalesQuotes = value; } finally { this.PostPropertySet("BatchSalesQuotes", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHSTA in the database.
		/// </summary>
		public virtual System.Boolean BatchStatements
		{
			get { return MyDHO.BatchStatements; }
			set { if (this.BatchStatements != value) { this.PrePropertySet("BatchStatements", BatchStatements, value); try { MyDHO.BatchStatements = value; } finally { this.PostPropertySet("BatchStatements", value); } } }
		}

		/// <summary>
		///    Accesses field BATCHTS in the database.
		/// </summary>
		public virtual System.Boolean BatchTimeSlips
		{
			get { return MyDHO.BatchTimeSlips; }
			set { if (this.BatchTimeSlips != value) { this.PrePropertySet("BatchTimeSlips", BatchTimeSlips, value); try { MyDHO.BatchTimeSlips = value; } finally { this.PostPropertySet("BatchTimeSlips", value); } } }
		}

		/// <summary>
		///    Accesses field CDISCB4 in the database.
		/// </summary>
		public virtual System.Boolean CustomerDiscountBeforeTax
		{
			get { return MyDHO.CustomerDiscountBeforeTax; }
			// Boolean flags compare with != on bool, so assigning true when the value is already
			// true raises no notifications.
			set { if (this.CustomerDiscountBeforeTax != value) { this.PrePropertySet("CustomerDiscountBeforeTax", CustomerDiscountBeforeTax, value); try { MyDHO.CustomerDiscountBeforeTax = value; } finally { this.PostPropertySet("CustomerDiscountBeforeTax", value); } } }
		}

		/// <summary>
		///    Accesses field CDISCLINE in the database.
		/// </summary>
		public virtual System.Boolean CDiscLine
		{
			get { return MyDHO.CDiscLine; }
			set { if (this.CDiscLine != value) { this.PrePropertySet("CDiscLine", CDiscLine, value); try { MyDHO.CDiscLine = value; } finally { this.PostPropertySet("CDiscLine", value); } } }
		}

		/// <summary>
		///    Accesses field CENDSADD in the database.
		/// </summary>
		public virtual System.Boolean CenDSAdd
		{
			get { return MyDHO.CenDSAdd; }
			set { if (this.CenDSAdd != value) { this.PrePropertySet("CenDSAdd", CenDSAdd, value); try { MyDHO.CenDSAdd = value; } finally { this.PostPropertySet("CenDSAdd", value); } } }
		}

		/// <summary>
		///    Accesses field CO_INV in the database.
		/// </summary>
		public virtual System.Boolean CompAddrOnSalesInvc
		{
			get { return MyDHO.CompAddrOnSalesInvc; }
			set { if (this.CompAddrOnSalesInvc != value) { this.PrePropertySet("CompAddrOnSalesInvc", CompAddrOnSalesInvc, value); try { MyDHO.CompAddrOnSalesInvc = value; } finally { this.PostPropertySet("CompAddrOnSalesInvc", value); } } }
		}

		/// <summary>
		///    Accesses field CO_OSTA in the database.
		/// </summary>
		public virtual System.Boolean CompAddrOnStatement
		{
			get { return MyDHO.CompAddrOnStatement; }
			set { if (this.CompAddrOnStatement != value) { this.PrePropertySet("CompAddrOnStatement", CompAddrOnStatement, value); try { MyDHO.CompAddrOnStatement = value; } finally { this.PostPropertySet("CompAddrOnStatement", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMCHQPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmChqPrn
		{
			get { return MyDHO.CnfmChqPrn; }
			// Also drives CnfmDDStubPrn, which reads this field. No notification is raised under
			// the name CnfmDDStubPrn.
			set { if (this.CnfmChqPrn != value) { this.PrePropertySet("CnfmChqPrn", CnfmChqPrn, value); try { MyDHO.CnfmChqPrn = value; } finally { this.PostPropertySet("CnfmChqPrn", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMDSPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmDSlpPrn
		{
			get { return MyDHO.CnfmDSlpPrn; }
			set { if (this.CnfmDSlpPrn != value) { this.PrePropertySet("CnfmDSlpPrn", CnfmDSlpPrn, value); try { MyDHO.CnfmDSlpPrn = value; } finally { this.PostPropertySet("CnfmDSlpPrn", value); } } }
		}

		/// <summary>
		///    Accesses field DCHKINV in the database.
		/// </summary>
		public virtual System.Boolean ChkDupInvoice
		{
			get { return MyDHO.ChkDupInvoice; }
			set { if (this.ChkDupInvoice != value) { this.PrePropertySet("ChkDupInvoice", ChkDupInvoice, value); try { MyDHO.ChkDupInvoice = value; } finally { this.PostPropertySet("ChkDupInvoice", value); } } }
		}

		/// <summary>
		///    Accesses field CHKDUPR in the database.
		/// </summary>
		public virtual System.Boolean ChkDupReceipt
		{
			get { return MyDHO.ChkDupReceipt; }
			set { if (this.ChkDupReceipt != value) { this.PrePropertySet("ChkDupReceipt", ChkDupReceipt, value); try { MyDHO.ChkDupReceipt = value; } finally { this.PostPropertySet("ChkDupReceipt", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMINVPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmInvPrn
		{
			get { return MyDHO.CnfmInvPrn; }
			set { if (this.CnfmInvPrn != value) { this.PrePropertySet("CnfmInvPrn", CnfmInvPrn, value); try { MyDHO.CnfmInvPrn = value; } finally { this.PostPropertySet("CnfmInvPrn", value); } } }
		}

		/// <summary>
		///    Accesses field CHKPSLP in the database.
		/// </summary>
		public virtual System.Boolean ChkPSlp
		{
			get { return MyDHO.ChkPSlp; }
			set { if (this.ChkPSlp != value) { this.PrePropertySet("ChkPSlp", ChkPSlp, value); try { MyDHO.ChkPSlp = value; } finally { this.PostPropertySet("ChkPSlp", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMPOPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmPOPrn
		{
			get { return MyDHO.CnfmPOPrn; }
			set { if (this.CnfmPOPrn != value) { this.PrePropertySet("CnfmPOPrn", CnfmPOPrn, value); try { MyDHO.CnfmPOPrn = value; } finally { this.PostPropertySet("CnfmPOPrn", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMQTPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmQTPrn
		{
			get { return MyDHO.CnfmQTPrn; }
			set { if (this.CnfmQTPrn != value) { this.PrePropertySet("CnfmQTPrn", CnfmQTPrn, value); try { MyDHO.CnfmQTPrn = value; } finally { this.PostPropertySet("CnfmQTPrn", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMRCPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmRcPrn
		{
			get { return MyDHO.CnfmRcPrn; }
			set { if (this.CnfmRcPrn != value) { this.PrePropertySet("CnfmRcPrn", CnfmRcPrn, value); try { MyDHO.CnfmRcPrn = value; } finally { this.PostPropertySet("CnfmRcPrn", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMSOPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmSOPrn
		{
			get { return MyDHO.CnfmSOPrn; }
			set { if (this.CnfmSOPrn != value) { this.PrePropertySet("CnfmSOPrn", CnfmSOPrn, value); try { MyDHO.CnfmSOPrn = value; } finally { this.PostPropertySet("CnfmSOPrn", value); } } }
		}

		/// <summary>
		///    Accesses field CNFMTSPRN in the database.
		/// </summary>
		public virtual System.Boolean CnfmTSPrn
		{
			get { return MyDHO.CnfmTSPrn; }
			set { if (this.CnfmTSPrn != value) { this.PrePropertySet("CnfmTSPrn", CnfmTSPrn, value); try { MyDHO.CnfmTSPrn = value; } finally { this.PostPropertySet("CnfmTSPrn", value); } } }
		}

		/// <summary>
		///    Accesses field COMPID in the database.
		/// </summary>
		public virtual System.Int32 CompId
		{
			// CompId is the record key. Load() reads with it, Key wraps it, and the Instance path
			// seeds it with 1 through the int constructor.
			get { return MyDHO.CompId; }
			// Setting the key through this property is tracked like any other change. The int
			// constructor and ResetAsAddedInternal write MyDHO.CompId directly and raise no
			// notifications.
			set { if (this.CompId != value) { this.PrePropertySet("CompId", CompId, value); try { MyDHO.CompId = value; } finally { this.PostPropertySet("CompId", value); } } }
		}

		/// <summary>
		///    Accesses field CUSDSCDAY in the database.
		/// </summary>
		public virtual System.Int16 CusDscDay
		{
			get { return MyDHO.CusDscDay; }
			// Short, the type IsTermsValid takes for discDay. This setter does not apply those
			// terms rules, so a value such as 1000 is stored unless the caller checks it first.
			set { if (this.CusDscDay != value) { this.PrePropertySet("CusDscDay", CusDscDay, value); try { MyDHO.CusDscDay = value; } finally { this.PostPropertySet("CusDscDay", value); } } }
		}

		/// <summary>
		///    Accesses field CUSDSCPERC in the database.
		/// </summary>
		public virtual System.Double CusDscPer
		{
			get { return MyDHO.CusDscPer; }
			// Double, matching the discPer parameter of IsTermsValid. The equality test before the
			// set is exact, so 2.0 and 2.0000001 count as different values and the second
			// assignment raises notifications.
			set { if (this.CusDscPer != value) { this.PrePropertySet("CusDscPer", CusDscPer, value); try { MyDHO.CusDscPer = value; } finally { this.PostPropertySet("CusDscPer", value); } } }
		}

		/// <summary>
		///    Accesses field CUSNETDAY in the database.
		/// </summary>
		public virtual System.Int16 CusNetDay
		{
			get { return MyDHO.CusNetDay; }
			// Not checked against CusDscDay here. Setting CusNetDay below CusDscDay is accepted by
			// this setter and caught only if IsTermsValid is called.
			set { if (this.CusNetDay != value) { this.PrePropertySet("CusNetDay", CusNetDay, value); try { MyDHO.CusNetDay = value; } finally { this.PostPropertySet("CusNetDay", value); } } }
		}

		/// <summary>
		///    Accesses field CUSTSTAT in the database.
		/// </summary>
		public virtual System.Boolean CustStat
		{
			get { return MyDHO.CustStat; }
			set { if (this.CustStat != value) { this.PrePropertySet("CustStat", CustStat, value); try { MyDHO.CustStat = value; } finally { this.PostPropertySet("CustStat", value); } } }
		}

		/// <summary>
		///    Accesses field DEFETCUST in the database.
		/// </summary>
		public virtual System.Int32 DefETCust
		{
			get { return MyDHO.DefETCust; }
			// Int32 columns like this take any int; no validation is made on set.
			set { if (this.DefETCust != value) { this.PrePropertySet("DefETCust", DefETCust, value); try { MyDHO.DefETCust = value; } finally { this.PostPropertySet("DefETCust", value); } } }
		}

		/// <summary>
		///    Accesses field DEFTAXCODE in the database.
		/// </summary>
		public virtual System.Int32 DefTaxCode
		{
			get { return MyDHO.DefTaxCode; }
			set { if (this.DefTaxCode != value) { this.PrePropertySet("DefTaxCode", DefTaxCode, value); try { MyDHO.DefTaxCode = value; } finally { this.PostPropertySet("DefTaxCode", value); } } }
		}

		/// <summary>
		///    Accesses field HIDE_SO in the database.
		/// </summary>
		public virtual System.Boolean HideSalesOrder
		{
			get { return MyDHO.HideSalesOrder; }
			set { if (this.HideSalesOrder != value) { this.PrePropertySet("HideSalesOrder", HideSalesOrder, value); try { MyDHO.HideSalesOrder = value; } finally { this.PostPropertySet("HideSalesOrder", value); } } }
		}

		/// <summary>
		///    Accesses field HIDE_PO in the database.
		/// </summary>
		public virtual System.Boolean HidePurchaseOrder
		{
			get { return MyDHO.HidePurchaseOrder; }
			set { if (this.HidePurchaseOrder != value) { this.PrePropertySet("HidePurchaseOrder", HidePurchaseOrder, value); try { MyDHO.HidePurchaseOrder = value; } finally { this.PostPropertySet("HidePurchaseOrder", value); } } }
		}

		/// <summary>
		///    Accesses field HIDEPSLPC in the database.
		/// </summary>
		public virtual System.Boolean HidePSlpC
		{
			get { return MyDHO.HidePSlpC; }
			set { if (this.HidePSlpC != value) { this.PrePropertySet("HidePSlpC", HidePSlpC, value); try { MyDHO.HidePSlpC = value; } finally { this.PostPropertySet("HidePSlpC", value); } } }
		}

		/// <summary>
		///    Accesses field HIDE_SQT in the database.
		/// </summary>
		public virtual System.Boolean HideSalesQuote
		{
			get { return MyDHO.HideSalesQuote; }
			set { if (this.HideSalesQuote != value) { this.PrePropertySet("HideSalesQuote", HideSalesQuote, value); try { MyDHO.HideSalesQuote = value; } finally { this.PostPropertySet("HideSalesQuote", value); } } }
		}

		/// <summary>
		///    Accesses field HIDE_PQT in the database.
		/// </summary>
		public virtual System.Boolean HidePurchaseQuote
		{
			get { return MyDHO.HidePurchaseQuote; }
			set { if (this.HidePurchaseQuote != value) { this.PrePropertySet("HidePurchaseQuote", HidePurchaseQuote, value); try { MyDHO.HidePurchaseQuote = value; } finally { this.PostPropertySet("HidePurchaseQuote", value); } } }
		}

		/// <summary>
		///    Accesses field HOWLATE in the database.
		/// </summary>
		public virtual System.Int16 HowLate
		{
			get { return MyDHO.HowLate; }
			set { if (this.HowLate != value) { this.PrePropertySet("HowLate", HowLate, value); try { MyDHO.HowLate = value; } finally { this.PostPropertySet("HowLate", value); } } }
		}

		/// <summary>
		///    Accesses field INVCMT in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 100)]
		public virtual System.String InvCmt
		{
			get { return MyDHO.InvCmt; }
			// String != compares by value, so assigning an equal but distinct string object does
			// nothing, while a change from null to empty text counts as a change. The
			// 100-character limit is declared on the attribute and is not tested in this setter.
			set { if (this.InvCmt != value) { this.PrePropertySet("InvCmt", InvCmt, value); try { MyDHO.InvCmt = value; } finally { this.PostPropertySet("InvCmt", value); } } }
		}

		/// <summary>
		///    Accesses field INVCMTF in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 100)]
		public virtual System.String InvCmtF
		{
			get { return MyDHO.InvCmtF; }
			// Read and written by InvoiceCommentInCurrLanguage whenever the current language is
			// not English, and returned by GetInvoiceCommentByLanguage for any non-English value.
			set { if (this.InvCmtF != value) { this.PrePropertySet("InvCmtF", InvCmtF, value); try { MyDHO.InvCmtF = value; } finally { this.PostPropertySet("InvCmtF", value); } } }
		}

		/// <summary>
		///    Accesses field LATECHARGE in the database.
		/// </summary>
		public virtual System.Double LateChrge
		{
			get { return MyDHO.LateChrge; }
			// Stored as a double with no bounds applied in this class; IsTermsValid does not cover
			// it.
			set { if (this.LateChrge != value) { this.PrePropertySet("LateChrge", LateChrge, value); try { MyDHO.LateChrge = value; } finally { this.PostPropertySet("LateChrge", value); } } }
		}

		/// <summary>
		///    Accesses field ORDCMT in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 100)]
		public virtual System.String OrdCmt
		{
			// English-side column for OrderCommentInCurrLanguage and GetOrderCommentByLanguage;
			// OrdCmtF below is the other side.
			get { return MyDHO.OrdCmt; }
			set { if (this.OrdCmt != value) { this.PrePropertySet("OrdCmt", OrdCmt, value); try { MyDHO.OrdCmt = value; } finally { this.PostPropertySet("OrdCmt", value); } } }
		}

		/// <summary>
		///    Accesses field ORDCMTF in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 100)]
		public virtual System.String OrdCmtF
		{
			get { return MyDHO.OrdCmtF; }
			set { if (this.OrdCmtF != value) { this.PrePropertySet("OrdCmtF", OrdCmtF, value); try { MyDHO.OrdCmtF = value; } finally { this.PostPropertySet("OrdCmtF", value); } } }
		}

		/// <summary>
		///    Accesses field CO_QUOTE in the database.
		/// </summary>
		public virtual System.Boolean CompAddrOnSalesQuote
		{
			get { return MyDHO.CompAddrOnSalesQuote; }
			set { if (this.CompAddrOnSalesQuote != value) { this.PrePropertySet("CompAddrOnSalesQuote", CompAddrOnSalesQuote, value); try { MyDHO.CompAddrOnSalesQuote = value; } finally { this.PostPropertySet("CompAddrOnSalesQuote", value); } } }
		}

		/// <summary>
		///    Accesses field PRINTSALESPERSON in the database.
		/// </summary>
		public virtual System.Boolean PrintSalesPerson
		{
			get { return MyDHO.PrintSalesPerson; }
			set { if (this.PrintSalesPerson != value) { this.PrePropertySet("PrintSalesPerson", PrintSalesPerson, value); try { MyDHO.PrintSalesPerson = value; } finally { this.PostPropertySet("PrintSalesPerson", value); } } }
		}

		/// <summary>
		///    Accesses field CO_PO in the database.
		/// </summary>
		public virtual System.Boolean CompAddrOnPO
		{
			get { return MyDHO.CompAddrOnPO; }
			set { if (this.CompAddrOnPO != value) { this.PrePropertySet("CompAddrOnPO", CompAddrOnPO, value); try { MyDHO.CompAddrOnPO = value; } finally { this.PostPropertySet("CompAddrOnPO", value); } } }
		}

		/// <summary>
		///    Accesses field CO_RCPT in the database.
		/// </summary>
		public virtual System.Boolean CompAddrOnReceipt
		{
			get { return MyDHO.CompAddrOnReceipt; }
			set { if (this.CompAddrOnReceipt != value) { this.PrePropertySet("CompAddrOnReceipt", CompAddrOnReceipt, value); try { MyDHO.CompAddrOnReceipt = value; } finally { this.PostPropertySet("CompAddrOnReceipt", value); } } }
		}

		/// <summary>
		///    Accesses field CO_SORD in the database.
		/// </summary>
		public virtual System.Boolean CompAddrOnSalesOrder
		{
			get { return MyDHO.CompAddrOnSalesOrder; }
			set { if (this.CompAddrOnSalesOrder != value) { this.PrePropertySet("CompAddrOnSalesOrder", CompAddrOnSalesOrder, value); try { MyDHO.CompAddrOnSalesOrder = value; } finally { this.PostPropertySet("CompAddrOnSalesOrder", value); } } }
		}

		/// <summary>
		///    Accesses field PRNTAX in the database.
		/// </summary>
		public virtual System.Boolean PrntTaxId
		{
			get { return MyDHO.PrntTaxId; }
			set { if (this.PrntTaxId != value) { this.PrePropertySet("PrntTaxId", PrntTaxId, value); try { MyDHO.PrntTaxId = value; } finally { this.PostPropertySet("PrntTaxId", value); } } }
		}

		/// <summary>
		///    Accesses field PROVSTATE in the database.
		/// </summary>
		public virtual System.Int16 ProvState
		{
			get { return MyDHO.ProvState; }
			set { if (this.ProvState != value) { this.PrePropertySet("ProvState", ProvState, value); try { MyDHO.ProvState = value; } finally { this.PostPropertySet("ProvState", value); } } }
		}

		/// <summary>
		///    Accesses field PSLPADDR in the database.
		/// </summary>
		public virtual System.Boolean PSlpAddr
		{
			get { return MyDHO.PSlpAddr; }
			set { if (this.PSlpAddr != value) { this.PrePropertySet("PSlpAddr", PSlpAddr, value); try { MyDHO.PSlpAddr = value; } finally { this.PostPropertySet("PSlpAddr", value); } } }
		}

		/// <summary>
		///    Accesses field QTCMT in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 100)]
		public virtual System.String QtCmt
		{
			get { return MyDHO.QtCmt; }
			// English-side column behind QuoteCommentInCurrLanguage and GetQuoteCommentByLanguage.
			set { if (this.QtCmt != value) { this.PrePropertySet("QtCmt", QtCmt, value); try { MyDHO.QtCmt = value; } finally { this.PostPropertySet("QtCmt", value); } } }
		}

		/// <summary>
		///    Accesses field QTCMTF in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 100)]
		public virtual System.String QtCmtF
		{
			get { return MyDHO.QtCmtF; }
			// Column used for the quote comment whenever the language test does not choose
			// English.
			set { if (this.QtCmtF != value) { this.PrePropertySet("QtCmtF", QtCmtF, value); try { MyDHO.QtCmtF = value; } finally { this.PostPropertySet("QtCmtF", value); } } }
		}

		/// <summary>
		///    Accesses field RQSUPID in the database.
		/// </summary>
		public virtual System.Int32 RQSupID
		{
			get { return MyDHO.RQSupID; }
			set { if (this.RQSupID != value) { this.PrePropertySet("RQSupID", RQSupID, value); try { MyDHO.RQSupID = value; } finally { this.PostPropertySet("RQSupID", value); } } }
		}

		/// <summary>
		///    Accesses field STMTDAYS in the database.
		/// </summary>
		public virtual System.Int16 StmtDays
		{
			get { return MyDHO.StmtDays; }
			set { if (this.StmtDays != value) { this.PrePropertySet("StmtDays", StmtDays, value); try { MyDHO.StmtDays = value; } finally { this.PostPropertySet("StmtDays", value); } } }
		}

		/// <summary>
		///    Accesses field TAXAUTHID in the database.
		/// </summary>
		public virtual System.Int32 TaxAuthId
		{
			get { return MyDHO.TaxAuthId; }
			set { if (this.TaxAuthId != value) { this.PrePropertySet("TaxAuthId", TaxAuthId, value); try { MyDHO.TaxAuthId = value; } finally { this.PostPropertySet("TaxAuthId", value); } } }
		}

		/// <summary>
		///    Accesses field VDISCBTAX in the database.
		/// </summary>
		public virtual System.Boolean VDiscBfTx
		{
			get { return MyDHO.VDiscBfTx; }
			set { if (this.VDiscBfTx != value) { this.PrePropertySet("VDiscBfTx", VDiscBfTx, value); try { MyDHO.VDiscBfTx = value; } finally { this.PostPropertySet("VDiscBfTx", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQCHQ in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqCheque
		{
			get { return MyDHO.VerifySeqCheque; }
			// Also the value VerifySeqDDStub returns; that alias has no setter, so this is the
			// only way to change it.
			set { if (this.VerifySeqCheque != value) { this.PrePropertySet("VerifySeqCheque", VerifySeqCheque, value); try { MyDHO.VerifySeqCheque = value; } finally { this.PostPropertySet("VerifySeqCheque", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQDEP in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqDeposit
		{
			get { return MyDHO.VerifySeqDeposit; }
			set { if (this.VerifySeqDeposit != value) { this.PrePropertySet("VerifySeqDeposit", VerifySeqDeposit, value); try { MyDHO.VerifySeqDeposit = value; } finally { this.PostPropertySet("VerifySeqDeposit", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQDS in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqDepositSlip
		{
			get { return MyDHO.VerifySeqDepositSlip; }
			set { if (this.VerifySeqDepositSlip != value) { this.PrePropertySet("VerifySeqDepositSlip", VerifySeqDepositSlip, value); try { MyDHO.VerifySeqDepositSlip = value; } finally { this.PostPropertySet("VerifySeqDepositSlip", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQINV in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqInvc
		{
			get { return MyDHO.VerifySeqInvc; }
			set { if (this.VerifySeqInvc != value) { this.PrePropertySet("VerifySeqInvc", VerifySeqInvc, value); try { MyDHO.VerifySeqInvc = value; } finally { this.PostPropertySet("VerifySeqInvc", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQPO in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqPurOrder
		{
			get { return MyDHO.VerifySeqPurOrder; }
			set { if (this.VerifySeqPurOrder != value) { this.PrePropertySet("VerifySeqPurOrder", VerifySeqPurOrder, value); try { MyDHO.VerifySeqPurOrder = value; } finally { this.PostPropertySet("VerifySeqPurOrder", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQSQT in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqSalesQuote
		{
			get { return MyDHO.VerifySeqSalesQuote; }
			set { if (this.VerifySeqSalesQuote != value) { this.PrePropertySet("VerifySeqSalesQuote", VerifySeqSalesQuote, value); try { MyDHO.VerifySeqSalesQuote = value; } finally { this.PostPropertySet("VerifySeqSalesQuote", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQREC in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqReceipt
		{
			get { return MyDHO.VerifySeqReceipt; }
			set { if (this.VerifySeqReceipt != value) { this.PrePropertySet("VerifySeqReceipt", VerifySeqReceipt, value); try { MyDHO.VerifySeqReceipt = value; } finally { this.PostPropertySet("VerifySeqReceipt", value); } } }
		}

		/// <summary>
		///    Accesses field VERSEQTS in the database.
		/// </summary>
		public virtual System.Boolean VerifySeqTimeSlip
		{
			get { return MyDHO.VerifySeqTimeSlip; }
			set { if (this.VerifySeqTimeSlip != value) { this.PrePropertySet("VerifySeqTimeSlip", VerifySeqTimeSlip, value); try { MyDHO.VerifySeqTimeSlip = value; } finally { this.PostPropertySet("VerifySeqTimeSlip", value); } } }
		}

		/// <summary>
		///    Accesses field VPOSTINT in the database.
		/// </summary>
		public virtual System.Boolean WantInt
		{
			get { return MyDHO.WantInt; }
			set { if (this.WantInt != value) { this.PrePropertySet("WantInt", WantInt, value); try { MyDHO.WantInt = value; } finally { this.PostPropertySet("WantInt", value); } } }
		}

		/// <summary>
		///    Accesses field DFVENCITY in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 35)]
		public virtual System.String DfVenCity
		{
			get { return MyDHO.DfVenCity; }
			// The 35 on the attribute matches LENGTH_DF_VEN_CITY. DfVenProv and DfVenCoun follow
			// with 20 and 30, matching their constants.
			set { if (this.DfVenCity != value) { this.PrePropertySet("DfVenCity", DfVenCity, value); try { MyDHO.DfVenCity = value; } finally { this.PostPropertySet("DfVenCity", value); } } }
		}

		/// <summary>
		///    Accesses field DFVENPROV in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 20)]
		public virtual System.String DfVenProv
		{
			get { return MyDHO.DfVenProv; }
			set { if (this.DfVenProv != value) { this.PrePropertySet("DfVenProv", DfVenProv, value); try { MyDHO.DfVenProv = value; } finally { this.PostPropertySet("DfVenProv", value); } } }
		}

		/// <summary>
		///    Accesses field DFVENCOUN in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 30)]
		public virtual System.String DfVenCoun
		{
			get { return MyDHO.DfVenCoun; }
			set { if (this.DfVenCoun != value) { this.PrePropertySet("DfVenCoun", DfVenCoun, value); try { MyDHO.DfVenCoun = value; } finally { this.PostPropertySet("DfVenCoun", value); } } }
		}

		/// <summary>
		///    Accesses field DFCENCITY in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 35)]
		public virtual System.String DfCenCity
		{
			get { return MyDHO.DfCenCity; }
			// Same limits as the DfVen columns, through the separate LENGTH_DF_CEN constants; the
			// two groups can be changed independently.
			set { if (this.DfCenCity != value) { this.PrePropertySet("DfCenCity", DfCenCity, value); try { MyDHO.DfCenCity = value; } finally { this.PostPropertySet("DfCenCity", value); } } }
		}

		/// <summary>
		///    Accesses field DFCENPROV in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 20)]
		public virtual System.String DfCenProv
		{
			get { return MyDHO.DfCenProv; }
			set { if (this.DfCenProv != value) { this.PrePropertySet("DfCenProv", DfCenProv, value); try { MyDHO.DfCenProv = value; } finally { this.PostPropertySet("DfCenProv", value); } } }
		}

		/// <summary>
		///    Accesses field DFCENCOUN in the database.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength = 30)]
		public virtual System.String DfCenCoun
		{
			get { return MyDHO.DfCenCoun; }
			set { if (this.DfCenCoun != value) { this.PrePropertySet("DfCenCoun", DfCenCoun, value); try { MyDHO.DfCenCoun = value; } finally { this.PostPropertySet("DfCenCoun", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumInv in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumInv
		{
			get { return MyDHO.UseNextAvailNumInv; }
			// The UseNextAvailNum flags are stored booleans with the same setter pattern as the
			// other properties.
			set { if (this.UseNextAvailNumInv != value) { this.PrePropertySet("UseNextAvailNumInv", UseNextAvailNumInv, value); try { MyDHO.UseNextAvailNumInv = value; } finally { this.PostPropertySet("UseNextAvailNumInv", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumSalesQuote in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumSalesQuote
		{
			get { return MyDHO.UseNextAvailNumSalesQuote; }
			set { if (this.UseNextAvailNumSalesQuote != value) { this.PrePropertySet("UseNextAvailNumSalesQuote", UseNextAvailNumSalesQuote, value); try { MyDHO.UseNextAvailNumSalesQuote = value; } finally { this.PostPropertySet("UseNextAvailNumSalesQuote", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumReceipt in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumReceipt
		{
			get { return MyDHO.UseNextAvailNumReceipt; }
			set { if (this.UseNextAvailNumReceipt != value) { this.PrePropertySet("UseNextAvailNumReceipt", UseNextAvailNumReceipt, value); try { MyDHO.UseNextAvailNumReceipt = value; } finally { this.PostPropertySet("UseNextAvailNumReceipt", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumDeposit in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumDeposit
		{
			get { return MyDHO.UseNextAvailNumDeposit; }
			set { if (this.UseNextAvailNumDeposit != value) { this.PrePropertySet("UseNextAvailNumDeposit", UseNextAvailNumDeposit, value); try { MyDHO.UseNextAvailNumDeposit = value; } finally { this.PostPropertySet("UseNextAvailNumDeposit", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumPurOrder in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumPurOrder
		{
			get { return MyDHO.UseNextAvailNumPurOrder; }
			set { if (this.UseNextAvailNumPurOrder != value) { this.PrePropertySet("UseNextAvailNumPurOrder", UseNextAvailNumPurOrder, value); try { MyDHO.UseNextAvailNumPurOrder = value; } finally { this.PostPropertySet("UseNextAvailNumPurOrder", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumCheque in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumCheque
		{
			get { return MyDHO.UseNextAvailNumCheque; }
			set { if (this.UseNextAvailNumCheque != value) { this.PrePropertySet("UseNextAvailNumCheque", UseNextAvailNumCheque, value); try { MyDHO.UseNextAvailNumCheque = value; } finally { this.PostPropertySet("UseNextAvailNumCheque", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumTimeSlip in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumTimeSlip
		{
			get { return MyDHO.UseNextAvailNumTimeSlip; }
			set { if (this.UseNextAvailNumTimeSlip != value) { this.PrePropertySet("UseNextAvailNumTimeSlip", UseNextAvailNumTimeSlip, value); try { MyDHO.UseNextAvailNumTimeSlip = value; } finally { this.PostPropertySet("UseNextAvailNumTimeSlip", value); } } }
		}

		/// <summary>
		///    Accesses field UseNextAvailNumDepositSlip in the database.
		/// </summary>
		public virtual System.Boolean UseNextAvailNumDepositSlip
		{
			get { return MyDHO.UseNextAvailNumDepositSlip; }
			set { if (this.UseNextAvailNumDepositSlip != value) { this.PrePropertySet("UseNextAvailNumDepositSlip", UseNextAvailNumDepositSlip, value); try { MyDHO.UseNextAvailNumDepositSlip = value; } finally { this.PostPropertySet("UseNextAvailNumDepositSlip", value); } } }
		}

		public override int LockNextPID()
		{
			// Delegates to the CompVCDLO singleton under the connection manager's global
			// operation. This instance's own field values are not passed.
			return Sage.Simply.DataAccess.CompVCDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			// Same delegation as LockNextPID, calling the DLO's GetNextPID instead.
			return Sage.Simply.DataAccess.CompVCDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			// The DLO call receives only the global operation, not this entity, so the answer is
			// not based on this object's fields.
			return Sage.Simply.DataAccess.CompVCDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			// Returns a fresh, unloaded CompVC from the default constructor. No key is set and
			// nothing is registered with the settings manager.
			return new CompVC();
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			// Supplies the concrete holder that MyDHO casts DHO to. If this returned another type,
			// every property access would fail that cast.
			return new Sage.Simply.DataAccess.CompVCDHO();
		}

		/// <summary>
		/// Reloads by the CompId already in the holder, so the key must be set first, as the int
		/// constructor does on the Instance path. The PostPropertySet step runs only when loading
		/// succeeds.
		/// </summary>
		public override bool Load()
		{
			bool ret = Load(MyDHO.CompId);
			// If we load, we must have just "postSet'ed"
			if (ret) PostPropertySet(string.Empty, null);
			return ret;
		}

		/// <summary>
		/// Load the entity from the database using the CompId
		/// and eagerly load all child objects.
		/// </summary>
		/// <param name="compId">
		///     The value for the CompId column.
		/// </param>
		/// <returns>
		/// True if the entity was loaded, otherwise False
		/// </returns>
		public bool LoadWithChildren(System.Int32 compId)
		{
			// Wraps the id in a KeyInfo<int> and passes it to the base LoadWithChildren. Unlike
			// Load(int), no PostPropertySet call follows.
			return LoadWithChildren( new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>(compId) );
		}

		/// <summary>
		///     Reads the previous committed properties from the database.
		/// </summary>
		/// <remarks>
		///  Use the following code to find out if an entity is out-of-date with the
		///  database:
		///  <code>
		///  if (entity.IsDirty)
		///  {
		///		entity.RejectChanges();
		///  }
		///  if (entity.CanPersist)
		///  {
		///		// We are able to Save the entity, since RejectChanges was called
		///		// to restore the entity to the state of the database.
		///		entity.Save();
		///  }
		///  </code>
		/// </remarks>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.RejectChangesException">
		/// In the event that the record for this instance is missing in the database.  
		/// </exception>
		public override void RejectChanges()
		{
			// Adds nothing to the base behaviour; the override exists only to carry the
			// documentation above.
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// CompId is cleared after the base reset and written to the holder directly. No
			// notifications are raised for it, and the entity no longer carries the key it had
			// before the reset.
			MyDHO.CompId = 0;
		}

		/// <summary>
		///     Copies the values from the fromDisk entity into this entity.
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <param name="fromDisk">A reference to the persisted version of this object. This must of the same type as this instance.</param>
		/// <param name="throwIfMergeRequired">If a conflict exists, a MergePropertyException is thrown.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Get the typed instance that was loaded from the database.
			CompVC disk = fromDisk as CompVC;
			// A null or wrongly typed argument cannot be merged at all. The exception uses the
			// property name "none" and passes this entity as the local value.
			if (disk == null)
			{
				throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "none", this, null);
			}
			
			// orig holds the baseline for the field being checked, and hasOriginal records whether
			// that baseline came from GetOriginalFieldValue. Both are overwritten for each field
			// below.
			object orig;
			bool hasOriginal;
			
			// Three-way rule, repeated for each field. The baseline is the recorded original if
			// one exists, else the current value. If disk equals the baseline, nothing happens and
			// any local edit stands. If disk differs, a recorded original exists, and the local
			// value also differs from disk, both sides changed and MergePropertyException is
			// thrown. Otherwise the disk value is adopted through the setter.
			hasOriginal = GetOriginalFieldValue("APAgePrd1", out orig);
			if( ! hasOriginal )
			{
				// With no recorded original, the baseline is the current value. Any difference
				// from disk is then treated as a disk-only change and adopted without conflict.
				orig = this.APAgePrd1;
			}
			// Example with a recorded original of 30: local 30 and disk 45 adopts 45; local 60 and
			// disk 30 keeps 60; local 60 and disk 45 throws; local 45 and disk 45 assigns 45,
			// which the setter skips as unchanged.
			if (  ! object.Equals(orig, disk.APAgePrd1) )
			{
				// object.Equals compares the boxed values, so an Int16 30 equals another Int16 30
				// even though each box is a separate object.
				if (hasOriginal && ! object.Equals(this.APAgePrd1, disk.APAgePrd1) )
				{
					// A throw here leaves each earlier field already merged, because Merge does
					// not undo assignments made before it; later fields are not examined. This
					// check does not read throwIfMergeRequired, so a conflict throws whatever
					// value that flag has.
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "APAgePrd1", this.APAgePrd1, disk.APAgePrd1);
				}

				// No property mismatch.
				this.APAgePrd1 = disk.APAgePrd1;
			}
			// Fields are merged independently: APAgePrd1 having just been adopted from disk has no
			// bearing on whether APAgePrd2 conflicts.
			hasOriginal = GetOriginalFieldValue("APAgePrd2", out orig);
			if( ! hasOriginal )
			{
				orig = this.APAgePrd2;
			}
			if (  ! object.Equals(orig, disk.APAgePrd2) )
			{
				if (hasOriginal && ! object.Equals(this.APAgePrd2, disk.APAgePrd2) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "APAgePrd2", this.APAgePrd2, disk.APAgePrd2);
				}

				// No property mismatch.
				this.APAgePrd2 = disk.APAgePrd2;
			}
			hasOriginal = GetOriginalFieldValue("APAgePrd3", out orig);
			if( ! hasOriginal )
			{
				orig = this.APAgePrd3;
			}
			if (  ! object.Equals(orig, disk.APAgePrd3) )
			{
				if (hasOriginal && ! object.Equals(this.APAgePrd3, disk.APAgePrd3) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "APAgePrd3", this.APAgePrd3, disk.APAgePrd3);
				}

				// No property mismatch.
				this.APAgePrd3 = disk.APAgePrd3;
			}
			hasOriginal = GetOriginalFieldValue("ARAgePrd1", out orig);
			if( ! hasOriginal )
			{
				orig = this.ARAgePrd1;
			}
			if (  ! object.Equals(orig, disk.ARAgePrd1) )
			{
				if (hasOriginal && ! object.Equals(this.ARAgePrd1, disk.ARAgePrd1) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ARAgePrd1", this.ARAgePrd1, disk.ARAgePrd1);
				}

				// No property mismatch.
				this.ARAgePrd1 = disk.ARAgePrd1;
			}
			hasOriginal = GetOriginalFieldValue("ARAgePrd2", out orig);
			if( ! hasOriginal )
			{
				orig = this.ARAgePrd2;
			}
			if (  ! object.Equals(orig, disk.ARAgePrd2) )
			{
				if (hasOriginal && ! object.Equals(this.ARAgePrd2, disk.ARAgePrd2) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ARAgePrd2", this.ARAgePrd2, disk.ARAgePrd2);
				}

				// No property mismatch.
				this.ARAgePrd2 = disk.ARAgePrd2;
			}
			hasOriginal = GetOriginalFieldValue("ARAgePrd3", out orig);
			if( ! hasOriginal )
			{
				orig = this.ARAgePrd3;
			}
			if (  ! object.Equals(orig, disk.ARAgePrd3) )
			{
				if (hasOriginal && ! object.Equals(this.ARAgePrd3, disk.ARAgePrd3) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ARAgePrd3", this.ARAgePrd3, disk.ARAgePrd3);
				}

				// No property mismatch.
				this.ARAgePrd3 = disk.ARAgePrd3;
			}
			// Adopting a disk value here also changes BatchDDStubs, which has no merge step of its
			// own.
			hasOriginal = GetOriginalFieldValue("BatchCheques", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchCheques;
			}
			if (  ! object.Equals(orig, disk.BatchCheques) )
			{
				if (hasOriginal && ! object.Equals(this.BatchCheques, disk.BatchCheques) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchCheques", this.BatchCheques, disk.BatchCheques);
				}

				// No property mismatch.
				this.BatchCheques = disk.BatchCheques;
			}
			hasOriginal = GetOriginalFieldValue("BatchDeposits", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchDeposits;
			}
			if (  ! object.Equals(orig, disk.BatchDeposits) )
			{
				if (hasOriginal && ! object.Equals(this.BatchDeposits, disk.BatchDeposits) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchDeposits", this.BatchDeposits, disk.BatchDeposits);
				}

				// No property mismatch.
				this.BatchDeposits = disk.BatchDeposits;
			}
			hasOriginal = GetOriginalFieldValue("BatchDepositSlip", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchDepositSlip;
			}
			if (  ! object.Equals(orig, disk.BatchDepositSlip) )
			{
				if (hasOriginal && ! object.Equals(this.BatchDepositSlip, disk.BatchDepositSlip) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchDepositSlip", this.BatchDepositSlip, disk.BatchDepositSlip);
				}

				// No property mismatch.
				this.BatchDepositSlip = disk.BatchDepositSlip;
			}
			hasOriginal = GetOriginalFieldValue("BatchSalesInvcs", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchSalesInvcs;
			}
			if (  ! object.Equals(orig, disk.BatchSalesInvcs) )
			{
				if (hasOriginal && ! object.Equals(this.BatchSalesInvcs, disk.BatchSalesInvcs) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchSalesInvcs", this.BatchSalesInvcs, disk.BatchSalesInvcs);
				}

				// No property mismatch.
				this.BatchSalesInvcs = disk.BatchSalesInvcs;
			}
			hasOriginal = GetOriginalFieldValue("BatchPurOrders", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchPurOrders;
			}
			if (  ! object.Equals(orig, disk.BatchPurOrders) )
			{
				if (hasOriginal && ! object.Equals(this.BatchPurOrders, disk.BatchPurOrders) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchPurOrders", this.BatchPurOrders, disk.BatchPurOrders);
				}

				// No property mismatch.
				this.BatchPurOrders = disk.BatchPurOrders;
			}
			hasOriginal = GetOriginalFieldValue("BatchPSlp", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchPSlp;
			}
			if (  ! object.Equals(orig, disk.BatchPSlp) )
			{
				if (hasOriginal && ! object.Equals(this.BatchPSlp, disk.BatchPSlp) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchPSlp", this.BatchPSlp, disk.BatchPSlp);
				}

				// No property mismatch.
				this.BatchPSlp = disk.BatchPSlp;
			}
			hasOriginal = GetOriginalFieldValue("BatchReceipts", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchReceipts;
			}
			if (  ! object.Equals(orig, disk.BatchReceipts) )
			{
				if (hasOriginal && ! object.Equals(this.BatchReceipts, disk.BatchReceipts) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchReceipts", this.BatchReceipts, disk.BatchReceipts);
				}

				// No property mismatch.
				this.BatchReceipts = disk.BatchReceipts;
			}
			hasOriginal = GetOriginalFieldValue("BatchSalesOrders", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchSalesOrders;
			}
			if (  ! object.Equals(orig, disk.BatchSalesOrders) )
			{
				if (hasOriginal && ! object.Equals(this.BatchSalesOrders, disk.BatchSalesOrders) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchSalesOrders", this.BatchSalesOrders, disk.BatchSalesOrders);
				}

				// No property mismatch.
				this.BatchSalesOrders = disk.BatchSalesOrders;
			}
			hasOriginal = GetOriginalFieldValue("BatchSalesQuotes", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchSalesQuotes;
			}
			if (  ! object.Equals(orig, disk.BatchSalesQuotes) )
			{
				if (hasOriginal && ! object.Equals(this.BatchSalesQuotes, disk.BatchSalesQuotes) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchSalesQuotes", this.BatchSalesQuotes, disk.BatchSalesQuotes);
				}

				// No property mismatch.
				this.BatchSalesQuotes = disk.BatchSalesQuotes;
			}
			hasOriginal = GetOriginalFieldValue("BatchStatements", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchStatements;
			}
			if (  ! object.Equals(orig, disk.BatchStatements) )
			{
				if (hasOriginal && ! object.Equals(this.BatchStatements, disk.BatchStatements) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchStatements", this.BatchStatements, disk.BatchStatements);
				}

				// No property mismatch.
				this.BatchStatements = disk.BatchStatements;
			}
			hasOriginal = GetOriginalFieldValue("BatchTimeSlips", out orig);
			if( ! hasOriginal )
			{
				orig = this.BatchTimeSlips;
			}
			if (  ! object.Equals(orig, disk.BatchTimeSlips) )
			{
				if (hasOriginal && ! object.Equals(this.BatchTimeSlips, disk.BatchTimeSlips) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "BatchTimeSlips", this.BatchTimeSlips, disk.BatchTimeSlips);
				}

				// No property mismatch.
				this.BatchTimeSlips = disk.BatchTimeSlips;
			}
			hasOriginal = GetOriginalFieldValue("CustomerDiscountBeforeTax", out orig);
			if( ! hasOriginal )
			{
				orig = this.CustomerDiscountBeforeTax;
			}
			if (  ! object.Equals(orig, disk.CustomerDiscountBeforeTax) )
			{
				if (hasOriginal && ! object.Equals(this.CustomerDiscountBeforeTax, disk.CustomerDiscountBeforeTax) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CustomerDiscountBeforeTax", this.CustomerDiscountBeforeTax, disk.CustomerDiscountBeforeTax);
				}

				// No property mismatch.
				this.CustomerDiscountBeforeTax = disk.CustomerDiscountBeforeTax;
			}
			hasOriginal = GetOriginalFieldValue("CDiscLine", out orig);
			if( ! hasOriginal )
			{
				orig = this.CDiscLine;
			}
			if (  ! object.Equals(orig, disk.CDiscLine) )
			{
				if (hasOriginal && ! object.Equals(this.CDiscLine, disk.CDiscLine) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CDiscLine", this.CDiscLine, disk.CDiscLine);
				}

				// No property mismatch.
				this.CDiscLine = disk.CDiscLine;
			}
			hasOriginal = GetOriginalFieldValue("CenDSAdd", out orig);
			if( ! hasOriginal )
			{
				orig = this.CenDSAdd;
			}
			if (  ! object.Equals(orig, disk.CenDSAdd) )
			{
				if (hasOriginal && ! object.Equals(this.CenDSAdd, disk.CenDSAdd) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CenDSAdd", this.CenDSAdd, disk.CenDSAdd);
				}

				// No property mismatch.
				this.CenDSAdd = disk.CenDSAdd;
			}
			hasOriginal = GetOriginalFieldValue("CompAddrOnSalesInvc", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompAddrOnSalesInvc;
			}
			if (  ! object.Equals(orig, disk.CompAddrOnSalesInvc) )
			{
				if (hasOriginal && ! object.Equals(this.CompAddrOnSalesInvc, disk.CompAddrOnSalesInvc) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompAddrOnSalesInvc", this.CompAddrOnSalesInvc, disk.CompAddrOnSalesInvc);
				}

				// No property mismatch.
				this.CompAddrOnSalesInvc = disk.CompAddrOnSalesInvc;
			}
			hasOriginal = GetOriginalFieldValue("CompAddrOnStatement", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompAddrOnStatement;
			}
			if (  ! object.Equals(orig, disk.CompAddrOnStatement) )
			{
				if (hasOriginal && ! object.Equals(this.CompAddrOnStatement, disk.CompAddrOnStatement) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompAddrOnStatement", this.CompAddrOnStatement, disk.CompAddrOnStatement);
				}

				// No property mismatch.
				this.CompAddrOnStatement = disk.CompAddrOnStatement;
			}
			// Merging CnfmChqPrn also settles CnfmDDStubPrn, since that alias reads this field.
			hasOriginal = GetOriginalFieldValue("CnfmChqPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmChqPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmChqPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmChqPrn, disk.CnfmChqPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmChqPrn", this.CnfmChqPrn, disk.CnfmChqPrn);
				}

				// No property mismatch.
				this.CnfmChqPrn = disk.CnfmChqPrn;
			}
			hasOriginal = GetOriginalFieldValue("CnfmDSlpPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmDSlpPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmDSlpPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmDSlpPrn, disk.CnfmDSlpPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmDSlpPrn", this.CnfmDSlpPrn, disk.CnfmDSlpPrn);
				}

				// No property mismatch.
				this.CnfmDSlpPrn = disk.CnfmDSlpPrn;
			}
			hasOriginal = GetOriginalFieldValue("ChkDupInvoice", out orig);
			if( ! hasOriginal )
			{
				orig = this.ChkDupInvoice;
			}
			if (  ! object.Equals(orig, disk.ChkDupInvoice) )
			{
				if (hasOriginal && ! object.Equals(this.ChkDupInvoice, disk.ChkDupInvoice) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ChkDupInvoice", this.ChkDupInvoice, disk.ChkDupInvoice);
				}

				// No property mismatch.
				this.ChkDupInvoice = disk.ChkDupInvoice;
			}
			hasOriginal = GetOriginalFieldValue("ChkDupReceipt", out orig);
			if( ! hasOriginal )
			{
				orig = this.ChkDupReceipt;
			}
			if (  ! object.Equals(orig, disk.ChkDupReceipt) )
			{
				if (hasOriginal && ! object.Equals(this.ChkDupReceipt, disk.ChkDupReceipt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ChkDupReceipt", this.ChkDupReceipt, disk.ChkDupReceipt);
				}

				// No property mismatch.
				this.ChkDupReceipt = disk.ChkDupReceipt;
			}
			hasOriginal = GetOriginalFieldValue("CnfmInvPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmInvPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmInvPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmInvPrn, disk.CnfmInvPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmInvPrn", this.CnfmInvPrn, disk.CnfmInvPrn);
				}

				// No property mismatch.
				this.CnfmInvPrn = disk.CnfmInvPrn;
			}
			hasOriginal = GetOriginalFieldValue("ChkPSlp", out orig);
			if( ! hasOriginal )
			{
				orig = this.ChkPSlp;
			}
			if (  ! object.Equals(orig, disk.ChkPSlp) )
			{
				if (hasOriginal && ! object.Equals(this.ChkPSlp, disk.ChkPSlp) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ChkPSlp", this.ChkPSlp, disk.ChkPSlp);
				}

				// No property mismatch.
				this.ChkPSlp = disk.ChkPSlp;
			}
			hasOriginal = GetOriginalFieldValue("CnfmPOPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmPOPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmPOPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmPOPrn, disk.CnfmPOPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmPOPrn", this.CnfmPOPrn, disk.CnfmPOPrn);
				}

				// No property mismatch.
				this.CnfmPOPrn = disk.CnfmPOPrn;
			}
			hasOriginal = GetOriginalFieldValue("CnfmQTPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmQTPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmQTPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmQTPrn, disk.CnfmQTPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmQTPrn", this.CnfmQTPrn, disk.CnfmQTPrn);
				}

				// No property mismatch.
				this.CnfmQTPrn = disk.CnfmQTPrn;
			}
			hasOriginal = GetOriginalFieldValue("CnfmRcPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmRcPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmRcPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmRcPrn, disk.CnfmRcPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmRcPrn", this.CnfmRcPrn, disk.CnfmRcPrn);
				}

				// No property mismatch.
				this.CnfmRcPrn = disk.CnfmRcPrn;
			}
			hasOriginal = GetOriginalFieldValue("CnfmSOPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmSOPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmSOPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmSOPrn, disk.CnfmSOPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmSOPrn", this.CnfmSOPrn, disk.CnfmSOPrn);
				}

				// No property mismatch.
				this.CnfmSOPrn = disk.CnfmSOPrn;
			}
			hasOriginal = GetOriginalFieldValue("CnfmTSPrn", out orig);
			if( ! hasOriginal )
			{
				orig = this.CnfmTSPrn;
			}
			if (  ! object.Equals(orig, disk.CnfmTSPrn) )
			{
				if (hasOriginal && ! object.Equals(this.CnfmTSPrn, disk.CnfmTSPrn) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CnfmTSPrn", this.CnfmTSPrn, disk.CnfmTSPrn);
				}

				// No property mismatch.
				this.CnfmTSPrn = disk.CnfmTSPrn;
			}
			// The key goes through the same rule. With no recorded original, a disk copy carrying
			// a different CompId would overwrite the local key through the tracked setter.
			hasOriginal = GetOriginalFieldValue("CompId", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompId;
			}
			if (  ! object.Equals(orig, disk.CompId) )
			{
				if (hasOriginal && ! object.Equals(this.CompId, disk.CompId) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompId", this.CompId, disk.CompId);
				}

				// No property mismatch.
				this.CompId = disk.CompId;
			}
			hasOriginal = GetOriginalFieldValue("CusDscDay", out orig);
			if( ! hasOriginal )
			{
				orig = this.CusDscDay;
			}
			if (  ! object.Equals(orig, disk.CusDscDay) )
			{
				if (hasOriginal && ! object.Equals(this.CusDscDay, disk.CusDscDay) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CusDscDay", this.CusDscDay, disk.CusDscDay);
				}

				// No property mismatch.
				this.CusDscDay = disk.CusDscDay;
			}
			// For the double, equality is exact on the boxed values. A disk value of 2.5 against a
			// baseline of 2.5 is no change, but 2.4999999 is a change and is either adopted or
			// reported as a conflict.
			hasOriginal = GetOriginalFieldValue("CusDscPer", out orig);
			if( ! hasOriginal )
			{
				orig = this.CusDscPer;
			}
			if (  ! object.Equals(orig, disk.CusDscPer) )
			{
				if (hasOriginal && ! object.Equals(this.CusDscPer, disk.CusDscPer) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CusDscPer", this.CusDscPer, disk.CusDscPer);
				}

				// No property mismatch.
				this.CusDscPer = disk.CusDscPer;
			}
			hasOriginal = GetOriginalFieldValue("CusNetDay", out orig);
			if( ! hasOriginal )
			{
				orig = this.CusNetDay;
			}
			if (  ! object.Equals(orig, disk.CusNetDay) )
			{
				if (hasOriginal && ! object.Equals(this.CusNetDay, disk.CusNetDay) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CusNetDay", this.CusNetDay, disk.CusNetDay);
				}

				// No property mismatch.
				this.CusNetDay = disk.CusNetDay;
			}
			// Boolean example: original false, local true, disk true. Disk differs from the
			// baseline, but local agrees with disk, so there is no conflict and the assignment is
			// a no-op.
			hasOriginal = GetOriginalFieldValue("CustStat", out orig);
			if( ! hasOriginal )
			{
				orig = this.CustStat;
			}
			if (  ! object.Equals(orig, disk.CustStat) )
			{
				if (hasOriginal && ! object.Equals(this.CustStat, disk.CustStat) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CustStat", this.CustStat, disk.CustStat);
				}

				// No property mismatch.
				this.CustStat = disk.CustStat;
			}
			// When hasOriginal is false the throw branch cannot be reached, whatever the local and
			// disk values are.
			hasOriginal = GetOriginalFieldValue("DefETCust", out orig);
			if( ! hasOriginal )
			{
				orig = this.DefETCust;
			}
			if (  ! object.Equals(orig, disk.DefETCust) )
			{
				if (hasOriginal && ! object.Equals(this.DefETCust, disk.DefETCust) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DefETCust", this.DefETCust, disk.DefETCust);
				}

				// No property mismatch.
				this.DefETCust = disk.DefETCust;
			}
			hasOriginal = GetOriginalFieldValue("DefTaxCode", out orig);
			if( ! hasOriginal )
			{
				orig = this.DefTaxCode;
			}
			if (  ! object.Equals(orig, disk.DefTaxCode) )
			{
				if (hasOriginal && ! object.Equals(this.DefTaxCode, disk.DefTaxCode) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DefTaxCode", this.DefTaxCode, disk.DefTaxCode);
				}

				// No property mismatch.
				this.DefTaxCode = disk.DefTaxCode;
			}
			hasOriginal = GetOriginalFieldValue("HideSalesOrder", out orig);
			if( ! hasOriginal )
			{
				orig = this.HideSalesOrder;
			}
			if (  ! object.Equals(orig, disk.HideSalesOrder) )
			{
				if (hasOriginal && ! object.Equals(this.HideSalesOrder, disk.HideSalesOrder) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "HideSalesOrder", this.HideSalesOrder, disk.HideSalesOrder);
				}

				// No property mismatch.
				this.HideSalesOrder = disk.HideSalesOrder;
			}
			hasOriginal = GetOriginalFieldValue("HidePurchaseOrder", out orig);
			if( ! hasOriginal )
			{
				orig = this.HidePurchaseOrder;
			}
			if (  ! object.Equals(orig, disk.HidePurchaseOrder) )
			{
				if (hasOriginal && ! object.Equals(this.HidePurchaseOrder, disk.HidePurchaseOrder) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "HidePurchaseOrder", this.HidePurchaseOrder, disk.HidePurchaseOrder);
				}

				// No property mismatch.
				this.HidePurchaseOrder = disk.HidePurchaseOrder;
			}
			hasOriginal = GetOriginalFieldValue("HidePSlpC", out orig);
			if( ! hasOriginal )
			{
				orig = this.HidePSlpC;
			}
			if (  ! object.Equals(orig, disk.HidePSlpC) )
			{
				if (hasOriginal && ! object.Equals(this.HidePSlpC, disk.HidePSlpC) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "HidePSlpC", this.HidePSlpC, disk.HidePSlpC);
				}

				// No property mismatch.
				this.HidePSlpC = disk.HidePSlpC;
			}
			hasOriginal = GetOriginalFieldValue("HideSalesQuote", out orig);
			if( ! hasOriginal )
			{
				orig = this.HideSalesQuote;
			}
			if (  ! object.Equals(orig, disk.HideSalesQuote) )
			{
				if (hasOriginal && ! object.Equals(this.HideSalesQuote, disk.HideSalesQuote) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "HideSalesQuote", this.HideSalesQuote, disk.HideSalesQuote);
				}

				// No property mismatch.
				this.HideSalesQuote = disk.HideSalesQuote;
			}
			hasOriginal = GetOriginalFieldValue("HidePurchaseQuote", out orig);
			if( ! hasOriginal )
			{
				orig = this.HidePurchaseQuote;
			}
			if (  ! object.Equals(orig, disk.HidePurchaseQuote) )
			{
				if (hasOriginal && ! object.Equals(this.HidePurchaseQuote, disk.HidePurchaseQuote) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "HidePurchaseQuote", this.HidePurchaseQuote, disk.HidePurchaseQuote);
				}

				// No property mismatch.
				this.HidePurchaseQuote = disk.HidePurchaseQuote;
			}
			hasOriginal = GetOriginalFieldValue("HowLate", out orig);
			if( ! hasOriginal )
			{
				orig = this.HowLate;
			}
			if (  ! object.Equals(orig, disk.HowLate) )
			{
				if (hasOriginal && ! object.Equals(this.HowLate, disk.HowLate) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "HowLate", this.HowLate, disk.HowLate);
				}

				// No property mismatch.
				this.HowLate = disk.HowLate;
			}
			// For strings, object.Equals compares content, and null equals only null. A baseline
			// of null against empty text from disk counts as a change.
			hasOriginal = GetOriginalFieldValue("InvCmt", out orig);
			if( ! hasOriginal )
			{
				orig = this.InvCmt;
			}
			if (  ! object.Equals(orig, disk.InvCmt) )
			{
				if (hasOriginal && ! object.Equals(this.InvCmt, disk.InvCmt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "InvCmt", this.InvCmt, disk.InvCmt);
				}

				// No property mismatch.
				this.InvCmt = disk.InvCmt;
			}
			// Each language column merges on its own, so one column can end up with the disk text
			// while the other keeps a local edit.
			hasOriginal = GetOriginalFieldValue("InvCmtF", out orig);
			if( ! hasOriginal )
			{
				orig = this.InvCmtF;
			}
			if (  ! object.Equals(orig, disk.InvCmtF) )
			{
				if (hasOriginal && ! object.Equals(this.InvCmtF, disk.InvCmtF) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "InvCmtF", this.InvCmtF, disk.InvCmtF);
				}

				// No property mismatch.
				this.InvCmtF = disk.InvCmtF;
			}
			hasOriginal = GetOriginalFieldValue("LateChrge", out orig);
			if( ! hasOriginal )
			{
				orig = this.LateChrge;
			}
			if (  ! object.Equals(orig, disk.LateChrge) )
			{
				if (hasOriginal && ! object.Equals(this.LateChrge, disk.LateChrge) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "LateChrge", this.LateChrge, disk.LateChrge);
				}

				// No property mismatch.
				this.LateChrge = disk.LateChrge;
			}
			hasOriginal = GetOriginalFieldValue("OrdCmt", out orig);
			if( ! hasOriginal )
			{
				orig = this.OrdCmt;
			}
			if (  ! object.Equals(orig, disk.OrdCmt) )
			{
				if (hasOriginal && ! object.Equals(this.OrdCmt, disk.OrdCmt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "OrdCmt", this.OrdCmt, disk.OrdCmt);
				}

				// No property mismatch.
				this.OrdCmt = disk.OrdCmt;
			}
			hasOriginal = GetOriginalFieldValue("OrdCmtF", out orig);
			if( ! hasOriginal )
			{
				orig = this.OrdCmtF;
			}
			if (  ! object.Equals(orig, disk.OrdCmtF) )
			{
				if (hasOriginal && ! object.Equals(this.OrdCmtF, disk.OrdCmtF) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "OrdCmtF", this.OrdCmtF, disk.OrdCmtF);
				}

				// No property mismatch.
				this.OrdCmtF = disk.OrdCmtF;
			}
			hasOriginal = GetOriginalFieldValue("CompAddrOnSalesQuote", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompAddrOnSalesQuote;
			}
			if (  ! object.Equals(orig, disk.CompAddrOnSalesQuote) )
			{
				if (hasOriginal && ! object.Equals(this.CompAddrOnSalesQuote, disk.CompAddrOnSalesQuote) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompAddrOnSalesQuote", this.CompAddrOnSalesQuote, disk.CompAddrOnSalesQuote);
				}

				// No property mismatch.
				this.CompAddrOnSalesQuote = disk.CompAddrOnSalesQuote;
			}
			hasOriginal = GetOriginalFieldValue("PrintSalesPerson", out orig);
			if( ! hasOriginal )
			{
				orig = this.PrintSalesPerson;
			}
			if (  ! object.Equals(orig, disk.PrintSalesPerson) )
			{
				if (hasOriginal && ! object.Equals(this.PrintSalesPerson, disk.PrintSalesPerson) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "PrintSalesPerson", this.PrintSalesPerson, disk.PrintSalesPerson);
				}

				// No property mismatch.
				this.PrintSalesPerson = disk.PrintSalesPerson;
			}
			hasOriginal = GetOriginalFieldValue("CompAddrOnPO", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompAddrOnPO;
			}
			if (  ! object.Equals(orig, disk.CompAddrOnPO) )
			{
				if (hasOriginal && ! object.Equals(this.CompAddrOnPO, disk.CompAddrOnPO) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompAddrOnPO", this.CompAddrOnPO, disk.CompAddrOnPO);
				}

				// No property mismatch.
				this.CompAddrOnPO = disk.CompAddrOnPO;
			}
			hasOriginal = GetOriginalFieldValue("CompAddrOnReceipt", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompAddrOnReceipt;
			}
			if (  ! object.Equals(orig, disk.CompAddrOnReceipt) )
			{
				if (hasOriginal && ! object.Equals(this.CompAddrOnReceipt, disk.CompAddrOnReceipt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompAddrOnReceipt", this.CompAddrOnReceipt, disk.CompAddrOnReceipt);
				}

				// No property mismatch.
				this.CompAddrOnReceipt = disk.CompAddrOnReceipt;
			}
			hasOriginal = GetOriginalFieldValue("CompAddrOnSalesOrder", out orig);
			if( ! hasOriginal )
			{
				orig = this.CompAddrOnSalesOrder;
			}
			if (  ! object.Equals(orig, disk.CompAddrOnSalesOrder) )
			{
				if (hasOriginal && ! object.Equals(this.CompAddrOnSalesOrder, disk.CompAddrOnSalesOrder) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "CompAddrOnSalesOrder", this.CompAddrOnSalesOrder, disk.CompAddrOnSalesOrder);
				}

				// No property mismatch.
				this.CompAddrOnSalesOrder = disk.CompAddrOnSalesOrder;
			}
			hasOriginal = GetOriginalFieldValue("PrntTaxId", out orig);
			if( ! hasOriginal )
			{
				orig = this.PrntTaxId;
			}
			if (  ! object.Equals(orig, disk.PrntTaxId) )
			{
				if (hasOriginal && ! object.Equals(this.PrntTaxId, disk.PrntTaxId) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "PrntTaxId", this.PrntTaxId, disk.PrntTaxId);
				}

				// No property mismatch.
				this.PrntTaxId = disk.PrntTaxId;
			}
			hasOriginal = GetOriginalFieldValue("ProvState", out orig);
			if( ! hasOriginal )
			{
				orig = this.ProvState;
			}
			if (  ! object.Equals(orig, disk.ProvState) )
			{
				if (hasOriginal && ! object.Equals(this.ProvState, disk.ProvState) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "ProvState", this.ProvState, disk.ProvState);
				}

				// No property mismatch.
				this.ProvState = disk.ProvState;
			}
			hasOriginal = GetOriginalFieldValue("PSlpAddr", out orig);
			if( ! hasOriginal )
			{
				orig = this.PSlpAddr;
			}
			if (  ! object.Equals(orig, disk.PSlpAddr) )
			{
				if (hasOriginal && ! object.Equals(this.PSlpAddr, disk.PSlpAddr) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "PSlpAddr", this.PSlpAddr, disk.PSlpAddr);
				}

				// No property mismatch.
				this.PSlpAddr = disk.PSlpAddr;
			}
			hasOriginal = GetOriginalFieldValue("QtCmt", out orig);
			if( ! hasOriginal )
			{
				orig = this.QtCmt;
			}
			if (  ! object.Equals(orig, disk.QtCmt) )
			{
				if (hasOriginal && ! object.Equals(this.QtCmt, disk.QtCmt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "QtCmt", this.QtCmt, disk.QtCmt);
				}

				// No property mismatch.
				this.QtCmt = disk.QtCmt;
			}
			hasOriginal = GetOriginalFieldValue("QtCmtF", out orig);
			if( ! hasOriginal )
			{
				orig = this.QtCmtF;
			}
			if (  ! object.Equals(orig, disk.QtCmtF) )
			{
				if (hasOriginal && ! object.Equals(this.QtCmtF, disk.QtCmtF) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "QtCmtF", this.QtCmtF, disk.QtCmtF);
				}

				// No property mismatch.
				this.QtCmtF = disk.QtCmtF;
			}
			hasOriginal = GetOriginalFieldValue("RQSupID", out orig);
			if( ! hasOriginal )
			{
				orig = this.RQSupID;
			}
			if (  ! object.Equals(orig, disk.RQSupID) )
			{
				if (hasOriginal && ! object.Equals(this.RQSupID, disk.RQSupID) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "RQSupID", this.RQSupID, disk.RQSupID);
				}

				// No property mismatch.
				this.RQSupID = disk.RQSupID;
			}
			hasOriginal = GetOriginalFieldValue("StmtDays", out orig);
			if( ! hasOriginal )
			{
				orig = this.StmtDays;
			}
			if (  ! object.Equals(orig, disk.StmtDays) )
			{
				if (hasOriginal && ! object.Equals(this.StmtDays, disk.StmtDays) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "StmtDays", this.StmtDays, disk.StmtDays);
				}

				// No property mismatch.
				this.StmtDays = disk.StmtDays;
			}
			hasOriginal = GetOriginalFieldValue("TaxAuthId", out orig);
			if( ! hasOriginal )
			{
				orig = this.TaxAuthId;
			}
			if (  ! object.Equals(orig, disk.TaxAuthId) )
			{
				if (hasOriginal && ! object.Equals(this.TaxAuthId, disk.TaxAuthId) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "TaxAuthId", this.TaxAuthId, disk.TaxAuthId);
				}

				// No property mismatch.
				this.TaxAuthId = disk.TaxAuthId;
			}
			hasOriginal = GetOriginalFieldValue("VDiscBfTx", out orig);
			if( ! hasOriginal )
			{
				orig = this.VDiscBfTx;
			}
			if (  ! object.Equals(orig, disk.VDiscBfTx) )
			{
				if (hasOriginal && ! object.Equals(this.VDiscBfTx, disk.VDiscBfTx) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VDiscBfTx", this.VDiscBfTx, disk.VDiscBfTx);
				}

				// No property mismatch.
				this.VDiscBfTx = disk.VDiscBfTx;
			}
			// Adopting a disk value here also changes VerifySeqDDStub, which reads this field.
			hasOriginal = GetOriginalFieldValue("VerifySeqCheque", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqCheque;
			}
			if (  ! object.Equals(orig, disk.VerifySeqCheque) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqCheque, disk.VerifySeqCheque) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqCheque", this.VerifySeqCheque, disk.VerifySeqCheque);
				}

				// No property mismatch.
				this.VerifySeqCheque = disk.VerifySeqCheque;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqDeposit", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqDeposit;
			}
			if (  ! object.Equals(orig, disk.VerifySeqDeposit) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqDeposit, disk.VerifySeqDeposit) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqDeposit", this.VerifySeqDeposit, disk.VerifySeqDeposit);
				}

				// No property mismatch.
				this.VerifySeqDeposit = disk.VerifySeqDeposit;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqDepositSlip", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqDepositSlip;
			}
			if (  ! object.Equals(orig, disk.VerifySeqDepositSlip) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqDepositSlip, disk.VerifySeqDepositSlip) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqDepositSlip", this.VerifySeqDepositSlip, disk.VerifySeqDepositSlip);
				}

				// No property mismatch.
				this.VerifySeqDepositSlip = disk.VerifySeqDepositSlip;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqInvc", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqInvc;
			}
			if (  ! object.Equals(orig, disk.VerifySeqInvc) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqInvc, disk.VerifySeqInvc) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqInvc", this.VerifySeqInvc, disk.VerifySeqInvc);
				}

				// No property mismatch.
				this.VerifySeqInvc = disk.VerifySeqInvc;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqPurOrder", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqPurOrder;
			}
			if (  ! object.Equals(orig, disk.VerifySeqPurOrder) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqPurOrder, disk.VerifySeqPurOrder) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqPurOrder", this.VerifySeqPurOrder, disk.VerifySeqPurOrder);
				}

				// No property mismatch.
				this.VerifySeqPurOrder = disk.VerifySeqPurOrder;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqSalesQuote", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqSalesQuote;
			}
			if (  ! object.Equals(orig, disk.VerifySeqSalesQuote) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqSalesQuote, disk.VerifySeqSalesQuote) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqSalesQuote", this.VerifySeqSalesQuote, disk.VerifySeqSalesQuote);
				}

				// No property mismatch.
				this.VerifySeqSalesQuote = disk.VerifySeqSalesQuote;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqReceipt", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqReceipt;
			}
			if (  ! object.Equals(orig, disk.VerifySeqReceipt) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqReceipt, disk.VerifySeqReceipt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqReceipt", this.VerifySeqReceipt, disk.VerifySeqReceipt);
				}

				// No property mismatch.
				this.VerifySeqReceipt = disk.VerifySeqReceipt;
			}
			hasOriginal = GetOriginalFieldValue("VerifySeqTimeSlip", out orig);
			if( ! hasOriginal )
			{
				orig = this.VerifySeqTimeSlip;
			}
			if (  ! object.Equals(orig, disk.VerifySeqTimeSlip) )
			{
				if (hasOriginal && ! object.Equals(this.VerifySeqTimeSlip, disk.VerifySeqTimeSlip) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "VerifySeqTimeSlip", this.VerifySeqTimeSlip, disk.VerifySeqTimeSlip);
				}

				// No property mismatch.
				this.VerifySeqTimeSlip = disk.VerifySeqTimeSlip;
			}
			hasOriginal = GetOriginalFieldValue("WantInt", out orig);
			if( ! hasOriginal )
			{
				orig = this.WantInt;
			}
			if (  ! object.Equals(orig, disk.WantInt) )
			{
				if (hasOriginal && ! object.Equals(this.WantInt, disk.WantInt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "WantInt", this.WantInt, disk.WantInt);
				}

				// No property mismatch.
				this.WantInt = disk.WantInt;
			}
			// Adopted disk text is assigned through the property setter like the other fields;
			// Merge makes no length check of its own.
			hasOriginal = GetOriginalFieldValue("DfVenCity", out orig);
			if( ! hasOriginal )
			{
				orig = this.DfVenCity;
			}
			if (  ! object.Equals(orig, disk.DfVenCity) )
			{
				if (hasOriginal && ! object.Equals(this.DfVenCity, disk.DfVenCity) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DfVenCity", this.DfVenCity, disk.DfVenCity);
				}

				// No property mismatch.
				this.DfVenCity = disk.DfVenCity;
			}
			hasOriginal = GetOriginalFieldValue("DfVenProv", out orig);
			if( ! hasOriginal )
			{
				orig = this.DfVenProv;
			}
			if (  ! object.Equals(orig, disk.DfVenProv) )
			{
				if (hasOriginal && ! object.Equals(this.DfVenProv, disk.DfVenProv) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DfVenProv", this.DfVenProv, disk.DfVenProv);
				}

				// No property mismatch.
				this.DfVenProv = disk.DfVenProv;
			}
			hasOriginal = GetOriginalFieldValue("DfVenCoun", out orig);
			if( ! hasOriginal )
			{
				orig = this.DfVenCoun;
			}
			if (  ! object.Equals(orig, disk.DfVenCoun) )
			{
				if (hasOriginal && ! object.Equals(this.DfVenCoun, disk.DfVenCoun) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DfVenCoun", this.DfVenCoun, disk.DfVenCoun);
				}

				// No property mismatch.
				this.DfVenCoun = disk.DfVenCoun;
			}
			hasOriginal = GetOriginalFieldValue("DfCenCity", out orig);
			if( ! hasOriginal )
			{
				orig = this.DfCenCity;
			}
			if (  ! object.Equals(orig, disk.DfCenCity) )
			{
				if (hasOriginal && ! object.Equals(this.DfCenCity, disk.DfCenCity) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DfCenCity", this.DfCenCity, disk.DfCenCity);
				}

				// No property mismatch.
				this.DfCenCity = disk.DfCenCity;
			}
			hasOriginal = GetOriginalFieldValue("DfCenProv", out orig);
			if( ! hasOriginal )
			{
				orig = this.DfCenProv;
			}
			if (  ! object.Equals(orig, disk.DfCenProv) )
			{
				if (hasOriginal && ! object.Equals(this.DfCenProv, disk.DfCenProv) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DfCenProv", this.DfCenProv, disk.DfCenProv);
				}

				// No property mismatch.
				this.DfCenProv = disk.DfCenProv;
			}
			hasOriginal = GetOriginalFieldValue("DfCenCoun", out orig);
			if( ! hasOriginal )
			{
				orig = this.DfCenCoun;
			}
			if (  ! object.Equals(orig, disk.DfCenCoun) )
			{
				if (hasOriginal && ! object.Equals(this.DfCenCoun, disk.DfCenCoun) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "DfCenCoun", this.DfCenCoun, disk.DfCenCoun);
				}

				// No property mismatch.
				this.DfCenCoun = disk.DfCenCoun;
			}
			// Flags merged this late are left untouched if any earlier field threw.
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumInv", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumInv;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumInv) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumInv, disk.UseNextAvailNumInv) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumInv", this.UseNextAvailNumInv, disk.UseNextAvailNumInv);
				}

				// No property mismatch.
				this.UseNextAvailNumInv = disk.UseNextAvailNumInv;
			}
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumSalesQuote", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumSalesQuote;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumSalesQuote) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumSalesQuote, disk.UseNextAvailNumSalesQuote) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumSalesQuote", this.UseNextAvailNumSalesQuote, disk.UseNextAvailNumSalesQuote);
				}

				// No property mismatch.
				this.UseNextAvailNumSalesQuote = disk.UseNextAvailNumSalesQuote;
			}
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumReceipt", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumReceipt;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumReceipt) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumReceipt, disk.UseNextAvailNumReceipt) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumReceipt", this.UseNextAvailNumReceipt, disk.UseNextAvailNumReceipt);
				}

				// No property mismatch.
				this.UseNextAvailNumReceipt = disk.UseNextAvailNumReceipt;
			}
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumDeposit", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumDeposit;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumDeposit) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumDeposit, disk.UseNextAvailNumDeposit) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumDeposit", this.UseNextAvailNumDeposit, disk.UseNextAvailNumDeposit);
				}

				// No property mismatch.
				this.UseNextAvailNumDeposit = disk.UseNextAvailNumDeposit;
			}
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumPurOrder", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumPurOrder;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumPurOrder) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumPurOrder, disk.UseNextAvailNumPurOrder) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumPurOrder", this.UseNextAvailNumPurOrder, disk.UseNextAvailNumPurOrder);
				}

				// No property mismatch.
				this.UseNextAvailNumPurOrder = disk.UseNextAvailNumPurOrder;
			}
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumCheque", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumCheque;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumCheque) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumCheque, disk.UseNextAvailNumCheque) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumCheque", this.UseNextAvailNumCheque, disk.UseNextAvailNumCheque);
				}

				// No property mismatch.
				this.UseNextAvailNumCheque = disk.UseNextAvailNumCheque;
			}
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumTimeSlip", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumTimeSlip;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumTimeSlip) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumTimeSlip, disk.UseNextAvailNumTimeSlip) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumTimeSlip", this.UseNextAvailNumTimeSlip, disk.UseNextAvailNumTimeSlip);
				}

				// No property mismatch.
				this.UseNextAvailNumTimeSlip = disk.UseNextAvailNumTimeSlip;
			}
			// Last field-level check; after it, control passes to PerformSpecialMerging.
			hasOriginal = GetOriginalFieldValue("UseNextAvailNumDepositSlip", out orig);
			if( ! hasOriginal )
			{
				orig = this.UseNextAvailNumDepositSlip;
			}
			if (  ! object.Equals(orig, disk.UseNextAvailNumDepositSlip) )
			{
				if (hasOriginal && ! object.Equals(this.UseNextAvailNumDepositSlip, disk.UseNextAvailNumDepositSlip) )
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("CompVC", "UseNextAvailNumDepositSlip", this.UseNextAvailNumDepositSlip, disk.UseNextAvailNumDepositSlip);
				}

				// No property mismatch.
				this.UseNextAvailNumDepositSlip = disk.UseNextAvailNumDepositSlip;
			}
			// Runs only if none of the checks above threw. It is the one place in Merge that
			// receives fromDisk untyped and the throwIfMergeRequired flag.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// A new object is built so this entity's unsaved values are neither read nor
			// disturbed; only the current key from this object's holder is passed on.
			CompVC newEntity = new CompVC();
			// Goes through LoadByKey rather than Load(int), so no PostPropertySet step runs on the
			// new entity.
			newEntity.LoadByKey(this.DHO.Key);
			return newEntity;
		}

		private void LoadByKey( Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
		{
			// Calls the base Load for any key type, bypassing Load() and Load(int) and their
			// PostPropertySet step.
			base.Load(keyInfo);
		}

		/// <summary>
		/// Deletes all of the CompVC objects in the database.
		/// </summary>
		/// <returns>
		///     The number of "CompVC" rows deleted.
		/// </returns>
		static public int DeleteAll()
		{
			// ret stays 0 when a database failure is handled outside a transaction, so a result of
			// 0 can mean either nothing was deleted or a handled failure.
			int ret = 0;
			try
			{
				ret = Sage.Simply.DataAccess.CompVCDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				// Inside a transaction the failure is rethrown unchanged so the surrounding
				// transaction code sees it. Outside one it goes to DomainExceptionHandler and the
				// method returns its default. CountAll, DoesAnyExist, both Delete overloads and
				// DoesExist use the same split.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
				}
			}
			return ret;
		}

		/// <summary>
		/// Counts the number of CompVC rows.
		/// </summary>
		/// <returns>
		///     The number of rows, as a long.
		/// </returns>
		static public long CountAll()
		{
			// On a handled failure the result is 0, the same value an empty table gives.
			long ret = 0;
			try
			{
				ret = Sage.Simply.DataAccess.CompVCDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
				}
			}
			return ret;
		}

		/// <summary>
		///    Determines if any CompVCs exist.
		/// </summary>
		/// <returns>
		///  bool
		/// </returns>
		static public bool DoesAnyExist()
		{
			// A handled failure returns false, the same as when no rows exist.
			bool ret = false;
			try
			{
				ret = Sage.Simply.DataAccess.CompVCDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
				}
			}
			return ret;
		}

		/// <summary>
		/// Deletes the record in the database associated with the specific key
		/// values that identify this entity. 
		/// </summary>
		/// <param name="compId">
		///    The value for the CompId column.  
		/// </param>
		static public void Delete(System.Int32 compId)
		{
			try
			{
				// Builds a one-element key array so the DLO's DeleteKeys call targets only the row
				// with this CompId. It does not touch the shared Instance or
				// CompanySettingsManager.
				Sage.Simply.DataAccess.CompVCDLO.Instance.DeleteKeys( new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] {
						new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>(compId)
						}, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation );
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
				}
			}
        }

		/// <summary>
		/// Loads the record in the database associated with 
		/// the specified key values.
		/// </summary>
		/// <param name="compId">
		///    The value for the CompId column.  
		/// </param>
        /// <returns>
        ///    true if loaded, false otherwise
        /// </returns>
		public bool Load(System.Int32 compId)
		{
			// TryLoad reports a missing row as false. PostPropertySet, with an empty name and a
			// null value, then runs only after a successful load.
			bool ret = TryLoad(new  Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>(compId));
			// If we load, we must have just "postSet'ed"
			if (ret) PostPropertySet(string.Empty, null);
			return ret;
		}

		/// <summary>
		/// Loads a data entity from the database which can be used
		/// to do an IsDirty check.  
		/// </summary>
		/// <remarks>
		/// This type of load should only be used in instances where
		/// - IsDirty will be used immediately after to verify if the data 
		///		in memory is current, or
		/// - The developer does not know if the entity exists AND a subsequent 
		///		call to IsDirty will accurately determine if a pseudo-version of 
		///		the record can be found.
		/// 
		/// In all cases, this method immediately calls PostPropertySet
		/// </remarks>
		public void LoadExists(System.Int32 compId)
		{
			// Unlike Load(int), base.Load is used instead of TryLoad, and the following line runs
			// whenever base.Load returns without throwing.
			base.Load(new  Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>(compId));
			PostPropertySet(string.Empty, null);
		}

		/// <summary>
		/// Determine if a record exists in the database associated with 
		/// the specified key values.  While this method is supported, a call to
		/// Load is preferred, or can be used to speed up the process of checking
		/// if a record to be modified actually exists.
		/// </summary>
		/// <param name="compId">
		///    The value for the CompId column.  
		/// </param>
        /// <returns>
        ///    TRUE if exists, FALSE otherwise
        /// </returns>
		static public bool DoesExist(System.Int32 compId) 
		{
            bool exists = false;
            try
            {
				// Uses the base DoesEntityExist with the CompVCDLO singleton and the global
				// operation; no entity is built. A handled failure outside a transaction returns
				// false.
				exists = DoesEntityExist(new  Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>(compId), Sage.Simply.DataAccess.CompVCDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
            {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
                }
            }
            return exists;
        }

		/// <summary>
		/// Deletes a CompVC based on the provided filter.
		/// </summary>
		/// <param name="filter">
		/// The EntityFilter that identifies the records that should be deleted.
		/// </param>
		static public void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				// The filter is passed to the DLO unchanged, with the same global operation the
				// other static helpers use.
				Sage.Simply.DataAccess.CompVCDLO.Instance.Delete(filter,Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
				}
			}
		}

		/// <summary>
		/// Handlers are kept by the base class under typeof(CompVC), not in a field of this class.
		/// Adding and removing both go through that type key.
		/// </summary>
		static public event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler
			CompVCSaved
		{
			add	{ AddStaticSavedEventHandler(value, typeof(CompVC)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(CompVC)); }
		}

		/// <summary>
		/// Same type-keyed storage as CompVCSaved, through the base's separate deleted-handler
		/// methods.
		/// </summary>
		static public event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler
			CompVCDeleted
		{
			add	{ AddStaticDeletedEventHandler(value, typeof(CompVC)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(CompVC)); }
		}

	}
}
