/*
 * Wraps one user's row of preference settings held in a UserPreferenceDHO and exposes each column
 * as a virtual property. Each setter ignores an unchanged value and otherwise places the DHO write
 * between a PrePropertySet call and a PostPropertySet call. Loading, key lookups and table-wide
 * deletes, counts and existence checks all go through the UserPreferenceDLO singleton and the
 * global operation from ConnectionManager, and every static helper handles database errors the
 * same way. Merge reconciles this in-memory copy with a copy read from disk one field at a time:
 * untouched fields adopt disk values, and fields that moved on both sides throw. A static Instance
 * lazily builds, loads and registers the logged-in user's object, then keeps it until PurgeSetting
 * or SetInstance replaces it.
 */
using System;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <remarks>
	/// This entity/domain object represents an entry in a CompanySetting Database table that stores 
	/// the preferences of an individual user.
	/// </remarks>
	public class UserPreference: CompanySetting
	{
		/// <summary>
		/// Maximum length handed to the ValidateStringLength attribute on LastQSTCd. The attribute
		/// reads this constant directly, so changing the number here changes the declared limit
		/// with no other edit; at 1 a two-character code such as "AB" is over the limit.
		/// </summary>
		public const Int32 LENGTH_LAST_QST_CD = 1;
		/// <summary>
		/// Maximum length handed to the ValidateStringLength attribute on LastTaxCd. At 2, a code
		/// such as "AB" fits and "ABC" is over the declared limit.
		/// </summary>
		public const Int32 LENGTH_LAST_TAX_CD = 2;

		/// <summary>
		/// Typed view of the base DHO that every property below reads and writes through. The cast
		/// throws InvalidCastException if DHO holds an object that is not a UserPreferenceDHO;
		/// CreateDHO and the DHO-taking constructor both supply that type.
		/// </summary>
		protected Sage.Simply.DataAccess.UserPreferenceDHO MyDHO
		{
			get
			{
				return (Sage.Simply.DataAccess.UserPreferenceDHO)DHO;
			}
		}

		/// <summary>
		/// Exposes the DHO key as KeyInfo&lt;Int32&gt;, the key type that Load(int), Delete(int),
		/// DoesExist and LoadWithChildren build from a user id. The cast fails if the DHO's key is
		/// some other KeyInfoBase subtype.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Int32> Key
		{
			get
			{
				return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Int32>)MyDHO.Key;
			}
		}

		/// <summary>
		/// Returns the shared UserPreferenceDLO singleton. The PID methods and every static helper
		/// below call that same object directly, so base-class data access and this class's own
		/// calls use one data-layer object.
		/// </summary>
		protected override EntityDLO DLO 
		{
			get
			{
				return Sage.Simply.DataAccess.UserPreferenceDLO.Instance;
			}
		}

		/// <summary>
		/// Every preference property has the same shape. The getter returns the DHO field with no
		/// local copy. The setter changes the DHO only when the new value differs, calls
		/// PrePropertySet before the write and PostPropertySet after it, and passes the property's
		/// own name as a string literal each time.
		/// </summary>
		public virtual bool AccOptCEN
		{
			get
			{
				return MyDHO.AccOptCEN;
			}
			set
			{
				// An equal value ends the setter here. Assigning false when AccOptCEN is already
				// false makes no PrePropertySet call, no DHO write and no PostPropertySet call, so
				// repeating the current value never triggers the before and after calls.
				if (AccOptCEN != value)
				{
					// The old value is read through the getter before the DHO is touched, so
					// PrePropertySet receives the pair (old, new), for example (false, true) when
					// the flag is switched on.
					PrePropertySet("AccOptCEN",
                                    this.AccOptCEN,
                                    value);
					// PrePropertySet is called outside the try. If it throws, the DHO keeps its
					// old value and PostPropertySet is never reached, so a rejected change leaves
					// no trace in the DHO.
					try 
					{
						MyDHO.AccOptCEN = value;
					} 
					finally 
					{
						// Because this is in finally, PostPropertySet runs even when the DHO
						// assignment throws. The after-call is therefore made for a change that
						// may not have reached the DHO, and the assignment's exception still
						// propagates afterwards.
						PostPropertySet("AccOptCEN",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// Bool flags such as this one allow only two transitions. Going from false to true, or
		/// from true to false, makes one PrePropertySet and PostPropertySet pair; assigning the
		/// current value makes none.
		/// </summary>
		public virtual bool AccOptGEN
		{
			get
			{
				return MyDHO.AccOptGEN;
			}
			set
			{
				if (AccOptGEN != value)
				{
					PrePropertySet("AccOptGEN",
                                    this.AccOptGEN,
                                    value);
					try 
					{
						MyDHO.AccOptGEN = value;
					} 
					finally 
					{
						PostPropertySet("AccOptGEN",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// Reads come straight from the DHO. After SetDHO in the DHO-taking constructor, this
		/// property reports whatever that DHO already holds, and no setter call or hook is involved
		/// in getting there.
		/// </summary>
		public virtual bool AccOptINV
		{
			get
			{
				return MyDHO.AccOptINV;
			}
			set
			{
				if (AccOptINV != value)
				{
					PrePropertySet("AccOptINV",
                                    this.AccOptINV,
                                    value);
					try 
					{
						MyDHO.AccOptINV = value;
					} 
					finally 
					{
						PostPropertySet("AccOptINV",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// PostPropertySet receives only the new value. The old value appears only in the earlier
		/// PrePropertySet call, so anything that needs both must take them from that first call.
		/// </summary>
		public virtual bool AccOptJEN
		{
			get
			{
				return MyDHO.AccOptJEN;
			}
			set
			{
				if (AccOptJEN != value)
				{
					PrePropertySet("AccOptJEN",
                                    this.AccOptJEN,
                                    value);
					try 
					{
						MyDHO.AccOptJEN = value;
					} 
					finally 
					{
						PostPropertySet("AccOptJEN",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// As a bool this field always yields true or false, so the guard's comparison never meets
		/// null. The string properties LastQSTCd and LastTaxCd are different: there null and a real
		/// value are two distinct states.
		/// </summary>
		public virtual bool AccOptMEN
		{
			get
			{
				return MyDHO.AccOptMEN;
			}
			set
			{
				if (AccOptMEN != value)
				{
					PrePropertySet("AccOptMEN",
                                    this.AccOptMEN,
                                    value);
					try 
					{
						MyDHO.AccOptMEN = value;
					} 
					finally 
					{
						PostPropertySet("AccOptMEN",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// The property is virtual, and both the setter's guard and Merge read and write it through
		/// the property rather than the DHO. An override of this member therefore also changes how
		/// the guard and Merge see it.
		/// </summary>
		public virtual bool AccOptTAX
		{
			get
			{
				return MyDHO.AccOptTAX;
			}
			set
			{
				if (AccOptTAX != value)
				{
					PrePropertySet("AccOptTAX",
                                    this.AccOptTAX,
                                    value);
					try 
					{
						MyDHO.AccOptTAX = value;
					} 
					finally 
					{
						PostPropertySet("AccOptTAX",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// AccOptTAX and AccOptTRD have no Hide or NoIcon partner. The AccOpt group has eight
		/// flags, while the NoIcon group has six (CEN, GEN, INV, JEN, MEN, VEN).
		/// </summary>
		public virtual bool AccOptTRD
		{
			get
			{
				return MyDHO.AccOptTRD;
			}
			set
			{
				if (AccOptTRD != value)
				{
					PrePropertySet("AccOptTRD",
                                    this.AccOptTRD,
                                    value);
					try 
					{
						MyDHO.AccOptTRD = value;
					} 
					finally 
					{
						PostPropertySet("AccOptTRD",
                                        value);
					}
				}
			}
		}
				
		public virtual bool AccOptVEN
		{
			get
			{
				return MyDHO.AccOptVEN;
			}
			set
			{
				if (AccOptVEN != value)
				{
					PrePropertySet("AccOptVEN",
                                    this.AccOptVEN,
                                    value);
					try 
					{
						MyDHO.AccOptVEN = value;
					} 
					finally 
					{
						PostPropertySet("AccOptVEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool AcctTerms
		{
			get
			{
				return MyDHO.AcctTerms;
			}
			set
			{
				if (AcctTerms != value)
				{
					PrePropertySet("AcctTerms",
                                    this.AcctTerms,
                                    value);
					try 
					{
						MyDHO.AcctTerms = value;
					} 
					finally 
					{
						PostPropertySet("AcctTerms",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// Despite "Type" in its name, ActType is a bool, and ServType is a bool as well. Each
		/// holds only true or false, and any code expecting a numeric type code would need a cast
		/// it cannot make.
		/// </summary>
		public virtual bool ActType
		{
			get
			{
				return MyDHO.ActType;
			}
			set
			{
				if (ActType != value)
				{
					PrePropertySet("ActType",
                                    this.ActType,
                                    value);
					try 
					{
						MyDHO.ActType = value;
					} 
					finally 
					{
						PostPropertySet("ActType",
                                        value);
					}
				}
			}
		}
				
		public virtual bool AlwaysSave
		{
			get
			{
				return MyDHO.AlwaysSave;
			}
			set
			{
				if (AlwaysSave != value)
				{
					PrePropertySet("AlwaysSave",
                                    this.AlwaysSave,
                                    value);
					try 
					{
						MyDHO.AlwaysSave = value;
					} 
					finally 
					{
						PostPropertySet("AlwaysSave",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// Each ...LUD flag has a ...LUS short partner: APYJ, CB, PRL, PUJ, PYJ, RJ, RMT, SJ and
		/// TS. The two are written by separate setters, so changing one leaves the other untouched,
		/// and changing both makes two PrePropertySet and PostPropertySet pairs.
		/// </summary>
		public virtual bool APYJLUD
		{
			get
			{
				return MyDHO.APYJLUD;
			}
			set
			{
				if (APYJLUD != value)
				{
					PrePropertySet("APYJLUD",
                                    this.APYJLUD,
                                    value);
					try 
					{
						MyDHO.APYJLUD = value;
					} 
					finally 
					{
						PostPropertySet("APYJLUD",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// This is the first short-valued property. The setter takes Int16, so a caller holding an
		/// int must cast explicitly. An unchecked cast of 40000 wraps to 40000 - 65536 = -25536,
		/// and that value reaches the DHO, because the setter does no range check.
		/// </summary>
		public virtual short APYJLUS
		{
			get
			{
				return MyDHO.APYJLUS;
			}
			set
			{
				if (APYJLUS != value)
				{
					PrePropertySet("APYJLUS",
                                    this.APYJLUS,
                                    value);
					try 
					{
						MyDHO.APYJLUS = value;
					} 
					finally 
					{
						PostPropertySet("APYJLUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool AutoRefreshList
		{
			get
			{
				return MyDHO.AutoRefreshList;
			}
			set
			{
				if (AutoRefreshList != value)
				{
					PrePropertySet("AutoRefreshList",
                                    this.AutoRefreshList,
                                    value);
					try 
					{
						MyDHO.AutoRefreshList = value;
					} 
					finally 
					{
						PostPropertySet("AutoRefreshList",
                                        value);
					}
				}
			}
		}
				
		public virtual bool BldFromIA
		{
			get
			{
				return MyDHO.BldFromIA;
			}
			set
			{
				if (BldFromIA != value)
				{
					PrePropertySet("BldFromIA",
                                    this.BldFromIA,
                                    value);
					try 
					{
						MyDHO.BldFromIA = value;
					} 
					finally 
					{
						PostPropertySet("BldFromIA",
                                        value);
					}
				}
			}
		}
				
		public virtual bool PageBreakByAccount
		{
			get
			{
				return MyDHO.PageBreakByAccount;
			}
			set
			{
				if (PageBreakByAccount != value)
				{
					PrePropertySet("PageBreakByAccount",
                                    this.PageBreakByAccount,
                                    value);
					try 
					{
						MyDHO.PageBreakByAccount = value;
					} 
					finally 
					{
						PostPropertySet("PageBreakByAccount",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// The six ShortcutId values are independent short fields. The setter does not compare them
		/// with one another, so two slots can hold the same id, and assigning the same id to
		/// ShortcutId1 and ShortcutId2 makes two separate hook pairs.
		/// </summary>
		public virtual short ShortcutId1
		{
			get
			{
				return MyDHO.ShortcutId1;
			}
			set
			{
				if (ShortcutId1 != value)
				{
					PrePropertySet("ShortcutId1",
                                    this.ShortcutId1,
                                    value);
					try 
					{
						MyDHO.ShortcutId1 = value;
					} 
					finally 
					{
						PostPropertySet("ShortcutId1",
                                        value);
					}
				}
			}
		}
				
		public virtual short ShortcutId2
		{
			get
			{
				return MyDHO.ShortcutId2;
			}
			set
			{
				if (ShortcutId2 != value)
				{
					PrePropertySet("ShortcutId2",
                                    this.ShortcutId2,
                                    value);
					try 
					{
						MyDHO.ShortcutId2 = value;
					} 
					finally 
					{
						PostPropertySet("ShortcutId2",
                                        value);
					}
				}
			}
		}
				
		public virtual short ShortcutId3
		{
			get
			{
				return MyDHO.ShortcutId3;
			}
			set
			{
				if (ShortcutId3 != value)
				{
					PrePropertySet("ShortcutId3",
                                    this.ShortcutId3,
                                    value);
					try 
					{
						MyDHO.ShortcutId3 = value;
					} 
					finally 
					{
						PostPropertySet("ShortcutId3",
                                        value);
					}
				}
			}
		}
				
		public virtual short ShortcutId4
		{
			get
			{
				return MyDHO.ShortcutId4;
			}
			set
			{
				if (ShortcutId4 != value)
				{
					PrePropertySet("ShortcutId4",
                                    this.ShortcutId4,
                                    value);
					try 
					{
						MyDHO.ShortcutId4 = value;
					} 
					finally 
					{
						PostPropertySet("ShortcutId4",
                                        value);
					}
				}
			}
		}
				
		public virtual short ShortcutId5
		{
			get
			{
				return MyDHO.ShortcutId5;
			}
			set
			{
				if (ShortcutId5 != value)
				{
					PrePropertySet("ShortcutId5",
                                    this.ShortcutId5,
                                    value);
					try 
					{
						MyDHO.ShortcutId5 = value;
					} 
					finally 
					{
						PostPropertySet("ShortcutId5",
                                        value);
					}
				}
			}
		}
				
		public virtual short ShortcutId6
		{
			get
			{
				return MyDHO.ShortcutId6;
			}
			set
			{
				if (ShortcutId6 != value)
				{
					PrePropertySet("ShortcutId6",
                                    this.ShortcutId6,
                                    value);
					try 
					{
						MyDHO.ShortcutId6 = value;
					} 
					finally 
					{
						PostPropertySet("ShortcutId6",
                                        value);
					}
				}
			}
		}
				
		public virtual bool CBLUD
		{
			get
			{
				return MyDHO.CBLUD;
			}
			set
			{
				if (CBLUD != value)
				{
					PrePropertySet("CBLUD",
                                    this.CBLUD,
                                    value);
					try 
					{
						MyDHO.CBLUD = value;
					} 
					finally 
					{
						PostPropertySet("CBLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short CBLUS
		{
			get
			{
				return MyDHO.CBLUS;
			}
			set
			{
				if (CBLUS != value)
				{
					PrePropertySet("CBLUS",
                                    this.CBLUS,
                                    value);
					try 
					{
						MyDHO.CBLUS = value;
					} 
					finally 
					{
						PostPropertySet("CBLUS",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// ChqBkgrd is one of several short ...Bkgrd values, along with HomeBkgrd, LwinBkgrd,
		/// PInvBkgrd, POrdBkgrd, PQteBkgrd, RcptBkgrd, SInvBkgrd, SOrdBkgrd, SQteBkgrd and
		/// TSlpBkgrd. Each passes the raw number to the DHO with no range check.
		/// </summary>
		public virtual short ChqBkgrd
		{
			get
			{
				return MyDHO.ChqBkgrd;
			}
			set
			{
				if (ChqBkgrd != value)
				{
					PrePropertySet("ChqBkgrd",
                                    this.ChqBkgrd,
                                    value);
					try 
					{
						MyDHO.ChqBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("ChqBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual short CompBack
		{
			get
			{
				return MyDHO.CompBack;
			}
			set
			{
				if (CompBack != value)
				{
					PrePropertySet("CompBack",
                                    this.CompBack,
                                    value);
					try 
					{
						MyDHO.CompBack = value;
					} 
					finally 
					{
						PostPropertySet("CompBack",
                                        value);
					}
				}
			}
		}
				
		public virtual bool DblClkHW
		{
			get
			{
				return MyDHO.DblClkHW;
			}
			set
			{
				if (DblClkHW != value)
				{
					PrePropertySet("DblClkHW",
                                    this.DblClkHW,
                                    value);
					try 
					{
						MyDHO.DblClkHW = value;
					} 
					finally 
					{
						PostPropertySet("DblClkHW",
                                        value);
					}
				}
			}
		}
				
		public virtual bool DSlip
		{
			get
			{
				return MyDHO.DSlip;
			}
			set
			{
				if (DSlip != value)
				{
					PrePropertySet("DSlip",
                                    this.DSlip,
                                    value);
					try 
					{
						MyDHO.DSlip = value;
					} 
					finally 
					{
						PostPropertySet("DSlip",
                                        value);
					}
				}
			}
		}
				
		public virtual bool EnterDep
		{
			get
			{
				return MyDHO.EnterDep;
			}
			set
			{
				if (EnterDep != value)
				{
					PrePropertySet("EnterDep",
                                    this.EnterDep,
                                    value);
					try 
					{
						MyDHO.EnterDep = value;
					} 
					finally 
					{
						PostPropertySet("EnterDep",
                                        value);
					}
				}
			}
		}
				
		public virtual bool EnterPrep
		{
			get
			{
				return MyDHO.EnterPrep;
			}
			set
			{
				if (EnterPrep != value)
				{
					PrePropertySet("EnterPrep",
                                    this.EnterPrep,
                                    value);
					try 
					{
						MyDHO.EnterPrep = value;
					} 
					finally 
					{
						PostPropertySet("EnterPrep",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// Paired with GJLookupSortType below. As with RcEntryDescending and RcEntrySortMethod,
		/// direction and sort kind are separate fields, and Merge can take one from disk while
		/// keeping the other local.
		/// </summary>
		public virtual bool GJLookupDescending
		{
			get
			{
				return MyDHO.GJLookupDescending;
			}
			set
			{
				if (GJLookupDescending != value)
				{
					PrePropertySet("GJLookupDescending",
                                    this.GJLookupDescending,
                                    value);
					try 
					{
						MyDHO.GJLookupDescending = value;
					} 
					finally 
					{
						PostPropertySet("GJLookupDescending",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// Stored as a raw short rather than an enum. Any value, negative ones included, passes the
		/// guard and goes to the DHO unchanged.
		/// </summary>
		public virtual short GJLookupSortType
		{
			get
			{
				return MyDHO.GJLookupSortType;
			}
			set
			{
				if (GJLookupSortType != value)
				{
					PrePropertySet("GJLookupSortType",
                                    this.GJLookupSortType,
                                    value);
					try 
					{
						MyDHO.GJLookupSortType = value;
					} 
					finally 
					{
						PostPropertySet("GJLookupSortType",
                                        value);
					}
				}
			}
		}
				
		public virtual short GridUnit
		{
			get
			{
				return MyDHO.GridUnit;
			}
			set
			{
				if (GridUnit != value)
				{
					PrePropertySet("GridUnit",
                                    this.GridUnit,
                                    value);
					try 
					{
						MyDHO.GridUnit = value;
					} 
					finally 
					{
						PostPropertySet("GridUnit",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// HideCEN, NoIconCEN and AccOptCEN share a suffix but are separate DHO fields. Setting one
		/// never changes the others, and Merge checks each of them on its own.
		/// </summary>
		public virtual bool HideCEN
		{
			get
			{
				return MyDHO.HideCEN;
			}
			set
			{
				if (HideCEN != value)
				{
					PrePropertySet("HideCEN",
                                    this.HideCEN,
                                    value);
					try 
					{
						MyDHO.HideCEN = value;
					} 
					finally 
					{
						PostPropertySet("HideCEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool HideGEN
		{
			get
			{
				return MyDHO.HideGEN;
			}
			set
			{
				if (HideGEN != value)
				{
					PrePropertySet("HideGEN",
                                    this.HideGEN,
                                    value);
					try 
					{
						MyDHO.HideGEN = value;
					} 
					finally 
					{
						PostPropertySet("HideGEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool HideINV
		{
			get
			{
				return MyDHO.HideINV;
			}
			set
			{
				if (HideINV != value)
				{
					PrePropertySet("HideINV",
                                    this.HideINV,
                                    value);
					try 
					{
						MyDHO.HideINV = value;
					} 
					finally 
					{
						PostPropertySet("HideINV",
                                        value);
					}
				}
			}
		}
				
		public virtual bool HideJEN
		{
			get
			{
				return MyDHO.HideJEN;
			}
			set
			{
				if (HideJEN != value)
				{
					PrePropertySet("HideJEN",
                                    this.HideJEN,
                                    value);
					try 
					{
						MyDHO.HideJEN = value;
					} 
					finally 
					{
						PostPropertySet("HideJEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool HideMEN
		{
			get
			{
				return MyDHO.HideMEN;
			}
			set
			{
				if (HideMEN != value)
				{
					PrePropertySet("HideMEN",
                                    this.HideMEN,
                                    value);
					try 
					{
						MyDHO.HideMEN = value;
					} 
					finally 
					{
						PostPropertySet("HideMEN",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// HideMYBUS and HideTIM have no matching AccOpt or NoIcon property in this class, unlike
		/// the CEN, GEN, INV, JEN, MEN and VEN groups. The Hide group therefore has eight flags.
		/// </summary>
		public virtual bool HideMYBUS
		{
			get
			{
				return MyDHO.HideMYBUS;
			}
			set
			{
				if (HideMYBUS != value)
				{
					PrePropertySet("HideMYBUS",
                                    this.HideMYBUS,
                                    value);
					try 
					{
						MyDHO.HideMYBUS = value;
					} 
					finally 
					{
						PostPropertySet("HideMYBUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool HideTIM
		{
			get
			{
				return MyDHO.HideTIM;
			}
			set
			{
				if (HideTIM != value)
				{
					PrePropertySet("HideTIM",
                                    this.HideTIM,
                                    value);
					try 
					{
						MyDHO.HideTIM = value;
					} 
					finally 
					{
						PostPropertySet("HideTIM",
                                        value);
					}
				}
			}
		}
				
		public virtual bool HideVEN
		{
			get
			{
				return MyDHO.HideVEN;
			}
			set
			{
				if (HideVEN != value)
				{
					PrePropertySet("HideVEN",
                                    this.HideVEN,
                                    value);
					try 
					{
						MyDHO.HideVEN = value;
					} 
					finally 
					{
						PostPropertySet("HideVEN",
                                        value);
					}
				}
			}
		}
				
		public virtual short HomeBkgrd
		{
			get
			{
				return MyDHO.HomeBkgrd;
			}
			set
			{
				if (HomeBkgrd != value)
				{
					PrePropertySet("HomeBkgrd",
                                    this.HomeBkgrd,
                                    value);
					try 
					{
						MyDHO.HomeBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("HomeBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual short HWBkType
		{
			get
			{
				return MyDHO.HWBkType;
			}
			set
			{
				if (HWBkType != value)
				{
					PrePropertySet("HWBkType",
                                    this.HWBkType,
                                    value);
					try 
					{
						MyDHO.HWBkType = value;
					} 
					finally 
					{
						PostPropertySet("HWBkType",
                                        value);
					}
				}
			}
		}
				
		public virtual short HWTheme
		{
			get
			{
				return MyDHO.HWTheme;
			}
			set
			{
				if (HWTheme != value)
				{
					PrePropertySet("HWTheme",
                                    this.HWTheme,
                                    value);
					try 
					{
						MyDHO.HWTheme = value;
					} 
					finally 
					{
						PostPropertySet("HWTheme",
                                        value);
					}
				}
			}
		}
				
		public virtual bool InvAdj
		{
			get
			{
				return MyDHO.InvAdj;
			}
			set
			{
				if (InvAdj != value)
				{
					PrePropertySet("InvAdj",
                                    this.InvAdj,
                                    value);
					try 
					{
						MyDHO.InvAdj = value;
					} 
					finally 
					{
						PostPropertySet("InvAdj",
                                        value);
					}
				}
			}
		}
				
		public virtual short JourAppr
		{
			get
			{
				return MyDHO.JourAppr;
			}
			set
			{
				if (JourAppr != value)
				{
					PrePropertySet("JourAppr",
                                    this.JourAppr,
                                    value);
					try 
					{
						MyDHO.JourAppr = value;
					} 
					finally 
					{
						PostPropertySet("JourAppr",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// LastGSTCd is a short with no length attribute, unlike LastQSTCd and LastTaxCd, which are
		/// strings with declared length limits. Changing one of these three codes leaves the other
		/// two as they were.
		/// </summary>
		public virtual short LastGSTCd
		{
			get
			{
				return MyDHO.LastGSTCd;
			}
			set
			{
				if (LastGSTCd != value)
				{
					PrePropertySet("LastGSTCd",
                                    this.LastGSTCd,
                                    value);
					try 
					{
						MyDHO.LastGSTCd = value;
					} 
					finally 
					{
						PostPropertySet("LastGSTCd",
                                        value);
					}
				}
			}
		}

		/// <summary>
		/// The attribute records a limit of LENGTH_LAST_QST_CD, one character. The setter below
		/// performs no length check of its own and passes any string, null included, to the DHO.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_LAST_QST_CD)]
		public virtual string LastQSTCd
		{
			get
			{
				return MyDHO.LastQSTCd;
			}
			set
			{
				// String != compares contents, so assigning another string object with the same
				// characters is a no-op. Null and a non-null string count as different, so
				// switching between them makes the PrePropertySet and PostPropertySet pair.
				if (LastQSTCd != value)
				{
					PrePropertySet("LastQSTCd",
                                    this.LastQSTCd,
                                    value);
					try 
					{
						MyDHO.LastQSTCd = value;
					} 
					finally 
					{
						PostPropertySet("LastQSTCd",
                                        value);
					}
				}
			}
		}

		/// <summary>
		/// The attribute declares a two-character limit from LENGTH_LAST_TAX_CD. As with LastQSTCd,
		/// the setter itself does not measure the string, so a three-character value still reaches
		/// the DHO through it.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_LAST_TAX_CD)]
		public virtual string LastTaxCd
		{
			get
			{
				return MyDHO.LastTaxCd;
			}
			set
			{
				if (LastTaxCd != value)
				{
					PrePropertySet("LastTaxCd",
                                    this.LastTaxCd,
                                    value);
					try 
					{
						MyDHO.LastTaxCd = value;
					} 
					finally 
					{
						PostPropertySet("LastTaxCd",
                                        value);
					}
				}
			}
		}
				
		public virtual short LedgAppr
		{
			get
			{
				return MyDHO.LedgAppr;
			}
			set
			{
				if (LedgAppr != value)
				{
					PrePropertySet("LedgAppr",
                                    this.LedgAppr,
                                    value);
					try 
					{
						MyDHO.LedgAppr = value;
					} 
					finally 
					{
						PostPropertySet("LedgAppr",
                                        value);
					}
				}
			}
		}
				
		public virtual short LwinBkgrd
		{
			get
			{
				return MyDHO.LwinBkgrd;
			}
			set
			{
				if (LwinBkgrd != value)
				{
					PrePropertySet("LwinBkgrd",
                                    this.LwinBkgrd,
                                    value);
					try 
					{
						MyDHO.LwinBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("LwinBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool MenAuto
		{
			get
			{
				return MyDHO.MenAuto;
			}
			set
			{
				if (MenAuto != value)
				{
					PrePropertySet("MenAuto",
                                    this.MenAuto,
                                    value);
					try 
					{
						MyDHO.MenAuto = value;
					} 
					finally 
					{
						PostPropertySet("MenAuto",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// A bool despite the "Name" in its name. It can only switch between two states and holds
		/// no text.
		/// </summary>
		public virtual bool MyRptName
		{
			get
			{
				return MyDHO.MyRptName;
			}
			set
			{
				if (MyRptName != value)
				{
					PrePropertySet("MyRptName",
                                    this.MyRptName,
                                    value);
					try 
					{
						MyDHO.MyRptName = value;
					} 
					finally 
					{
						PostPropertySet("MyRptName",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoIconCEN
		{
			get
			{
				return MyDHO.NoIconCEN;
			}
			set
			{
				if (NoIconCEN != value)
				{
					PrePropertySet("NoIconCEN",
                                    this.NoIconCEN,
                                    value);
					try 
					{
						MyDHO.NoIconCEN = value;
					} 
					finally 
					{
						PostPropertySet("NoIconCEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoIconGEN
		{
			get
			{
				return MyDHO.NoIconGEN;
			}
			set
			{
				if (NoIconGEN != value)
				{
					PrePropertySet("NoIconGEN",
                                    this.NoIconGEN,
                                    value);
					try 
					{
						MyDHO.NoIconGEN = value;
					} 
					finally 
					{
						PostPropertySet("NoIconGEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoIconINV
		{
			get
			{
				return MyDHO.NoIconINV;
			}
			set
			{
				if (NoIconINV != value)
				{
					PrePropertySet("NoIconINV",
                                    this.NoIconINV,
                                    value);
					try 
					{
						MyDHO.NoIconINV = value;
					} 
					finally 
					{
						PostPropertySet("NoIconINV",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoIconJEN
		{
			get
			{
				return MyDHO.NoIconJEN;
			}
			set
			{
				if (NoIconJEN != value)
				{
					PrePropertySet("NoIconJEN",
                                    this.NoIconJEN,
                                    value);
					try 
					{
						MyDHO.NoIconJEN = value;
					} 
					finally 
					{
						PostPropertySet("NoIconJEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoIconMEN
		{
			get
			{
				return MyDHO.NoIconMEN;
			}
			set
			{
				if (NoIconMEN != value)
				{
					PrePropertySet("NoIconMEN",
                                    this.NoIconMEN,
                                    value);
					try 
					{
						MyDHO.NoIconMEN = value;
					} 
					finally 
					{
						PostPropertySet("NoIconMEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoIconVEN
		{
			get
			{
				return MyDHO.NoIconVEN;
			}
			set
			{
				if (NoIconVEN != value)
				{
					PrePropertySet("NoIconVEN",
                                    this.NoIconVEN,
                                    value);
					try 
					{
						MyDHO.NoIconVEN = value;
					} 
					finally 
					{
						PostPropertySet("NoIconVEN",
                                        value);
					}
				}
			}
		}
				
		public virtual bool NoTriggerAdvice
		{
			get
			{
				return MyDHO.NoTriggerAdvice;
			}
			set
			{
				if (NoTriggerAdvice != value)
				{
					PrePropertySet("NoTriggerAdvice",
                                    this.NoTriggerAdvice,
                                    value);
					try 
					{
						MyDHO.NoTriggerAdvice = value;
					} 
					finally 
					{
						PostPropertySet("NoTriggerAdvice",
                                        value);
					}
				}
			}
		}
				
		public virtual short PInvBkgrd
		{
			get
			{
				return MyDHO.PInvBkgrd;
			}
			set
			{
				if (PInvBkgrd != value)
				{
					PrePropertySet("PInvBkgrd",
                                    this.PInvBkgrd,
                                    value);
					try 
					{
						MyDHO.PInvBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("PInvBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual short POrdBkgrd
		{
			get
			{
				return MyDHO.POrdBkgrd;
			}
			set
			{
				if (POrdBkgrd != value)
				{
					PrePropertySet("POrdBkgrd",
                                    this.POrdBkgrd,
                                    value);
					try 
					{
						MyDHO.POrdBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("POrdBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual short PQteBkgrd
		{
			get
			{
				return MyDHO.PQteBkgrd;
			}
			set
			{
				if (PQteBkgrd != value)
				{
					PrePropertySet("PQteBkgrd",
                                    this.PQteBkgrd,
                                    value);
					try 
					{
						MyDHO.PQteBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("PQteBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool PRLLUD
		{
			get
			{
				return MyDHO.PRLLUD;
			}
			set
			{
				if (PRLLUD != value)
				{
					PrePropertySet("PRLLUD",
                                    this.PRLLUD,
                                    value);
					try 
					{
						MyDHO.PRLLUD = value;
					} 
					finally 
					{
						PostPropertySet("PRLLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short PRLLUS
		{
			get
			{
				return MyDHO.PRLLUS;
			}
			set
			{
				if (PRLLUS != value)
				{
					PrePropertySet("PRLLUS",
                                    this.PRLLUS,
                                    value);
					try 
					{
						MyDHO.PRLLUS = value;
					} 
					finally 
					{
						PostPropertySet("PRLLUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool PUJLUD
		{
			get
			{
				return MyDHO.PUJLUD;
			}
			set
			{
				if (PUJLUD != value)
				{
					PrePropertySet("PUJLUD",
                                    this.PUJLUD,
                                    value);
					try 
					{
						MyDHO.PUJLUD = value;
					} 
					finally 
					{
						PostPropertySet("PUJLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short PUJLUS
		{
			get
			{
				return MyDHO.PUJLUS;
			}
			set
			{
				if (PUJLUS != value)
				{
					PrePropertySet("PUJLUS",
                                    this.PUJLUS,
                                    value);
					try 
					{
						MyDHO.PUJLUS = value;
					} 
					finally 
					{
						PostPropertySet("PUJLUS",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// PUJPOQD is a flag with two short companions, PUJPOQF and PUJPOQS. SJSOQD, SJSOQF and
		/// SJSOQS repeat the same bool-short-short layout. Each member is set and merged
		/// independently.
		/// </summary>
		public virtual bool PUJPOQD
		{
			get
			{
				return MyDHO.PUJPOQD;
			}
			set
			{
				if (PUJPOQD != value)
				{
					PrePropertySet("PUJPOQD",
                                    this.PUJPOQD,
                                    value);
					try 
					{
						MyDHO.PUJPOQD = value;
					} 
					finally 
					{
						PostPropertySet("PUJPOQD",
                                        value);
					}
				}
			}
		}
				
		public virtual short PUJPOQF
		{
			get
			{
				return MyDHO.PUJPOQF;
			}
			set
			{
				if (PUJPOQF != value)
				{
					PrePropertySet("PUJPOQF",
                                    this.PUJPOQF,
                                    value);
					try 
					{
						MyDHO.PUJPOQF = value;
					} 
					finally 
					{
						PostPropertySet("PUJPOQF",
                                        value);
					}
				}
			}
		}
				
		public virtual short PUJPOQS
		{
			get
			{
				return MyDHO.PUJPOQS;
			}
			set
			{
				if (PUJPOQS != value)
				{
					PrePropertySet("PUJPOQS",
                                    this.PUJPOQS,
                                    value);
					try 
					{
						MyDHO.PUJPOQS = value;
					} 
					finally 
					{
						PostPropertySet("PUJPOQS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool PYJLUD
		{
			get
			{
				return MyDHO.PYJLUD;
			}
			set
			{
				if (PYJLUD != value)
				{
					PrePropertySet("PYJLUD",
                                    this.PYJLUD,
                                    value);
					try 
					{
						MyDHO.PYJLUD = value;
					} 
					finally 
					{
						PostPropertySet("PYJLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short PYJLUS
		{
			get
			{
				return MyDHO.PYJLUS;
			}
			set
			{
				if (PYJLUS != value)
				{
					PrePropertySet("PYJLUS",
                                    this.PYJLUS,
                                    value);
					try 
					{
						MyDHO.PYJLUS = value;
					} 
					finally 
					{
						PostPropertySet("PYJLUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool RcEntryDescending
		{
			get
			{
				return MyDHO.RcEntryDescending;
			}
			set
			{
				if (RcEntryDescending != value)
				{
					PrePropertySet("RcEntryDescending",
                                    this.RcEntryDescending,
                                    value);
					try 
					{
						MyDHO.RcEntryDescending = value;
					} 
					finally 
					{
						PostPropertySet("RcEntryDescending",
                                        value);
					}
				}
			}
		}
				
		public virtual short RcptBkgrd
		{
			get
			{
				return MyDHO.RcptBkgrd;
			}
			set
			{
				if (RcptBkgrd != value)
				{
					PrePropertySet("RcptBkgrd",
                                    this.RcptBkgrd,
                                    value);
					try 
					{
						MyDHO.RcptBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("RcptBkgrd",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// This is the only enum-typed preference. The guard compares enum values directly, and
		/// because C# enums accept any value of their underlying type by cast, a value with no
		/// named member passes the setter unchanged.
		/// </summary>
		public virtual RC_SORT_METHOD RcEntrySortMethod
		{
			get
			{
				return MyDHO.RcEntrySortMethod;
			}
			set
			{
				if (RcEntrySortMethod != value)
				{
					PrePropertySet("RcEntrySortMethod",
                                    this.RcEntrySortMethod,
                                    value);
					try 
					{
						MyDHO.RcEntrySortMethod = value;
					} 
					finally 
					{
						PostPropertySet("RcEntrySortMethod",
                                        value);
					}
				}
			}
		}
				
		public virtual bool RJLUD
		{
			get
			{
				return MyDHO.RJLUD;
			}
			set
			{
				if (RJLUD != value)
				{
					PrePropertySet("RJLUD",
                                    this.RJLUD,
                                    value);
					try 
					{
						MyDHO.RJLUD = value;
					} 
					finally 
					{
						PostPropertySet("RJLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short RJLUS
		{
			get
			{
				return MyDHO.RJLUS;
			}
			set
			{
				if (RJLUS != value)
				{
					PrePropertySet("RJLUS",
                                    this.RJLUS,
                                    value);
					try 
					{
						MyDHO.RJLUS = value;
					} 
					finally 
					{
						PostPropertySet("RJLUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool RMTLUD
		{
			get
			{
				return MyDHO.RMTLUD;
			}
			set
			{
				if (RMTLUD != value)
				{
					PrePropertySet("RMTLUD",
                                    this.RMTLUD,
                                    value);
					try 
					{
						MyDHO.RMTLUD = value;
					} 
					finally 
					{
						PostPropertySet("RMTLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short RMTLUS
		{
			get
			{
				return MyDHO.RMTLUS;
			}
			set
			{
				if (RMTLUS != value)
				{
					PrePropertySet("RMTLUS",
                                    this.RMTLUS,
                                    value);
					try 
					{
						MyDHO.RMTLUS = value;
					} 
					finally 
					{
						PostPropertySet("RMTLUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ServType
		{
			get
			{
				return MyDHO.ServType;
			}
			set
			{
				if (ServType != value)
				{
					PrePropertySet("ServType",
                                    this.ServType,
                                    value);
					try 
					{
						MyDHO.ServType = value;
					} 
					finally 
					{
						PostPropertySet("ServType",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowAct
		{
			get
			{
				return MyDHO.ShowAct;
			}
			set
			{
				if (ShowAct != value)
				{
					PrePropertySet("ShowAct",
                                    this.ShowAct,
                                    value);
					try 
					{
						MyDHO.ShowAct = value;
					} 
					finally 
					{
						PostPropertySet("ShowAct",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowBus
		{
			get
			{
				return MyDHO.ShowBus;
			}
			set
			{
				if (ShowBus != value)
				{
					PrePropertySet("ShowBus",
                                    this.ShowBus,
                                    value);
					try 
					{
						MyDHO.ShowBus = value;
					} 
					finally 
					{
						PostPropertySet("ShowBus",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowCoNm
		{
			get
			{
				return MyDHO.ShowCoNm;
			}
			set
			{
				if (ShowCoNm != value)
				{
					PrePropertySet("ShowCoNm",
                                    this.ShowCoNm,
                                    value);
					try 
					{
						MyDHO.ShowCoNm = value;
					} 
					finally 
					{
						PostPropertySet("ShowCoNm",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowGrid
		{
			get
			{
				return MyDHO.ShowGrid;
			}
			set
			{
				if (ShowGrid != value)
				{
					PrePropertySet("ShowGrid",
                                    this.ShowGrid,
                                    value);
					try 
					{
						MyDHO.ShowGrid = value;
					} 
					finally 
					{
						PostPropertySet("ShowGrid",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowInv
		{
			get
			{
				return MyDHO.ShowInv;
			}
			set
			{
				if (ShowInv != value)
				{
					PrePropertySet("ShowInv",
                                    this.ShowInv,
                                    value);
					try 
					{
						MyDHO.ShowInv = value;
					} 
					finally 
					{
						PostPropertySet("ShowInv",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowServ
		{
			get
			{
				return MyDHO.ShowServ;
			}
			set
			{
				if (ShowServ != value)
				{
					PrePropertySet("ShowServ",
                                    this.ShowServ,
                                    value);
					try 
					{
						MyDHO.ShowServ = value;
					} 
					finally 
					{
						PostPropertySet("ShowServ",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowSug
		{
			get
			{
				return MyDHO.ShowSug;
			}
			set
			{
				if (ShowSug != value)
				{
					PrePropertySet("ShowSug",
                                    this.ShowSug,
                                    value);
					try 
					{
						MyDHO.ShowSug = value;
					} 
					finally 
					{
						PostPropertySet("ShowSug",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShowTodo
		{
			get
			{
				return MyDHO.ShowTodo;
			}
			set
			{
				if (ShowTodo != value)
				{
					PrePropertySet("ShowTodo",
                                    this.ShowTodo,
                                    value);
					try 
					{
						MyDHO.ShowTodo = value;
					} 
					finally 
					{
						PostPropertySet("ShowTodo",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShwFltPrt
		{
			get
			{
				return MyDHO.ShwFltPrt;
			}
			set
			{
				if (ShwFltPrt != value)
				{
					PrePropertySet("ShwFltPrt",
                                    this.ShwFltPrt,
                                    value);
					try 
					{
						MyDHO.ShwFltPrt = value;
					} 
					finally 
					{
						PostPropertySet("ShwFltPrt",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShwInvLst
		{
			get
			{
				return MyDHO.ShwInvLst;
			}
			set
			{
				if (ShwInvLst != value)
				{
					PrePropertySet("ShwInvLst",
                                    this.ShwInvLst,
                                    value);
					try 
					{
						MyDHO.ShwInvLst = value;
					} 
					finally 
					{
						PostPropertySet("ShwInvLst",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShwLstB
		{
			get
			{
				return MyDHO.ShwLstB;
			}
			set
			{
				if (ShwLstB != value)
				{
					PrePropertySet("ShwLstB",
                                    this.ShwLstB,
                                    value);
					try 
					{
						MyDHO.ShwLstB = value;
					} 
					finally 
					{
						PostPropertySet("ShwLstB",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShwPrntOn
		{
			get
			{
				return MyDHO.ShwPrntOn;
			}
			set
			{
				if (ShwPrntOn != value)
				{
					PrePropertySet("ShwPrntOn",
                                    this.ShwPrntOn,
                                    value);
					try 
					{
						MyDHO.ShwPrntOn = value;
					} 
					finally 
					{
						PostPropertySet("ShwPrntOn",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShwSrtPrt
		{
			get
			{
				return MyDHO.ShwSrtPrt;
			}
			set
			{
				if (ShwSrtPrt != value)
				{
					PrePropertySet("ShwSrtPrt",
                                    this.ShwSrtPrt,
                                    value);
					try 
					{
						MyDHO.ShwSrtPrt = value;
					} 
					finally 
					{
						PostPropertySet("ShwSrtPrt",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ShwSTotIn
		{
			get
			{
				return MyDHO.ShwSTotIn;
			}
			set
			{
				if (ShwSTotIn != value)
				{
					PrePropertySet("ShwSTotIn",
                                    this.ShwSTotIn,
                                    value);
					try 
					{
						MyDHO.ShwSTotIn = value;
					} 
					finally 
					{
						PostPropertySet("ShwSTotIn",
                                        value);
					}
				}
			}
		}
				
		public virtual short SInvBkgrd
		{
			get
			{
				return MyDHO.SInvBkgrd;
			}
			set
			{
				if (SInvBkgrd != value)
				{
					PrePropertySet("SInvBkgrd",
                                    this.SInvBkgrd,
                                    value);
					try 
					{
						MyDHO.SInvBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("SInvBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool SJLUD
		{
			get
			{
				return MyDHO.SJLUD;
			}
			set
			{
				if (SJLUD != value)
				{
					PrePropertySet("SJLUD",
                                    this.SJLUD,
                                    value);
					try 
					{
						MyDHO.SJLUD = value;
					} 
					finally 
					{
						PostPropertySet("SJLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short SJLUS
		{
			get
			{
				return MyDHO.SJLUS;
			}
			set
			{
				if (SJLUS != value)
				{
					PrePropertySet("SJLUS",
                                    this.SJLUS,
                                    value);
					try 
					{
						MyDHO.SJLUS = value;
					} 
					finally 
					{
						PostPropertySet("SJLUS",
                                        value);
					}
				}
			}
		}
				
		public virtual bool SJSOQD
		{
			get
			{
				return MyDHO.SJSOQD;
			}
			set
			{
				if (SJSOQD != value)
				{
					PrePropertySet("SJSOQD",
                                    this.SJSOQD,
                                    value);
					try 
					{
						MyDHO.SJSOQD = value;
					} 
					finally 
					{
						PostPropertySet("SJSOQD",
                                        value);
					}
				}
			}
		}
				
		public virtual short SJSOQF
		{
			get
			{
				return MyDHO.SJSOQF;
			}
			set
			{
				if (SJSOQF != value)
				{
					PrePropertySet("SJSOQF",
                                    this.SJSOQF,
                                    value);
					try 
					{
						MyDHO.SJSOQF = value;
					} 
					finally 
					{
						PostPropertySet("SJSOQF",
                                        value);
					}
				}
			}
		}
				
		public virtual short SJSOQS
		{
			get
			{
				return MyDHO.SJSOQS;
			}
			set
			{
				if (SJSOQS != value)
				{
					PrePropertySet("SJSOQS",
                                    this.SJSOQS,
                                    value);
					try 
					{
						MyDHO.SJSOQS = value;
					} 
					finally 
					{
						PostPropertySet("SJSOQS",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// There are six BypassSearch flags: Account, Customer, Employee, Inventory, Project and
		/// Vendor. Each is stored and merged separately, so a conflict on one does not involve the
		/// others.
		/// </summary>
		public virtual bool BypassSearchAccount
		{
			get
			{
				return MyDHO.BypassSearchAccount;
			}
			set
			{
				if (BypassSearchAccount != value)
				{
					PrePropertySet("BypassSearchAccount",
                                    this.BypassSearchAccount,
                                    value);
					try 
					{
						MyDHO.BypassSearchAccount = value;
					} 
					finally 
					{
						PostPropertySet("BypassSearchAccount",
                                        value);
					}
				}
			}
		}
				
		public virtual bool BypassSearchCustomer
		{
			get
			{
				return MyDHO.BypassSearchCustomer;
			}
			set
			{
				if (BypassSearchCustomer != value)
				{
					PrePropertySet("BypassSearchCustomer",
                                    this.BypassSearchCustomer,
                                    value);
					try 
					{
						MyDHO.BypassSearchCustomer = value;
					} 
					finally 
					{
						PostPropertySet("BypassSearchCustomer",
                                        value);
					}
				}
			}
		}
				
		public virtual bool BypassSearchEmployee
		{
			get
			{
				return MyDHO.BypassSearchEmployee;
			}
			set
			{
				if (BypassSearchEmployee != value)
				{
					PrePropertySet("BypassSearchEmployee",
                                    this.BypassSearchEmployee,
                                    value);
					try 
					{
						MyDHO.BypassSearchEmployee = value;
					} 
					finally 
					{
						PostPropertySet("BypassSearchEmployee",
                                        value);
					}
				}
			}
		}
				
		public virtual bool BypassSearchInventory
		{
			get
			{
				return MyDHO.BypassSearchInventory;
			}
			set
			{
				if (BypassSearchInventory != value)
				{
					PrePropertySet("BypassSearchInventory",
                                    this.BypassSearchInventory,
                                    value);
					try 
					{
						MyDHO.BypassSearchInventory = value;
					} 
					finally 
					{
						PostPropertySet("BypassSearchInventory",
                                        value);
					}
				}
			}
		}
				
		public virtual bool BypassSearchProject
		{
			get
			{
				return MyDHO.BypassSearchProject;
			}
			set
			{
				if (BypassSearchProject != value)
				{
					PrePropertySet("BypassSearchProject",
                                    this.BypassSearchProject,
                                    value);
					try 
					{
						MyDHO.BypassSearchProject = value;
					} 
					finally 
					{
						PostPropertySet("BypassSearchProject",
                                        value);
					}
				}
			}
		}
				
		public virtual bool BypassSearchVendor
		{
			get
			{
				return MyDHO.BypassSearchVendor;
			}
			set
			{
				if (BypassSearchVendor != value)
				{
					PrePropertySet("BypassSearchVendor",
                                    this.BypassSearchVendor,
                                    value);
					try 
					{
						MyDHO.BypassSearchVendor = value;
					} 
					finally 
					{
						PostPropertySet("BypassSearchVendor",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// ShowGrid, SnapGrid and the short GridUnit are three independent fields. Setting SnapGrid
		/// does not touch ShowGrid or GridUnit.
		/// </summary>
		public virtual bool SnapGrid
		{
			get
			{
				return MyDHO.SnapGrid;
			}
			set
			{
				if (SnapGrid != value)
				{
					PrePropertySet("SnapGrid",
                                    this.SnapGrid,
                                    value);
					try 
					{
						MyDHO.SnapGrid = value;
					} 
					finally 
					{
						PostPropertySet("SnapGrid",
                                        value);
					}
				}
			}
		}
				
		public virtual short SOrdBkgrd
		{
			get
			{
				return MyDHO.SOrdBkgrd;
			}
			set
			{
				if (SOrdBkgrd != value)
				{
					PrePropertySet("SOrdBkgrd",
                                    this.SOrdBkgrd,
                                    value);
					try 
					{
						MyDHO.SOrdBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("SOrdBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual short SQteBkgrd
		{
			get
			{
				return MyDHO.SQteBkgrd;
			}
			set
			{
				if (SQteBkgrd != value)
				{
					PrePropertySet("SQteBkgrd",
                                    this.SQteBkgrd,
                                    value);
					try 
					{
						MyDHO.SQteBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("SQteBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TaskAtStr
		{
			get
			{
				return MyDHO.TaskAtStr;
			}
			set
			{
				if (TaskAtStr != value)
				{
					PrePropertySet("TaskAtStr",
                                    this.TaskAtStr,
                                    value);
					try 
					{
						MyDHO.TaskAtStr = value;
					} 
					finally 
					{
						PostPropertySet("TaskAtStr",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TaskAtUdt
		{
			get
			{
				return MyDHO.TaskAtUdt;
			}
			set
			{
				if (TaskAtUdt != value)
				{
					PrePropertySet("TaskAtUdt",
                                    this.TaskAtUdt,
                                    value);
					try 
					{
						MyDHO.TaskAtUdt = value;
					} 
					finally 
					{
						PostPropertySet("TaskAtUdt",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoAtUDt
		{
			get
			{
				return MyDHO.TodoAtUDt;
			}
			set
			{
				if (TodoAtUDt != value)
				{
					PrePropertySet("TodoAtUDt",
                                    this.TodoAtUDt,
                                    value);
					try 
					{
						MyDHO.TodoAtUDt = value;
					} 
					finally 
					{
						PostPropertySet("TodoAtUDt",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoMemo
		{
			get
			{
				return MyDHO.TodoMemo;
			}
			set
			{
				if (TodoMemo != value)
				{
					PrePropertySet("TodoMemo",
                                    this.TodoMemo,
                                    value);
					try 
					{
						MyDHO.TodoMemo = value;
					} 
					finally 
					{
						PostPropertySet("TodoMemo",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoPDue
		{
			get
			{
				return MyDHO.TodoPDue;
			}
			set
			{
				if (TodoPDue != value)
				{
					PrePropertySet("TodoPDue",
                                    this.TodoPDue,
                                    value);
					try 
					{
						MyDHO.TodoPDue = value;
					} 
					finally 
					{
						PostPropertySet("TodoPDue",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoPOrd
		{
			get
			{
				return MyDHO.TodoPOrd;
			}
			set
			{
				if (TodoPOrd != value)
				{
					PrePropertySet("TodoPOrd",
                                    this.TodoPOrd,
                                    value);
					try 
					{
						MyDHO.TodoPOrd = value;
					} 
					finally 
					{
						PostPropertySet("TodoPOrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoRand
		{
			get
			{
				return MyDHO.TodoRand;
			}
			set
			{
				if (TodoRand != value)
				{
					PrePropertySet("TodoRand",
                                    this.TodoRand,
                                    value);
					try 
					{
						MyDHO.TodoRand = value;
					} 
					finally 
					{
						PostPropertySet("TodoRand",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoRecu
		{
			get
			{
				return MyDHO.TodoRecu;
			}
			set
			{
				if (TodoRecu != value)
				{
					PrePropertySet("TodoRecu",
                                    this.TodoRecu,
                                    value);
					try 
					{
						MyDHO.TodoRecu = value;
					} 
					finally 
					{
						PostPropertySet("TodoRecu",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoSDue
		{
			get
			{
				return MyDHO.TodoSDue;
			}
			set
			{
				if (TodoSDue != value)
				{
					PrePropertySet("TodoSDue",
                                    this.TodoSDue,
                                    value);
					try 
					{
						MyDHO.TodoSDue = value;
					} 
					finally 
					{
						PostPropertySet("TodoSDue",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoSJ
		{
			get
			{
				return MyDHO.TodoSJ;
			}
			set
			{
				if (TodoSJ != value)
				{
					PrePropertySet("TodoSJ",
                                    this.TodoSJ,
                                    value);
					try 
					{
						MyDHO.TodoSJ = value;
					} 
					finally 
					{
						PostPropertySet("TodoSJ",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TodoSOrd
		{
			get
			{
				return MyDHO.TodoSOrd;
			}
			set
			{
				if (TodoSOrd != value)
				{
					PrePropertySet("TodoSOrd",
                                    this.TodoSOrd,
                                    value);
					try 
					{
						MyDHO.TodoSOrd = value;
					} 
					finally 
					{
						PostPropertySet("TodoSOrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool ApplyTranToAll
		{
			get
			{
				return MyDHO.ApplyTranToAll;
			}
			set
			{
				if (ApplyTranToAll != value)
				{
					PrePropertySet("ApplyTranToAll",
                                    this.ApplyTranToAll,
                                    value);
					try 
					{
						MyDHO.ApplyTranToAll = value;
					} 
					finally 
					{
						PostPropertySet("ApplyTranToAll",
                                        value);
					}
				}
			}
		}
				
		public virtual short TSActSort
		{
			get
			{
				return MyDHO.TSActSort;
			}
			set
			{
				if (TSActSort != value)
				{
					PrePropertySet("TSActSort",
                                    this.TSActSort,
                                    value);
					try 
					{
						MyDHO.TSActSort = value;
					} 
					finally 
					{
						PostPropertySet("TSActSort",
                                        value);
					}
				}
			}
		}
				
		public virtual short TSlpBkgrd
		{
			get
			{
				return MyDHO.TSlpBkgrd;
			}
			set
			{
				if (TSlpBkgrd != value)
				{
					PrePropertySet("TSlpBkgrd",
                                    this.TSlpBkgrd,
                                    value);
					try 
					{
						MyDHO.TSlpBkgrd = value;
					} 
					finally 
					{
						PostPropertySet("TSlpBkgrd",
                                        value);
					}
				}
			}
		}
				
		public virtual bool TSLUD
		{
			get
			{
				return MyDHO.TSLUD;
			}
			set
			{
				if (TSLUD != value)
				{
					PrePropertySet("TSLUD",
                                    this.TSLUD,
                                    value);
					try 
					{
						MyDHO.TSLUD = value;
					} 
					finally 
					{
						PostPropertySet("TSLUD",
                                        value);
					}
				}
			}
		}
				
		public virtual short TSLUS
		{
			get
			{
				return MyDHO.TSLUS;
			}
			set
			{
				if (TSLUS != value)
				{
					PrePropertySet("TSLUS",
                                    this.TSLUS,
                                    value);
					try 
					{
						MyDHO.TSLUS = value;
					} 
					finally 
					{
						PostPropertySet("TSLUS",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// UserId also serves as the lookup value: Load() passes it as the key, the int constructor
		/// writes it, and ResetAsAddedInternal zeroes it. Setting it through this property runs the
		/// hooks and changes the row that the next Load() will look for.
		/// </summary>
		public virtual int UserId
		{
			get
			{
				return MyDHO.UserId;
			}
			set
			{
				if (UserId != value)
				{
					PrePropertySet("UserId",
                                    this.UserId,
                                    value);
					try 
					{
						MyDHO.UserId = value;
					} 
					finally 
					{
						PostPropertySet("UserId",
                                        value);
					}
				}
			}
		}
				
		/// <summary>
		/// The last stored preference. Merge ends its field-by-field pass with this field before
		/// calling PerformSpecialMerging.
		/// </summary>
		public virtual short XLLang
		{
			get
			{
				return MyDHO.XLLang;
			}
			set
			{
				if (XLLang != value)
				{
					PrePropertySet("XLLang",
                                    this.XLLang,
                                    value);
					try 
					{
						MyDHO.XLLang = value;
					} 
					finally 
					{
						PostPropertySet("XLLang",
                                        value);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns an int corresponding to the last used PID and locks the table.
		/// </summary>
		/// <returns>Int32</returns>
		public override Int32 LockNextPID()
		{
			// Passes the global operation from ConnectionManager, the same operation object that
			// the static helpers below pass, and returns the DLO's number without any further step
			// here.
			return Sage.Simply.DataAccess.UserPreferenceDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns a Int32 representing the next available PID.
		/// </summary>
		/// <returns>Int32</returns>
		public override Int32 GetNextPID()
		{
			// Uses the same DLO and operation as LockNextPID but calls GetNextPID. The DLO's
			// result is returned as is.
			return Sage.Simply.DataAccess.UserPreferenceDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// No instance data is passed, only the global operation, so every UserPreference object
		/// gets the answer for the same call, whatever its own fields hold.
		/// </summary>
		public override bool IsStatusChanged()
		{
			return Sage.Simply.DataAccess.UserPreferenceDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
					
		/// <summary>
		/// Returns a new object from the parameterless constructor, with MergeRule set to None and
		/// nothing loaded.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new UserPreference();
		}

		/// <summary>
		/// Supplying UserPreferenceDHO here keeps the MyDHO cast valid for DHOs made by this
		/// factory.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
		    return new Sage.Simply.DataAccess.UserPreferenceDHO();
		}

		/// <summary>
		/// Uses the UserId already in the DHO as the key, for example one set by the int
		/// constructor, and hands it to Load(int).
		/// </summary>
		public override bool Load()
		{
			bool loadSuccessful = Load(MyDHO.UserId);
			if (loadSuccessful) 
			{
				// Load(int) has already made this call when it succeeds, so a successful Load()
				// makes the PostPropertySet("", null) call twice.
				PostPropertySet("", null);
			}
			return loadSuccessful;
		}

		/// <summary>
		/// Wraps the id in the same KeyInfo&lt;Int32&gt; key type that Load(int) uses. Unlike
		/// Load(int), no PostPropertySet call follows here.
		/// </summary>
		public bool LoadWithChildren(int userId)
		{
			return LoadWithChildren(new KeyInfo<Int32>(userId));
		}

        /// <summary>
        /// Every constructor sets MergeRule to None after the base constructor has run, so all four
        /// ways of creating this object start with the same merge rule.
        /// </summary>
        public UserPreference()
		{
			MergeRule = TableMergeRule.None;
		}
		
		/// <summary>
		/// Passes the parent and property name straight to the base constructor; the only step of
		/// its own is setting the merge rule.
		/// </summary>
		public UserPreference(ITracksChanges parent, string parentPropertyName) : base (parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.None;
		}

        public UserPreference(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.UserPreferenceDHO dho)
            : base(parent, parentPropertyName)
		{
            // SetDHO comes first, so every property on the new object reads from the supplied DHO,
            // with no setter calls and no hooks.
            SetDHO (dho);
			MergeRule = TableMergeRule.None;
		}

        public UserPreference(Int32 userId)
		{
			// Writes UserId straight to the DHO instead of through the UserId property, so
			// construction makes no PrePropertySet or PostPropertySet call. Instance relies on
			// this constructor before calling LoadSetting.
			MyDHO.UserId = userId;
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Only forwards to the base version; nothing is added here.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// After the base reset, the key field is cleared directly on the DHO. This bypasses
			// the UserId setter and its hooks, so the zeroing makes no PrePropertySet or
			// PostPropertySet call.
			MyDHO.UserId = 0;
		}

		/// <summary>
		/// For each field, one of three things happens. A field with no recorded original takes the
		/// disk value when the two differ. A field whose original still equals the disk value keeps
		/// its local value. A field with a recorded original throws MergePropertyException when
		/// both that original and the local value differ from disk. Worked with ShortcutId1:
		/// original 3, local 5, disk 7 throws; original 3, local 5, disk 3 keeps 5; no original,
		/// local 3, disk 7 becomes 7.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			UserPreference fromDiskTyped = fromDisk as UserPreference;
			// A null fromDisk, or one of another type, fails the as-cast. It is rejected with
			// "none" as the field name before any field is compared or changed.
			if (fromDiskTyped == null)
			{
				throw new MergePropertyException("UserPreference", "none", this, null);
			}
			// original is reused for every field. When GetOriginalFieldValue reports no original,
			// the following lines replace the value with the current one, so a value left over
			// from the previous field is never compared.
			bool hasOriginal;
			Object original = null;
			// hasOriginal decides whether a conflict is possible. Without a recorded original the
			// local value stands in as the original, so that field can only adopt the disk value
			// and never throws.
			hasOriginal = GetOriginalFieldValue("AccOptCEN", ref original);
			if (!hasOriginal)
			{
				original = AccOptCEN;
			}
			// A disk value equal to the original means the disk side has not moved, so the local
			// value stays. Example: original false, local true, disk false keeps true.
			if (!object.Equals(original, fromDiskTyped.AccOptCEN))
			{
				// The disk side has moved, so this throws when the local value also differs from
				// disk. If the local value already equals disk, the else branch assigns an equal
				// value, which the setter's guard turns into a no-op.
				if (hasOriginal && !object.Equals(this.AccOptCEN, fromDiskTyped.AccOptCEN))
				{
					// The exception carries the class name, the field name, then the local and
					// disk values, e.g. ("UserPreference", "AccOptCEN", true, false). Fields
					// handled before this one keep any disk values already adopted; later fields
					// are not examined.
					throw new MergePropertyException("UserPreference", "AccOptCEN", this.AccOptCEN, fromDiskTyped.AccOptCEN);
				}
				else
				{
					// Adoption goes through the property setter, so each field taken from disk
					// with a different value makes its usual PrePropertySet and PostPropertySet
					// calls.
					this.AccOptCEN =
                        fromDiskTyped.AccOptCEN;
				}
			}
			// Every remaining block repeats this test with its own name literal. That string is
			// the only thing telling GetOriginalFieldValue which field to look up, so it must
			// match the property being read in the same block.
			hasOriginal = GetOriginalFieldValue("AccOptGEN", ref original);
			if (!hasOriginal)
			{
				original = AccOptGEN;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptGEN))
			{
				if (hasOriginal && !object.Equals(this.AccOptGEN, fromDiskTyped.AccOptGEN))
				{
					throw new MergePropertyException("UserPreference", "AccOptGEN", this.AccOptGEN, fromDiskTyped.AccOptGEN);
				}
				else
				{
					this.AccOptGEN =
                        fromDiskTyped.AccOptGEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("AccOptINV", ref original);
			if (!hasOriginal)
			{
				original = AccOptINV;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptINV))
			{
				if (hasOriginal && !object.Equals(this.AccOptINV, fromDiskTyped.AccOptINV))
				{
					throw new MergePropertyException("UserPreference", "AccOptINV", this.AccOptINV, fromDiskTyped.AccOptINV);
				}
				else
				{
					this.AccOptINV =
                        fromDiskTyped.AccOptINV;
				}
			}
			hasOriginal = GetOriginalFieldValue("AccOptJEN", ref original);
			if (!hasOriginal)
			{
				original = AccOptJEN;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptJEN))
			{
				if (hasOriginal && !object.Equals(this.AccOptJEN, fromDiskTyped.AccOptJEN))
				{
					throw new MergePropertyException("UserPreference", "AccOptJEN", this.AccOptJEN, fromDiskTyped.AccOptJEN);
				}
				else
				{
					this.AccOptJEN =
                        fromDiskTyped.AccOptJEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("AccOptMEN", ref original);
			if (!hasOriginal)
			{
				original = AccOptMEN;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptMEN))
			{
				if (hasOriginal && !object.Equals(this.AccOptMEN, fromDiskTyped.AccOptMEN))
				{
					throw new MergePropertyException("UserPreference", "AccOptMEN", this.AccOptMEN, fromDiskTyped.AccOptMEN);
				}
				else
				{
					this.AccOptMEN =
                        fromDiskTyped.AccOptMEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("AccOptTAX", ref original);
			if (!hasOriginal)
			{
				original = AccOptTAX;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptTAX))
			{
				if (hasOriginal && !object.Equals(this.AccOptTAX, fromDiskTyped.AccOptTAX))
				{
					throw new MergePropertyException("UserPreference", "AccOptTAX", this.AccOptTAX, fromDiskTyped.AccOptTAX);
				}
				else
				{
					this.AccOptTAX =
                        fromDiskTyped.AccOptTAX;
				}
			}
			hasOriginal = GetOriginalFieldValue("AccOptTRD", ref original);
			if (!hasOriginal)
			{
				original = AccOptTRD;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptTRD))
			{
				if (hasOriginal && !object.Equals(this.AccOptTRD, fromDiskTyped.AccOptTRD))
				{
					throw new MergePropertyException("UserPreference", "AccOptTRD", this.AccOptTRD, fromDiskTyped.AccOptTRD);
				}
				else
				{
					this.AccOptTRD =
                        fromDiskTyped.AccOptTRD;
				}
			}
			hasOriginal = GetOriginalFieldValue("AccOptVEN", ref original);
			if (!hasOriginal)
			{
				original = AccOptVEN;
			}
			if (!object.Equals(original, fromDiskTyped.AccOptVEN))
			{
				if (hasOriginal && !object.Equals(this.AccOptVEN, fromDiskTyped.AccOptVEN))
				{
					throw new MergePropertyException("UserPreference", "AccOptVEN", this.AccOptVEN, fromDiskTyped.AccOptVEN);
				}
				else
				{
					this.AccOptVEN =
                        fromDiskTyped.AccOptVEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("AcctTerms", ref original);
			if (!hasOriginal)
			{
				original = AcctTerms;
			}
			if (!object.Equals(original, fromDiskTyped.AcctTerms))
			{
				if (hasOriginal && !object.Equals(this.AcctTerms, fromDiskTyped.AcctTerms))
				{
					throw new MergePropertyException("UserPreference", "AcctTerms", this.AcctTerms, fromDiskTyped.AcctTerms);
				}
				else
				{
					this.AcctTerms =
                        fromDiskTyped.AcctTerms;
				}
			}
			hasOriginal = GetOriginalFieldValue("ActType", ref original);
			if (!hasOriginal)
			{
				original = ActType;
			}
			if (!object.Equals(original, fromDiskTyped.ActType))
			{
				if (hasOriginal && !object.Equals(this.ActType, fromDiskTyped.ActType))
				{
					throw new MergePropertyException("UserPreference", "ActType", this.ActType, fromDiskTyped.ActType);
				}
				else
				{
					this.ActType =
                        fromDiskTyped.ActType;
				}
			}
			hasOriginal = GetOriginalFieldValue("AlwaysSave", ref original);
			if (!hasOriginal)
			{
				original = AlwaysSave;
			}
			if (!object.Equals(original, fromDiskTyped.AlwaysSave))
			{
				if (hasOriginal && !object.Equals(this.AlwaysSave, fromDiskTyped.AlwaysSave))
				{
					throw new MergePropertyException("UserPreference", "AlwaysSave", this.AlwaysSave, fromDiskTyped.AlwaysSave);
				}
				else
				{
					this.AlwaysSave =
                        fromDiskTyped.AlwaysSave;
				}
			}
			hasOriginal = GetOriginalFieldValue("APYJLUD", ref original);
			if (!hasOriginal)
			{
				original = APYJLUD;
			}
			if (!object.Equals(original, fromDiskTyped.APYJLUD))
			{
				if (hasOriginal && !object.Equals(this.APYJLUD, fromDiskTyped.APYJLUD))
				{
					throw new MergePropertyException("UserPreference", "APYJLUD", this.APYJLUD, fromDiskTyped.APYJLUD);
				}
				else
				{
					this.APYJLUD =
                        fromDiskTyped.APYJLUD;
				}
			}
			// Worked with a short: no original recorded, local 2, disk 4. original becomes 2, 2
			// differs from 4, and hasOriginal is false, so APYJLUS is set to 4 through the setter.
			hasOriginal = GetOriginalFieldValue("APYJLUS", ref original);
			if (!hasOriginal)
			{
				original = APYJLUS;
			}
			if (!object.Equals(original, fromDiskTyped.APYJLUS))
			{
				if (hasOriginal && !object.Equals(this.APYJLUS, fromDiskTyped.APYJLUS))
				{
					throw new MergePropertyException("UserPreference", "APYJLUS", this.APYJLUS, fromDiskTyped.APYJLUS);
				}
				else
				{
					this.APYJLUS =
                        fromDiskTyped.APYJLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("AutoRefreshList", ref original);
			if (!hasOriginal)
			{
				original = AutoRefreshList;
			}
			if (!object.Equals(original, fromDiskTyped.AutoRefreshList))
			{
				if (hasOriginal && !object.Equals(this.AutoRefreshList, fromDiskTyped.AutoRefreshList))
				{
					throw new MergePropertyException("UserPreference", "AutoRefreshList", this.AutoRefreshList, fromDiskTyped.AutoRefreshList);
				}
				else
				{
					this.AutoRefreshList =
                        fromDiskTyped.AutoRefreshList;
				}
			}
			hasOriginal = GetOriginalFieldValue("BldFromIA", ref original);
			if (!hasOriginal)
			{
				original = BldFromIA;
			}
			if (!object.Equals(original, fromDiskTyped.BldFromIA))
			{
				if (hasOriginal && !object.Equals(this.BldFromIA, fromDiskTyped.BldFromIA))
				{
					throw new MergePropertyException("UserPreference", "BldFromIA", this.BldFromIA, fromDiskTyped.BldFromIA);
				}
				else
				{
					this.BldFromIA =
                        fromDiskTyped.BldFromIA;
				}
			}
			hasOriginal = GetOriginalFieldValue("PageBreakByAccount", ref original);
			if (!hasOriginal)
			{
				original = PageBreakByAccount;
			}
			if (!object.Equals(original, fromDiskTyped.PageBreakByAccount))
			{
				if (hasOriginal && !object.Equals(this.PageBreakByAccount, fromDiskTyped.PageBreakByAccount))
				{
					throw new MergePropertyException("UserPreference", "PageBreakByAccount", this.PageBreakByAccount, fromDiskTyped.PageBreakByAccount);
				}
				else
				{
					this.PageBreakByAccount =
                        fromDiskTyped.PageBreakByAccount;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShortcutId1", ref original);
			if (!hasOriginal)
			{
				original = ShortcutId1;
			}
			if (!object.Equals(original, fromDiskTyped.ShortcutId1))
			{
				if (hasOriginal && !object.Equals(this.ShortcutId1, fromDiskTyped.ShortcutId1))
				{
					throw new MergePropertyException("UserPreference", "ShortcutId1", this.ShortcutId1, fromDiskTyped.ShortcutId1);
				}
				else
				{
					this.ShortcutId1 =
                        fromDiskTyped.ShortcutId1;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShortcutId2", ref original);
			if (!hasOriginal)
			{
				original = ShortcutId2;
			}
			if (!object.Equals(original, fromDiskTyped.ShortcutId2))
			{
				if (hasOriginal && !object.Equals(this.ShortcutId2, fromDiskTyped.ShortcutId2))
				{
					throw new MergePropertyException("UserPreference", "ShortcutId2", this.ShortcutId2, fromDiskTyped.ShortcutId2);
				}
				else
				{
					this.ShortcutId2 =
                        fromDiskTyped.ShortcutId2;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShortcutId3", ref original);
			if (!hasOriginal)
			{
				original = ShortcutId3;
			}
			if (!object.Equals(original, fromDiskTyped.ShortcutId3))
			{
				if (hasOriginal && !object.Equals(this.ShortcutId3, fromDiskTyped.ShortcutId3))
				{
					throw new MergePropertyException("UserPreference", "ShortcutId3", this.ShortcutId3, fromDiskTyped.ShortcutId3);
				}
				else
				{
					this.ShortcutId3 =
                        fromDiskTyped.ShortcutId3;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShortcutId4", ref original);
			if (!hasOriginal)
			{
				original = ShortcutId4;
			}
			if (!object.Equals(original, fromDiskTyped.ShortcutId4))
			{
				if (hasOriginal && !object.Equals(this.ShortcutId4, fromDiskTyped.ShortcutId4))
				{
					throw new MergePropertyException("UserPreference", "ShortcutId4", this.ShortcutId4, fromDiskTyped.ShortcutId4);
				}
				else
				{
					this.ShortcutId4 =
                        fromDiskTyped.ShortcutId4;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShortcutId5", ref original);
			if (!hasOriginal)
			{
				original = ShortcutId5;
			}
			if (!object.Equals(original, fromDiskTyped.ShortcutId5))
			{
				if (hasOriginal && !object.Equals(this.ShortcutId5, fromDiskTyped.ShortcutId5))
				{
					throw new MergePropertyException("UserPreference", "ShortcutId5", this.ShortcutId5, fromDiskTyped.ShortcutId5);
				}
				else
				{
					this.ShortcutId5 =
                        fromDiskTyped.ShortcutId5;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShortcutId6", ref original);
			if (!hasOriginal)
			{
				original = ShortcutId6;
			}
			if (!object.Equals(original, fromDiskTyped.ShortcutId6))
			{
				if (hasOriginal && !object.Equals(this.ShortcutId6, fromDiskTyped.ShortcutId6))
				{
					throw new MergePropertyException("UserPreference", "ShortcutId6", this.ShortcutId6, fromDiskTyped.ShortcutId6);
				}
				else
				{
					this.ShortcutId6 =
                        fromDiskTyped.ShortcutId6;
				}
			}
			hasOriginal = GetOriginalFieldValue("CBLUD", ref original);
			if (!hasOriginal)
			{
				original = CBLUD;
			}
			if (!object.Equals(original, fromDiskTyped.CBLUD))
			{
				if (hasOriginal && !object.Equals(this.CBLUD, fromDiskTyped.CBLUD))
				{
					throw new MergePropertyException("UserPreference", "CBLUD", this.CBLUD, fromDiskTyped.CBLUD);
				}
				else
				{
					this.CBLUD =
                        fromDiskTyped.CBLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("CBLUS", ref original);
			if (!hasOriginal)
			{
				original = CBLUS;
			}
			if (!object.Equals(original, fromDiskTyped.CBLUS))
			{
				if (hasOriginal && !object.Equals(this.CBLUS, fromDiskTyped.CBLUS))
				{
					throw new MergePropertyException("UserPreference", "CBLUS", this.CBLUS, fromDiskTyped.CBLUS);
				}
				else
				{
					this.CBLUS =
                        fromDiskTyped.CBLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("ChqBkgrd", ref original);
			if (!hasOriginal)
			{
				original = ChqBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.ChqBkgrd))
			{
				if (hasOriginal && !object.Equals(this.ChqBkgrd, fromDiskTyped.ChqBkgrd))
				{
					throw new MergePropertyException("UserPreference", "ChqBkgrd", this.ChqBkgrd, fromDiskTyped.ChqBkgrd);
				}
				else
				{
					this.ChqBkgrd =
                        fromDiskTyped.ChqBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("CompBack", ref original);
			if (!hasOriginal)
			{
				original = CompBack;
			}
			if (!object.Equals(original, fromDiskTyped.CompBack))
			{
				if (hasOriginal && !object.Equals(this.CompBack, fromDiskTyped.CompBack))
				{
					throw new MergePropertyException("UserPreference", "CompBack", this.CompBack, fromDiskTyped.CompBack);
				}
				else
				{
					this.CompBack =
                        fromDiskTyped.CompBack;
				}
			}
			hasOriginal = GetOriginalFieldValue("DblClkHW", ref original);
			if (!hasOriginal)
			{
				original = DblClkHW;
			}
			if (!object.Equals(original, fromDiskTyped.DblClkHW))
			{
				if (hasOriginal && !object.Equals(this.DblClkHW, fromDiskTyped.DblClkHW))
				{
					throw new MergePropertyException("UserPreference", "DblClkHW", this.DblClkHW, fromDiskTyped.DblClkHW);
				}
				else
				{
					this.DblClkHW =
                        fromDiskTyped.DblClkHW;
				}
			}
			hasOriginal = GetOriginalFieldValue("DSlip", ref original);
			if (!hasOriginal)
			{
				original = DSlip;
			}
			if (!object.Equals(original, fromDiskTyped.DSlip))
			{
				if (hasOriginal && !object.Equals(this.DSlip, fromDiskTyped.DSlip))
				{
					throw new MergePropertyException("UserPreference", "DSlip", this.DSlip, fromDiskTyped.DSlip);
				}
				else
				{
					this.DSlip =
                        fromDiskTyped.DSlip;
				}
			}
			hasOriginal = GetOriginalFieldValue("EnterDep", ref original);
			if (!hasOriginal)
			{
				original = EnterDep;
			}
			if (!object.Equals(original, fromDiskTyped.EnterDep))
			{
				if (hasOriginal && !object.Equals(this.EnterDep, fromDiskTyped.EnterDep))
				{
					throw new MergePropertyException("UserPreference", "EnterDep", this.EnterDep, fromDiskTyped.EnterDep);
				}
				else
				{
					this.EnterDep =
                        fromDiskTyped.EnterDep;
				}
			}
			hasOriginal = GetOriginalFieldValue("EnterPrep", ref original);
			if (!hasOriginal)
			{
				original = EnterPrep;
			}
			if (!object.Equals(original, fromDiskTyped.EnterPrep))
			{
				if (hasOriginal && !object.Equals(this.EnterPrep, fromDiskTyped.EnterPrep))
				{
					throw new MergePropertyException("UserPreference", "EnterPrep", this.EnterPrep, fromDiskTyped.EnterPrep);
				}
				else
				{
					this.EnterPrep =
                        fromDiskTyped.EnterPrep;
				}
			}
			hasOriginal = GetOriginalFieldValue("GJLookupDescending", ref original);
			if (!hasOriginal)
			{
				original = GJLookupDescending;
			}
			if (!object.Equals(original, fromDiskTyped.GJLookupDescending))
			{
				if (hasOriginal && !object.Equals(this.GJLookupDescending, fromDiskTyped.GJLookupDescending))
				{
					throw new MergePropertyException("UserPreference", "GJLookupDescending", this.GJLookupDescending, fromDiskTyped.GJLookupDescending);
				}
				else
				{
					this.GJLookupDescending =
                        fromDiskTyped.GJLookupDescending;
				}
			}
			// No original, local 1, disk 1: original becomes 1, which equals disk, so the block
			// does nothing and no setter runs.
			hasOriginal = GetOriginalFieldValue("GJLookupSortType", ref original);
			if (!hasOriginal)
			{
				original = GJLookupSortType;
			}
			if (!object.Equals(original, fromDiskTyped.GJLookupSortType))
			{
				if (hasOriginal && !object.Equals(this.GJLookupSortType, fromDiskTyped.GJLookupSortType))
				{
					throw new MergePropertyException("UserPreference", "GJLookupSortType", this.GJLookupSortType, fromDiskTyped.GJLookupSortType);
				}
				else
				{
					this.GJLookupSortType =
                        fromDiskTyped.GJLookupSortType;
				}
			}
			hasOriginal = GetOriginalFieldValue("GridUnit", ref original);
			if (!hasOriginal)
			{
				original = GridUnit;
			}
			if (!object.Equals(original, fromDiskTyped.GridUnit))
			{
				if (hasOriginal && !object.Equals(this.GridUnit, fromDiskTyped.GridUnit))
				{
					throw new MergePropertyException("UserPreference", "GridUnit", this.GridUnit, fromDiskTyped.GridUnit);
				}
				else
				{
					this.GridUnit =
                        fromDiskTyped.GridUnit;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideCEN", ref original);
			if (!hasOriginal)
			{
				original = HideCEN;
			}
			if (!object.Equals(original, fromDiskTyped.HideCEN))
			{
				if (hasOriginal && !object.Equals(this.HideCEN, fromDiskTyped.HideCEN))
				{
					throw new MergePropertyException("UserPreference", "HideCEN", this.HideCEN, fromDiskTyped.HideCEN);
				}
				else
				{
					this.HideCEN =
                        fromDiskTyped.HideCEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideGEN", ref original);
			if (!hasOriginal)
			{
				original = HideGEN;
			}
			if (!object.Equals(original, fromDiskTyped.HideGEN))
			{
				if (hasOriginal && !object.Equals(this.HideGEN, fromDiskTyped.HideGEN))
				{
					throw new MergePropertyException("UserPreference", "HideGEN", this.HideGEN, fromDiskTyped.HideGEN);
				}
				else
				{
					this.HideGEN =
                        fromDiskTyped.HideGEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideINV", ref original);
			if (!hasOriginal)
			{
				original = HideINV;
			}
			if (!object.Equals(original, fromDiskTyped.HideINV))
			{
				if (hasOriginal && !object.Equals(this.HideINV, fromDiskTyped.HideINV))
				{
					throw new MergePropertyException("UserPreference", "HideINV", this.HideINV, fromDiskTyped.HideINV);
				}
				else
				{
					this.HideINV =
                        fromDiskTyped.HideINV;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideJEN", ref original);
			if (!hasOriginal)
			{
				original = HideJEN;
			}
			if (!object.Equals(original, fromDiskTyped.HideJEN))
			{
				if (hasOriginal && !object.Equals(this.HideJEN, fromDiskTyped.HideJEN))
				{
					throw new MergePropertyException("UserPreference", "HideJEN", this.HideJEN, fromDiskTyped.HideJEN);
				}
				else
				{
					this.HideJEN =
                        fromDiskTyped.HideJEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideMEN", ref original);
			if (!hasOriginal)
			{
				original = HideMEN;
			}
			if (!object.Equals(original, fromDiskTyped.HideMEN))
			{
				if (hasOriginal && !object.Equals(this.HideMEN, fromDiskTyped.HideMEN))
				{
					throw new MergePropertyException("UserPreference", "HideMEN", this.HideMEN, fromDiskTyped.HideMEN);
				}
				else
				{
					this.HideMEN =
                        fromDiskTyped.HideMEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideMYBUS", ref original);
			if (!hasOriginal)
			{
				original = HideMYBUS;
			}
			if (!object.Equals(original, fromDiskTyped.HideMYBUS))
			{
				if (hasOriginal && !object.Equals(this.HideMYBUS, fromDiskTyped.HideMYBUS))
				{
					throw new MergePropertyException("UserPreference", "HideMYBUS", this.HideMYBUS, fromDiskTyped.HideMYBUS);
				}
				else
				{
					this.HideMYBUS =
                        fromDiskTyped.HideMYBUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideTIM", ref original);
			if (!hasOriginal)
			{
				original = HideTIM;
			}
			if (!object.Equals(original, fromDiskTyped.HideTIM))
			{
				if (hasOriginal && !object.Equals(this.HideTIM, fromDiskTyped.HideTIM))
				{
					throw new MergePropertyException("UserPreference", "HideTIM", this.HideTIM, fromDiskTyped.HideTIM);
				}
				else
				{
					this.HideTIM =
                        fromDiskTyped.HideTIM;
				}
			}
			hasOriginal = GetOriginalFieldValue("HideVEN", ref original);
			if (!hasOriginal)
			{
				original = HideVEN;
			}
			if (!object.Equals(original, fromDiskTyped.HideVEN))
			{
				if (hasOriginal && !object.Equals(this.HideVEN, fromDiskTyped.HideVEN))
				{
					throw new MergePropertyException("UserPreference", "HideVEN", this.HideVEN, fromDiskTyped.HideVEN);
				}
				else
				{
					this.HideVEN =
                        fromDiskTyped.HideVEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("HomeBkgrd", ref original);
			if (!hasOriginal)
			{
				original = HomeBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.HomeBkgrd))
			{
				if (hasOriginal && !object.Equals(this.HomeBkgrd, fromDiskTyped.HomeBkgrd))
				{
					throw new MergePropertyException("UserPreference", "HomeBkgrd", this.HomeBkgrd, fromDiskTyped.HomeBkgrd);
				}
				else
				{
					this.HomeBkgrd =
                        fromDiskTyped.HomeBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("HWBkType", ref original);
			if (!hasOriginal)
			{
				original = HWBkType;
			}
			if (!object.Equals(original, fromDiskTyped.HWBkType))
			{
				if (hasOriginal && !object.Equals(this.HWBkType, fromDiskTyped.HWBkType))
				{
					throw new MergePropertyException("UserPreference", "HWBkType", this.HWBkType, fromDiskTyped.HWBkType);
				}
				else
				{
					this.HWBkType =
                        fromDiskTyped.HWBkType;
				}
			}
			hasOriginal = GetOriginalFieldValue("HWTheme", ref original);
			if (!hasOriginal)
			{
				original = HWTheme;
			}
			if (!object.Equals(original, fromDiskTyped.HWTheme))
			{
				if (hasOriginal && !object.Equals(this.HWTheme, fromDiskTyped.HWTheme))
				{
					throw new MergePropertyException("UserPreference", "HWTheme", this.HWTheme, fromDiskTyped.HWTheme);
				}
				else
				{
					this.HWTheme =
                        fromDiskTyped.HWTheme;
				}
			}
			hasOriginal = GetOriginalFieldValue("InvAdj", ref original);
			if (!hasOriginal)
			{
				original = InvAdj;
			}
			if (!object.Equals(original, fromDiskTyped.InvAdj))
			{
				if (hasOriginal && !object.Equals(this.InvAdj, fromDiskTyped.InvAdj))
				{
					throw new MergePropertyException("UserPreference", "InvAdj", this.InvAdj, fromDiskTyped.InvAdj);
				}
				else
				{
					this.InvAdj =
                        fromDiskTyped.InvAdj;
				}
			}
			// Original 1, local 1, disk 2: the original differs from disk, hasOriginal is true and
			// the local value differs from disk, so this throws even though the local value never
			// moved from its recorded original.
			hasOriginal = GetOriginalFieldValue("JourAppr", ref original);
			if (!hasOriginal)
			{
				original = JourAppr;
			}
			if (!object.Equals(original, fromDiskTyped.JourAppr))
			{
				if (hasOriginal && !object.Equals(this.JourAppr, fromDiskTyped.JourAppr))
				{
					throw new MergePropertyException("UserPreference", "JourAppr", this.JourAppr, fromDiskTyped.JourAppr);
				}
				else
				{
					this.JourAppr =
                        fromDiskTyped.JourAppr;
				}
			}
			hasOriginal = GetOriginalFieldValue("LastGSTCd", ref original);
			if (!hasOriginal)
			{
				original = LastGSTCd;
			}
			if (!object.Equals(original, fromDiskTyped.LastGSTCd))
			{
				if (hasOriginal && !object.Equals(this.LastGSTCd, fromDiskTyped.LastGSTCd))
				{
					throw new MergePropertyException("UserPreference", "LastGSTCd", this.LastGSTCd, fromDiskTyped.LastGSTCd);
				}
				else
				{
					this.LastGSTCd =
                        fromDiskTyped.LastGSTCd;
				}
			}
			// object.Equals on strings compares contents. Original "A", local "B", disk "C"
			// throws. No original, local "A", disk "C" adopts "C". A null on only one side counts
			// as a difference.
			hasOriginal = GetOriginalFieldValue("LastQSTCd", ref original);
			if (!hasOriginal)
			{
				original = LastQSTCd;
			}
			if (!object.Equals(original, fromDiskTyped.LastQSTCd))
			{
				if (hasOriginal && !object.Equals(this.LastQSTCd, fromDiskTyped.LastQSTCd))
				{
					throw new MergePropertyException("UserPreference", "LastQSTCd", this.LastQSTCd, fromDiskTyped.LastQSTCd);
				}
				else
				{
					this.LastQSTCd =
                        fromDiskTyped.LastQSTCd;
				}
			}
			// Merge copies the disk string through the setter, which has no length check. With no
			// original recorded, a disk value longer than the declared two characters therefore
			// replaces the local one.
			hasOriginal = GetOriginalFieldValue("LastTaxCd", ref original);
			if (!hasOriginal)
			{
				original = LastTaxCd;
			}
			if (!object.Equals(original, fromDiskTyped.LastTaxCd))
			{
				if (hasOriginal && !object.Equals(this.LastTaxCd, fromDiskTyped.LastTaxCd))
				{
					throw new MergePropertyException("UserPreference", "LastTaxCd", this.LastTaxCd, fromDiskTyped.LastTaxCd);
				}
				else
				{
					this.LastTaxCd =
                        fromDiskTyped.LastTaxCd;
				}
			}
			hasOriginal = GetOriginalFieldValue("LedgAppr", ref original);
			if (!hasOriginal)
			{
				original = LedgAppr;
			}
			if (!object.Equals(original, fromDiskTyped.LedgAppr))
			{
				if (hasOriginal && !object.Equals(this.LedgAppr, fromDiskTyped.LedgAppr))
				{
					throw new MergePropertyException("UserPreference", "LedgAppr", this.LedgAppr, fromDiskTyped.LedgAppr);
				}
				else
				{
					this.LedgAppr =
                        fromDiskTyped.LedgAppr;
				}
			}
			hasOriginal = GetOriginalFieldValue("LwinBkgrd", ref original);
			if (!hasOriginal)
			{
				original = LwinBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.LwinBkgrd))
			{
				if (hasOriginal && !object.Equals(this.LwinBkgrd, fromDiskTyped.LwinBkgrd))
				{
					throw new MergePropertyException("UserPreference", "LwinBkgrd", this.LwinBkgrd, fromDiskTyped.LwinBkgrd);
				}
				else
				{
					this.LwinBkgrd =
                        fromDiskTyped.LwinBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("MenAuto", ref original);
			if (!hasOriginal)
			{
				original = MenAuto;
			}
			if (!object.Equals(original, fromDiskTyped.MenAuto))
			{
				if (hasOriginal && !object.Equals(this.MenAuto, fromDiskTyped.MenAuto))
				{
					throw new MergePropertyException("UserPreference", "MenAuto", this.MenAuto, fromDiskTyped.MenAuto);
				}
				else
				{
					this.MenAuto =
                        fromDiskTyped.MenAuto;
				}
			}
			hasOriginal = GetOriginalFieldValue("MyRptName", ref original);
			if (!hasOriginal)
			{
				original = MyRptName;
			}
			if (!object.Equals(original, fromDiskTyped.MyRptName))
			{
				if (hasOriginal && !object.Equals(this.MyRptName, fromDiskTyped.MyRptName))
				{
					throw new MergePropertyException("UserPreference", "MyRptName", this.MyRptName, fromDiskTyped.MyRptName);
				}
				else
				{
					this.MyRptName =
                        fromDiskTyped.MyRptName;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoIconCEN", ref original);
			if (!hasOriginal)
			{
				original = NoIconCEN;
			}
			if (!object.Equals(original, fromDiskTyped.NoIconCEN))
			{
				if (hasOriginal && !object.Equals(this.NoIconCEN, fromDiskTyped.NoIconCEN))
				{
					throw new MergePropertyException("UserPreference", "NoIconCEN", this.NoIconCEN, fromDiskTyped.NoIconCEN);
				}
				else
				{
					this.NoIconCEN =
                        fromDiskTyped.NoIconCEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoIconGEN", ref original);
			if (!hasOriginal)
			{
				original = NoIconGEN;
			}
			if (!object.Equals(original, fromDiskTyped.NoIconGEN))
			{
				if (hasOriginal && !object.Equals(this.NoIconGEN, fromDiskTyped.NoIconGEN))
				{
					throw new MergePropertyException("UserPreference", "NoIconGEN", this.NoIconGEN, fromDiskTyped.NoIconGEN);
				}
				else
				{
					this.NoIconGEN =
                        fromDiskTyped.NoIconGEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoIconINV", ref original);
			if (!hasOriginal)
			{
				original = NoIconINV;
			}
			if (!object.Equals(original, fromDiskTyped.NoIconINV))
			{
				if (hasOriginal && !object.Equals(this.NoIconINV, fromDiskTyped.NoIconINV))
				{
					throw new MergePropertyException("UserPreference", "NoIconINV", this.NoIconINV, fromDiskTyped.NoIconINV);
				}
				else
				{
					this.NoIconINV =
                        fromDiskTyped.NoIconINV;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoIconJEN", ref original);
			if (!hasOriginal)
			{
				original = NoIconJEN;
			}
			if (!object.Equals(original, fromDiskTyped.NoIconJEN))
			{
				if (hasOriginal && !object.Equals(this.NoIconJEN, fromDiskTyped.NoIconJEN))
				{
					throw new MergePropertyException("UserPreference", "NoIconJEN", this.NoIconJEN, fromDiskTyped.NoIconJEN);
				}
				else
				{
					this.NoIconJEN =
                        fromDiskTyped.NoIconJEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoIconMEN", ref original);
			if (!hasOriginal)
			{
				original = NoIconMEN;
			}
			if (!object.Equals(original, fromDiskTyped.NoIconMEN))
			{
				if (hasOriginal && !object.Equals(this.NoIconMEN, fromDiskTyped.NoIconMEN))
				{
					throw new MergePropertyException("UserPreference", "NoIconMEN", this.NoIconMEN, fromDiskTyped.NoIconMEN);
				}
				else
				{
					this.NoIconMEN =
                        fromDiskTyped.NoIconMEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoIconVEN", ref original);
			if (!hasOriginal)
			{
				original = NoIconVEN;
			}
			if (!object.Equals(original, fromDiskTyped.NoIconVEN))
			{
				if (hasOriginal && !object.Equals(this.NoIconVEN, fromDiskTyped.NoIconVEN))
				{
					throw new MergePropertyException("UserPreference", "NoIconVEN", this.NoIconVEN, fromDiskTyped.NoIconVEN);
				}
				else
				{
					this.NoIconVEN =
                        fromDiskTyped.NoIconVEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("NoTriggerAdvice", ref original);
			if (!hasOriginal)
			{
				original = NoTriggerAdvice;
			}
			if (!object.Equals(original, fromDiskTyped.NoTriggerAdvice))
			{
				if (hasOriginal && !object.Equals(this.NoTriggerAdvice, fromDiskTyped.NoTriggerAdvice))
				{
					throw new MergePropertyException("UserPreference", "NoTriggerAdvice", this.NoTriggerAdvice, fromDiskTyped.NoTriggerAdvice);
				}
				else
				{
					this.NoTriggerAdvice =
                        fromDiskTyped.NoTriggerAdvice;
				}
			}
			hasOriginal = GetOriginalFieldValue("PInvBkgrd", ref original);
			if (!hasOriginal)
			{
				original = PInvBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.PInvBkgrd))
			{
				if (hasOriginal && !object.Equals(this.PInvBkgrd, fromDiskTyped.PInvBkgrd))
				{
					throw new MergePropertyException("UserPreference", "PInvBkgrd", this.PInvBkgrd, fromDiskTyped.PInvBkgrd);
				}
				else
				{
					this.PInvBkgrd =
                        fromDiskTyped.PInvBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("POrdBkgrd", ref original);
			if (!hasOriginal)
			{
				original = POrdBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.POrdBkgrd))
			{
				if (hasOriginal && !object.Equals(this.POrdBkgrd, fromDiskTyped.POrdBkgrd))
				{
					throw new MergePropertyException("UserPreference", "POrdBkgrd", this.POrdBkgrd, fromDiskTyped.POrdBkgrd);
				}
				else
				{
					this.POrdBkgrd =
                        fromDiskTyped.POrdBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("PQteBkgrd", ref original);
			if (!hasOriginal)
			{
				original = PQteBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.PQteBkgrd))
			{
				if (hasOriginal && !object.Equals(this.PQteBkgrd, fromDiskTyped.PQteBkgrd))
				{
					throw new MergePropertyException("UserPreference", "PQteBkgrd", this.PQteBkgrd, fromDiskTyped.PQteBkgrd);
				}
				else
				{
					this.PQteBkgrd =
                        fromDiskTyped.PQteBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("PRLLUD", ref original);
			if (!hasOriginal)
			{
				original = PRLLUD;
			}
			if (!object.Equals(original, fromDiskTyped.PRLLUD))
			{
				if (hasOriginal && !object.Equals(this.PRLLUD, fromDiskTyped.PRLLUD))
				{
					throw new MergePropertyException("UserPreference", "PRLLUD", this.PRLLUD, fromDiskTyped.PRLLUD);
				}
				else
				{
					this.PRLLUD =
                        fromDiskTyped.PRLLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("PRLLUS", ref original);
			if (!hasOriginal)
			{
				original = PRLLUS;
			}
			if (!object.Equals(original, fromDiskTyped.PRLLUS))
			{
				if (hasOriginal && !object.Equals(this.PRLLUS, fromDiskTyped.PRLLUS))
				{
					throw new MergePropertyException("UserPreference", "PRLLUS", this.PRLLUS, fromDiskTyped.PRLLUS);
				}
				else
				{
					this.PRLLUS =
                        fromDiskTyped.PRLLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("PUJLUD", ref original);
			if (!hasOriginal)
			{
				original = PUJLUD;
			}
			if (!object.Equals(original, fromDiskTyped.PUJLUD))
			{
				if (hasOriginal && !object.Equals(this.PUJLUD, fromDiskTyped.PUJLUD))
				{
					throw new MergePropertyException("UserPreference", "PUJLUD", this.PUJLUD, fromDiskTyped.PUJLUD);
				}
				else
				{
					this.PUJLUD =
                        fromDiskTyped.PUJLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("PUJLUS", ref original);
			if (!hasOriginal)
			{
				original = PUJLUS;
			}
			if (!object.Equals(original, fromDiskTyped.PUJLUS))
			{
				if (hasOriginal && !object.Equals(this.PUJLUS, fromDiskTyped.PUJLUS))
				{
					throw new MergePropertyException("UserPreference", "PUJLUS", this.PUJLUS, fromDiskTyped.PUJLUS);
				}
				else
				{
					this.PUJLUS =
                        fromDiskTyped.PUJLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("PUJPOQD", ref original);
			if (!hasOriginal)
			{
				original = PUJPOQD;
			}
			if (!object.Equals(original, fromDiskTyped.PUJPOQD))
			{
				if (hasOriginal && !object.Equals(this.PUJPOQD, fromDiskTyped.PUJPOQD))
				{
					throw new MergePropertyException("UserPreference", "PUJPOQD", this.PUJPOQD, fromDiskTyped.PUJPOQD);
				}
				else
				{
					this.PUJPOQD =
                        fromDiskTyped.PUJPOQD;
				}
			}
			hasOriginal = GetOriginalFieldValue("PUJPOQF", ref original);
			if (!hasOriginal)
			{
				original = PUJPOQF;
			}
			if (!object.Equals(original, fromDiskTyped.PUJPOQF))
			{
				if (hasOriginal && !object.Equals(this.PUJPOQF, fromDiskTyped.PUJPOQF))
				{
					throw new MergePropertyException("UserPreference", "PUJPOQF", this.PUJPOQF, fromDiskTyped.PUJPOQF);
				}
				else
				{
					this.PUJPOQF =
                        fromDiskTyped.PUJPOQF;
				}
			}
			hasOriginal = GetOriginalFieldValue("PUJPOQS", ref original);
			if (!hasOriginal)
			{
				original = PUJPOQS;
			}
			if (!object.Equals(original, fromDiskTyped.PUJPOQS))
			{
				if (hasOriginal && !object.Equals(this.PUJPOQS, fromDiskTyped.PUJPOQS))
				{
					throw new MergePropertyException("UserPreference", "PUJPOQS", this.PUJPOQS, fromDiskTyped.PUJPOQS);
				}
				else
				{
					this.PUJPOQS =
                        fromDiskTyped.PUJPOQS;
				}
			}
			hasOriginal = GetOriginalFieldValue("PYJLUD", ref original);
			if (!hasOriginal)
			{
				original = PYJLUD;
			}
			if (!object.Equals(original, fromDiskTyped.PYJLUD))
			{
				if (hasOriginal && !object.Equals(this.PYJLUD, fromDiskTyped.PYJLUD))
				{
					throw new MergePropertyException("UserPreference", "PYJLUD", this.PYJLUD, fromDiskTyped.PYJLUD);
				}
				else
				{
					this.PYJLUD =
                        fromDiskTyped.PYJLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("PYJLUS", ref original);
			if (!hasOriginal)
			{
				original = PYJLUS;
			}
			if (!object.Equals(original, fromDiskTyped.PYJLUS))
			{
				if (hasOriginal && !object.Equals(this.PYJLUS, fromDiskTyped.PYJLUS))
				{
					throw new MergePropertyException("UserPreference", "PYJLUS", this.PYJLUS, fromDiskTyped.PYJLUS);
				}
				else
				{
					this.PYJLUS =
                        fromDiskTyped.PYJLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("RcEntryDescending", ref original);
			if (!hasOriginal)
			{
				original = RcEntryDescending;
			}
			if (!object.Equals(original, fromDiskTyped.RcEntryDescending))
			{
				if (hasOriginal && !object.Equals(this.RcEntryDescending, fromDiskTyped.RcEntryDescending))
				{
					throw new MergePropertyException("UserPreference", "RcEntryDescending", this.RcEntryDescending, fromDiskTyped.RcEntryDescending);
				}
				else
				{
					this.RcEntryDescending =
                        fromDiskTyped.RcEntryDescending;
				}
			}
			hasOriginal = GetOriginalFieldValue("RcptBkgrd", ref original);
			if (!hasOriginal)
			{
				original = RcptBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.RcptBkgrd))
			{
				if (hasOriginal && !object.Equals(this.RcptBkgrd, fromDiskTyped.RcptBkgrd))
				{
					throw new MergePropertyException("UserPreference", "RcptBkgrd", this.RcptBkgrd, fromDiskTyped.RcptBkgrd);
				}
				else
				{
					this.RcptBkgrd =
                        fromDiskTyped.RcptBkgrd;
				}
			}
			// object.Equals on two boxed values of this enum compares their underlying numbers, so
			// the local and disk readings compare by value.
			hasOriginal = GetOriginalFieldValue("RcEntrySortMethod", ref original);
			if (!hasOriginal)
			{
				original = RcEntrySortMethod;
			}
			if (!object.Equals(original, fromDiskTyped.RcEntrySortMethod))
			{
				if (hasOriginal && !object.Equals(this.RcEntrySortMethod, fromDiskTyped.RcEntrySortMethod))
				{
					throw new MergePropertyException("UserPreference", "RcEntrySortMethod", this.RcEntrySortMethod, fromDiskTyped.RcEntrySortMethod);
				}
				else
				{
					this.RcEntrySortMethod =
                        fromDiskTyped.RcEntrySortMethod;
				}
			}
			hasOriginal = GetOriginalFieldValue("RJLUD", ref original);
			if (!hasOriginal)
			{
				original = RJLUD;
			}
			if (!object.Equals(original, fromDiskTyped.RJLUD))
			{
				if (hasOriginal && !object.Equals(this.RJLUD, fromDiskTyped.RJLUD))
				{
					throw new MergePropertyException("UserPreference", "RJLUD", this.RJLUD, fromDiskTyped.RJLUD);
				}
				else
				{
					this.RJLUD =
                        fromDiskTyped.RJLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("RJLUS", ref original);
			if (!hasOriginal)
			{
				original = RJLUS;
			}
			if (!object.Equals(original, fromDiskTyped.RJLUS))
			{
				if (hasOriginal && !object.Equals(this.RJLUS, fromDiskTyped.RJLUS))
				{
					throw new MergePropertyException("UserPreference", "RJLUS", this.RJLUS, fromDiskTyped.RJLUS);
				}
				else
				{
					this.RJLUS =
                        fromDiskTyped.RJLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("RMTLUD", ref original);
			if (!hasOriginal)
			{
				original = RMTLUD;
			}
			if (!object.Equals(original, fromDiskTyped.RMTLUD))
			{
				if (hasOriginal && !object.Equals(this.RMTLUD, fromDiskTyped.RMTLUD))
				{
					throw new MergePropertyException("UserPreference", "RMTLUD", this.RMTLUD, fromDiskTyped.RMTLUD);
				}
				else
				{
					this.RMTLUD =
                        fromDiskTyped.RMTLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("RMTLUS", ref original);
			if (!hasOriginal)
			{
				original = RMTLUS;
			}
			if (!object.Equals(original, fromDiskTyped.RMTLUS))
			{
				if (hasOriginal && !object.Equals(this.RMTLUS, fromDiskTyped.RMTLUS))
				{
					throw new MergePropertyException("UserPreference", "RMTLUS", this.RMTLUS, fromDiskTyped.RMTLUS);
				}
				else
				{
					this.RMTLUS =
                        fromDiskTyped.RMTLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("ServType", ref original);
			if (!hasOriginal)
			{
				original = ServType;
			}
			if (!object.Equals(original, fromDiskTyped.ServType))
			{
				if (hasOriginal && !object.Equals(this.ServType, fromDiskTyped.ServType))
				{
					throw new MergePropertyException("UserPreference", "ServType", this.ServType, fromDiskTyped.ServType);
				}
				else
				{
					this.ServType =
                        fromDiskTyped.ServType;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowAct", ref original);
			if (!hasOriginal)
			{
				original = ShowAct;
			}
			if (!object.Equals(original, fromDiskTyped.ShowAct))
			{
				if (hasOriginal && !object.Equals(this.ShowAct, fromDiskTyped.ShowAct))
				{
					throw new MergePropertyException("UserPreference", "ShowAct", this.ShowAct, fromDiskTyped.ShowAct);
				}
				else
				{
					this.ShowAct =
                        fromDiskTyped.ShowAct;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowBus", ref original);
			if (!hasOriginal)
			{
				original = ShowBus;
			}
			if (!object.Equals(original, fromDiskTyped.ShowBus))
			{
				if (hasOriginal && !object.Equals(this.ShowBus, fromDiskTyped.ShowBus))
				{
					throw new MergePropertyException("UserPreference", "ShowBus", this.ShowBus, fromDiskTyped.ShowBus);
				}
				else
				{
					this.ShowBus =
                        fromDiskTyped.ShowBus;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowCoNm", ref original);
			if (!hasOriginal)
			{
				original = ShowCoNm;
			}
			if (!object.Equals(original, fromDiskTyped.ShowCoNm))
			{
				if (hasOriginal && !object.Equals(this.ShowCoNm, fromDiskTyped.ShowCoNm))
				{
					throw new MergePropertyException("UserPreference", "ShowCoNm", this.ShowCoNm, fromDiskTyped.ShowCoNm);
				}
				else
				{
					this.ShowCoNm =
                        fromDiskTyped.ShowCoNm;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowGrid", ref original);
			if (!hasOriginal)
			{
				original = ShowGrid;
			}
			if (!object.Equals(original, fromDiskTyped.ShowGrid))
			{
				if (hasOriginal && !object.Equals(this.ShowGrid, fromDiskTyped.ShowGrid))
				{
					throw new MergePropertyException("UserPreference", "ShowGrid", this.ShowGrid, fromDiskTyped.ShowGrid);
				}
				else
				{
					this.ShowGrid =
                        fromDiskTyped.ShowGrid;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowInv", ref original);
			if (!hasOriginal)
			{
				original = ShowInv;
			}
			if (!object.Equals(original, fromDiskTyped.ShowInv))
			{
				if (hasOriginal && !object.Equals(this.ShowInv, fromDiskTyped.ShowInv))
				{
					throw new MergePropertyException("UserPreference", "ShowInv", this.ShowInv, fromDiskTyped.ShowInv);
				}
				else
				{
					this.ShowInv =
                        fromDiskTyped.ShowInv;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowServ", ref original);
			if (!hasOriginal)
			{
				original = ShowServ;
			}
			if (!object.Equals(original, fromDiskTyped.ShowServ))
			{
				if (hasOriginal && !object.Equals(this.ShowServ, fromDiskTyped.ShowServ))
				{
					throw new MergePropertyException("UserPreference", "ShowServ", this.ShowServ, fromDiskTyped.ShowServ);
				}
				else
				{
					this.ShowServ =
                        fromDiskTyped.ShowServ;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowSug", ref original);
			if (!hasOriginal)
			{
				original = ShowSug;
			}
			if (!object.Equals(original, fromDiskTyped.ShowSug))
			{
				if (hasOriginal && !object.Equals(this.ShowSug, fromDiskTyped.ShowSug))
				{
					throw new MergePropertyException("UserPreference", "ShowSug", this.ShowSug, fromDiskTyped.ShowSug);
				}
				else
				{
					this.ShowSug =
                        fromDiskTyped.ShowSug;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShowTodo", ref original);
			if (!hasOriginal)
			{
				original = ShowTodo;
			}
			if (!object.Equals(original, fromDiskTyped.ShowTodo))
			{
				if (hasOriginal && !object.Equals(this.ShowTodo, fromDiskTyped.ShowTodo))
				{
					throw new MergePropertyException("UserPreference", "ShowTodo", this.ShowTodo, fromDiskTyped.ShowTodo);
				}
				else
				{
					this.ShowTodo =
                        fromDiskTyped.ShowTodo;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShwFltPrt", ref original);
			if (!hasOriginal)
			{
				original = ShwFltPrt;
			}
			if (!object.Equals(original, fromDiskTyped.ShwFltPrt))
			{
				if (hasOriginal && !object.Equals(this.ShwFltPrt, fromDiskTyped.ShwFltPrt))
				{
					throw new MergePropertyException("UserPreference", "ShwFltPrt", this.ShwFltPrt, fromDiskTyped.ShwFltPrt);
				}
				else
				{
					this.ShwFltPrt =
                        fromDiskTyped.ShwFltPrt;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShwInvLst", ref original);
			if (!hasOriginal)
			{
				original = ShwInvLst;
			}
			if (!object.Equals(original, fromDiskTyped.ShwInvLst))
			{
				if (hasOriginal && !object.Equals(this.ShwInvLst, fromDiskTyped.ShwInvLst))
				{
					throw new MergePropertyException("UserPreference", "ShwInvLst", this.ShwInvLst, fromDiskTyped.ShwInvLst);
				}
				else
				{
					this.ShwInvLst =
                        fromDiskTyped.ShwInvLst;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShwLstB", ref original);
			if (!hasOriginal)
			{
				original = ShwLstB;
			}
			if (!object.Equals(original, fromDiskTyped.ShwLstB))
			{
				if (hasOriginal && !object.Equals(this.ShwLstB, fromDiskTyped.ShwLstB))
				{
					throw new MergePropertyException("UserPreference", "ShwLstB", this.ShwLstB, fromDiskTyped.ShwLstB);
				}
				else
				{
					this.ShwLstB =
                        fromDiskTyped.ShwLstB;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShwPrntOn", ref original);
			if (!hasOriginal)
			{
				original = ShwPrntOn;
			}
			if (!object.Equals(original, fromDiskTyped.ShwPrntOn))
			{
				if (hasOriginal && !object.Equals(this.ShwPrntOn, fromDiskTyped.ShwPrntOn))
				{
					throw new MergePropertyException("UserPreference", "ShwPrntOn", this.ShwPrntOn, fromDiskTyped.ShwPrntOn);
				}
				else
				{
					this.ShwPrntOn =
                        fromDiskTyped.ShwPrntOn;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShwSrtPrt", ref original);
			if (!hasOriginal)
			{
				original = ShwSrtPrt;
			}
			if (!object.Equals(original, fromDiskTyped.ShwSrtPrt))
			{
				if (hasOriginal && !object.Equals(this.ShwSrtPrt, fromDiskTyped.ShwSrtPrt))
				{
					throw new MergePropertyException("UserPreference", "ShwSrtPrt", this.ShwSrtPrt, fromDiskTyped.ShwSrtPrt);
				}
				else
				{
					this.ShwSrtPrt =
                        fromDiskTyped.ShwSrtPrt;
				}
			}
			hasOriginal = GetOriginalFieldValue("ShwSTotIn", ref original);
			if (!hasOriginal)
			{
				original = ShwSTotIn;
			}
			if (!object.Equals(original, fromDiskTyped.ShwSTotIn))
			{
				if (hasOriginal && !object.Equals(this.ShwSTotIn, fromDiskTyped.ShwSTotIn))
				{
					throw new MergePropertyException("UserPreference", "ShwSTotIn", this.ShwSTotIn, fromDiskTyped.ShwSTotIn);
				}
				else
				{
					this.ShwSTotIn =
                        fromDiskTyped.ShwSTotIn;
				}
			}
			hasOriginal = GetOriginalFieldValue("SInvBkgrd", ref original);
			if (!hasOriginal)
			{
				original = SInvBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.SInvBkgrd))
			{
				if (hasOriginal && !object.Equals(this.SInvBkgrd, fromDiskTyped.SInvBkgrd))
				{
					throw new MergePropertyException("UserPreference", "SInvBkgrd", this.SInvBkgrd, fromDiskTyped.SInvBkgrd);
				}
				else
				{
					this.SInvBkgrd =
                        fromDiskTyped.SInvBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("SJLUD", ref original);
			if (!hasOriginal)
			{
				original = SJLUD;
			}
			if (!object.Equals(original, fromDiskTyped.SJLUD))
			{
				if (hasOriginal && !object.Equals(this.SJLUD, fromDiskTyped.SJLUD))
				{
					throw new MergePropertyException("UserPreference", "SJLUD", this.SJLUD, fromDiskTyped.SJLUD);
				}
				else
				{
					this.SJLUD =
                        fromDiskTyped.SJLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("SJLUS", ref original);
			if (!hasOriginal)
			{
				original = SJLUS;
			}
			if (!object.Equals(original, fromDiskTyped.SJLUS))
			{
				if (hasOriginal && !object.Equals(this.SJLUS, fromDiskTyped.SJLUS))
				{
					throw new MergePropertyException("UserPreference", "SJLUS", this.SJLUS, fromDiskTyped.SJLUS);
				}
				else
				{
					this.SJLUS =
                        fromDiskTyped.SJLUS;
				}
			}
			hasOriginal = GetOriginalFieldValue("SJSOQD", ref original);
			if (!hasOriginal)
			{
				original = SJSOQD;
			}
			if (!object.Equals(original, fromDiskTyped.SJSOQD))
			{
				if (hasOriginal && !object.Equals(this.SJSOQD, fromDiskTyped.SJSOQD))
				{
					throw new MergePropertyException("UserPreference", "SJSOQD", this.SJSOQD, fromDiskTyped.SJSOQD);
				}
				else
				{
					this.SJSOQD =
                        fromDiskTyped.SJSOQD;
				}
			}
			hasOriginal = GetOriginalFieldValue("SJSOQF", ref original);
			if (!hasOriginal)
			{
				original = SJSOQF;
			}
			if (!object.Equals(original, fromDiskTyped.SJSOQF))
			{
				if (hasOriginal && !object.Equals(this.SJSOQF, fromDiskTyped.SJSOQF))
				{
					throw new MergePropertyException("UserPreference", "SJSOQF", this.SJSOQF, fromDiskTyped.SJSOQF);
				}
				else
				{
					this.SJSOQF =
                        fromDiskTyped.SJSOQF;
				}
			}
			hasOriginal = GetOriginalFieldValue("SJSOQS", ref original);
			if (!hasOriginal)
			{
				original = SJSOQS;
			}
			if (!object.Equals(original, fromDiskTyped.SJSOQS))
			{
				if (hasOriginal && !object.Equals(this.SJSOQS, fromDiskTyped.SJSOQS))
				{
					throw new MergePropertyException("UserPreference", "SJSOQS", this.SJSOQS, fromDiskTyped.SJSOQS);
				}
				else
				{
					this.SJSOQS =
                        fromDiskTyped.SJSOQS;
				}
			}
			// Original true, local false, disk false: the original differs from disk but the local
			// value equals disk, so the else branch reassigns false and the setter skips it.
			hasOriginal = GetOriginalFieldValue("BypassSearchAccount", ref original);
			if (!hasOriginal)
			{
				original = BypassSearchAccount;
			}
			if (!object.Equals(original, fromDiskTyped.BypassSearchAccount))
			{
				if (hasOriginal && !object.Equals(this.BypassSearchAccount, fromDiskTyped.BypassSearchAccount))
				{
					throw new MergePropertyException("UserPreference", "BypassSearchAccount", this.BypassSearchAccount, fromDiskTyped.BypassSearchAccount);
				}
				else
				{
					this.BypassSearchAccount =
                        fromDiskTyped.BypassSearchAccount;
				}
			}
			hasOriginal = GetOriginalFieldValue("BypassSearchCustomer", ref original);
			if (!hasOriginal)
			{
				original = BypassSearchCustomer;
			}
			if (!object.Equals(original, fromDiskTyped.BypassSearchCustomer))
			{
				if (hasOriginal && !object.Equals(this.BypassSearchCustomer, fromDiskTyped.BypassSearchCustomer))
				{
					throw new MergePropertyException("UserPreference", "BypassSearchCustomer", this.BypassSearchCustomer, fromDiskTyped.BypassSearchCustomer);
				}
				else
				{
					this.BypassSearchCustomer =
                        fromDiskTyped.BypassSearchCustomer;
				}
			}
			hasOriginal = GetOriginalFieldValue("BypassSearchEmployee", ref original);
			if (!hasOriginal)
			{
				original = BypassSearchEmployee;
			}
			if (!object.Equals(original, fromDiskTyped.BypassSearchEmployee))
			{
				if (hasOriginal && !object.Equals(this.BypassSearchEmployee, fromDiskTyped.BypassSearchEmployee))
				{
					throw new MergePropertyException("UserPreference", "BypassSearchEmployee", this.BypassSearchEmployee, fromDiskTyped.BypassSearchEmployee);
				}
				else
				{
					this.BypassSearchEmployee =
                        fromDiskTyped.BypassSearchEmployee;
				}
			}
			hasOriginal = GetOriginalFieldValue("BypassSearchInventory", ref original);
			if (!hasOriginal)
			{
				original = BypassSearchInventory;
			}
			if (!object.Equals(original, fromDiskTyped.BypassSearchInventory))
			{
				if (hasOriginal && !object.Equals(this.BypassSearchInventory, fromDiskTyped.BypassSearchInventory))
				{
					throw new MergePropertyException("UserPreference", "BypassSearchInventory", this.BypassSearchInventory, fromDiskTyped.BypassSearchInventory);
				}
				else
				{
					this.BypassSearchInventory =
                        fromDiskTyped.BypassSearchInventory;
				}
			}
			hasOriginal = GetOriginalFieldValue("BypassSearchProject", ref original);
			if (!hasOriginal)
			{
				original = BypassSearchProject;
			}
			if (!object.Equals(original, fromDiskTyped.BypassSearchProject))
			{
				if (hasOriginal && !object.Equals(this.BypassSearchProject, fromDiskTyped.BypassSearchProject))
				{
					throw new MergePropertyException("UserPreference", "BypassSearchProject", this.BypassSearchProject, fromDiskTyped.BypassSearchProject);
				}
				else
				{
					this.BypassSearchProject =
                        fromDiskTyped.BypassSearchProject;
				}
			}
			hasOriginal = GetOriginalFieldValue("BypassSearchVendor", ref original);
			if (!hasOriginal)
			{
				original = BypassSearchVendor;
			}
			if (!object.Equals(original, fromDiskTyped.BypassSearchVendor))
			{
				if (hasOriginal && !object.Equals(this.BypassSearchVendor, fromDiskTyped.BypassSearchVendor))
				{
					throw new MergePropertyException("UserPreference", "BypassSearchVendor", this.BypassSearchVendor, fromDiskTyped.BypassSearchVendor);
				}
				else
				{
					this.BypassSearchVendor =
                        fromDiskTyped.BypassSearchVendor;
				}
			}
			hasOriginal = GetOriginalFieldValue("SnapGrid", ref original);
			if (!hasOriginal)
			{
				original = SnapGrid;
			}
			if (!object.Equals(original, fromDiskTyped.SnapGrid))
			{
				if (hasOriginal && !object.Equals(this.SnapGrid, fromDiskTyped.SnapGrid))
				{
					throw new MergePropertyException("UserPreference", "SnapGrid", this.SnapGrid, fromDiskTyped.SnapGrid);
				}
				else
				{
					this.SnapGrid =
                        fromDiskTyped.SnapGrid;
				}
			}
			hasOriginal = GetOriginalFieldValue("SOrdBkgrd", ref original);
			if (!hasOriginal)
			{
				original = SOrdBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.SOrdBkgrd))
			{
				if (hasOriginal && !object.Equals(this.SOrdBkgrd, fromDiskTyped.SOrdBkgrd))
				{
					throw new MergePropertyException("UserPreference", "SOrdBkgrd", this.SOrdBkgrd, fromDiskTyped.SOrdBkgrd);
				}
				else
				{
					this.SOrdBkgrd =
                        fromDiskTyped.SOrdBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("SQteBkgrd", ref original);
			if (!hasOriginal)
			{
				original = SQteBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.SQteBkgrd))
			{
				if (hasOriginal && !object.Equals(this.SQteBkgrd, fromDiskTyped.SQteBkgrd))
				{
					throw new MergePropertyException("UserPreference", "SQteBkgrd", this.SQteBkgrd, fromDiskTyped.SQteBkgrd);
				}
				else
				{
					this.SQteBkgrd =
                        fromDiskTyped.SQteBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("TaskAtStr", ref original);
			if (!hasOriginal)
			{
				original = TaskAtStr;
			}
			if (!object.Equals(original, fromDiskTyped.TaskAtStr))
			{
				if (hasOriginal && !object.Equals(this.TaskAtStr, fromDiskTyped.TaskAtStr))
				{
					throw new MergePropertyException("UserPreference", "TaskAtStr", this.TaskAtStr, fromDiskTyped.TaskAtStr);
				}
				else
				{
					this.TaskAtStr =
                        fromDiskTyped.TaskAtStr;
				}
			}
			hasOriginal = GetOriginalFieldValue("TaskAtUdt", ref original);
			if (!hasOriginal)
			{
				original = TaskAtUdt;
			}
			if (!object.Equals(original, fromDiskTyped.TaskAtUdt))
			{
				if (hasOriginal && !object.Equals(this.TaskAtUdt, fromDiskTyped.TaskAtUdt))
				{
					throw new MergePropertyException("UserPreference", "TaskAtUdt", this.TaskAtUdt, fromDiskTyped.TaskAtUdt);
				}
				else
				{
					this.TaskAtUdt =
                        fromDiskTyped.TaskAtUdt;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoAtUDt", ref original);
			if (!hasOriginal)
			{
				original = TodoAtUDt;
			}
			if (!object.Equals(original, fromDiskTyped.TodoAtUDt))
			{
				if (hasOriginal && !object.Equals(this.TodoAtUDt, fromDiskTyped.TodoAtUDt))
				{
					throw new MergePropertyException("UserPreference", "TodoAtUDt", this.TodoAtUDt, fromDiskTyped.TodoAtUDt);
				}
				else
				{
					this.TodoAtUDt =
                        fromDiskTyped.TodoAtUDt;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoMemo", ref original);
			if (!hasOriginal)
			{
				original = TodoMemo;
			}
			if (!object.Equals(original, fromDiskTyped.TodoMemo))
			{
				if (hasOriginal && !object.Equals(this.TodoMemo, fromDiskTyped.TodoMemo))
				{
					throw new MergePropertyException("UserPreference", "TodoMemo", this.TodoMemo, fromDiskTyped.TodoMemo);
				}
				else
				{
					this.TodoMemo =
                        fromDiskTyped.TodoMemo;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoPDue", ref original);
			if (!hasOriginal)
			{
				original = TodoPDue;
			}
			if (!object.Equals(original, fromDiskTyped.TodoPDue))
			{
				if (hasOriginal && !object.Equals(this.TodoPDue, fromDiskTyped.TodoPDue))
				{
					throw new MergePropertyException("UserPreference", "TodoPDue", this.TodoPDue, fromDiskTyped.TodoPDue);
				}
				else
				{
					this.TodoPDue =
                        fromDiskTyped.TodoPDue;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoPOrd", ref original);
			if (!hasOriginal)
			{
				original = TodoPOrd;
			}
			if (!object.Equals(original, fromDiskTyped.TodoPOrd))
			{
				if (hasOriginal && !object.Equals(this.TodoPOrd, fromDiskTyped.TodoPOrd))
				{
					throw new MergePropertyException("UserPreference", "TodoPOrd", this.TodoPOrd, fromDiskTyped.TodoPOrd);
				}
				else
				{
					this.TodoPOrd =
                        fromDiskTyped.TodoPOrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoRand", ref original);
			if (!hasOriginal)
			{
				original = TodoRand;
			}
			if (!object.Equals(original, fromDiskTyped.TodoRand))
			{
				if (hasOriginal && !object.Equals(this.TodoRand, fromDiskTyped.TodoRand))
				{
					throw new MergePropertyException("UserPreference", "TodoRand", this.TodoRand, fromDiskTyped.TodoRand);
				}
				else
				{
					this.TodoRand =
                        fromDiskTyped.TodoRand;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoRecu", ref original);
			if (!hasOriginal)
			{
				original = TodoRecu;
			}
			if (!object.Equals(original, fromDiskTyped.TodoRecu))
			{
				if (hasOriginal && !object.Equals(this.TodoRecu, fromDiskTyped.TodoRecu))
				{
					throw new MergePropertyException("UserPreference", "TodoRecu", this.TodoRecu, fromDiskTyped.TodoRecu);
				}
				else
				{
					this.TodoRecu =
                        fromDiskTyped.TodoRecu;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoSDue", ref original);
			if (!hasOriginal)
			{
				original = TodoSDue;
			}
			if (!object.Equals(original, fromDiskTyped.TodoSDue))
			{
				if (hasOriginal && !object.Equals(this.TodoSDue, fromDiskTyped.TodoSDue))
				{
					throw new MergePropertyException("UserPreference", "TodoSDue", this.TodoSDue, fromDiskTyped.TodoSDue);
				}
				else
				{
					this.TodoSDue =
                        fromDiskTyped.TodoSDue;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoSJ", ref original);
			if (!hasOriginal)
			{
				original = TodoSJ;
			}
			if (!object.Equals(original, fromDiskTyped.TodoSJ))
			{
				if (hasOriginal && !object.Equals(this.TodoSJ, fromDiskTyped.TodoSJ))
				{
					throw new MergePropertyException("UserPreference", "TodoSJ", this.TodoSJ, fromDiskTyped.TodoSJ);
				}
				else
				{
					this.TodoSJ =
                        fromDiskTyped.TodoSJ;
				}
			}
			hasOriginal = GetOriginalFieldValue("TodoSOrd", ref original);
			if (!hasOriginal)
			{
				original = TodoSOrd;
			}
			if (!object.Equals(original, fromDiskTyped.TodoSOrd))
			{
				if (hasOriginal && !object.Equals(this.TodoSOrd, fromDiskTyped.TodoSOrd))
				{
					throw new MergePropertyException("UserPreference", "TodoSOrd", this.TodoSOrd, fromDiskTyped.TodoSOrd);
				}
				else
				{
					this.TodoSOrd =
                        fromDiskTyped.TodoSOrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("ApplyTranToAll", ref original);
			if (!hasOriginal)
			{
				original = ApplyTranToAll;
			}
			if (!object.Equals(original, fromDiskTyped.ApplyTranToAll))
			{
				if (hasOriginal && !object.Equals(this.ApplyTranToAll, fromDiskTyped.ApplyTranToAll))
				{
					throw new MergePropertyException("UserPreference", "ApplyTranToAll", this.ApplyTranToAll, fromDiskTyped.ApplyTranToAll);
				}
				else
				{
					this.ApplyTranToAll =
                        fromDiskTyped.ApplyTranToAll;
				}
			}
			hasOriginal = GetOriginalFieldValue("TSActSort", ref original);
			if (!hasOriginal)
			{
				original = TSActSort;
			}
			if (!object.Equals(original, fromDiskTyped.TSActSort))
			{
				if (hasOriginal && !object.Equals(this.TSActSort, fromDiskTyped.TSActSort))
				{
					throw new MergePropertyException("UserPreference", "TSActSort", this.TSActSort, fromDiskTyped.TSActSort);
				}
				else
				{
					this.TSActSort =
                        fromDiskTyped.TSActSort;
				}
			}
			hasOriginal = GetOriginalFieldValue("TSlpBkgrd", ref original);
			if (!hasOriginal)
			{
				original = TSlpBkgrd;
			}
			if (!object.Equals(original, fromDiskTyped.TSlpBkgrd))
			{
				if (hasOriginal && !object.Equals(this.TSlpBkgrd, fromDiskTyped.TSlpBkgrd))
				{
					throw new MergePropertyException("UserPreference", "TSlpBkgrd", this.TSlpBkgrd, fromDiskTyped.TSlpBkgrd);
				}
				else
				{
					this.TSlpBkgrd =
                        fromDiskTyped.TSlpBkgrd;
				}
			}
			hasOriginal = GetOriginalFieldValue("TSLUD", ref original);
			if (!hasOriginal)
			{
				original = TSLUD;
			}
			if (!object.Equals(original, fromDiskTyped.TSLUD))
			{
				if (hasOriginal && !object.Equals(this.TSLUD, fromDiskTyped.TSLUD))
				{
					throw new MergePropertyException("UserPreference", "TSLUD", this.TSLUD, fromDiskTyped.TSLUD);
				}
				else
				{
					this.TSLUD =
                        fromDiskTyped.TSLUD;
				}
			}
			hasOriginal = GetOriginalFieldValue("TSLUS", ref original);
			if (!hasOriginal)
			{
				original = TSLUS;
			}
			if (!object.Equals(original, fromDiskTyped.TSLUS))
			{
				if (hasOriginal && !object.Equals(this.TSLUS, fromDiskTyped.TSLUS))
				{
					throw new MergePropertyException("UserPreference", "TSLUS", this.TSLUS, fromDiskTyped.TSLUS);
				}
				else
				{
					this.TSLUS =
                        fromDiskTyped.TSLUS;
				}
			}
			// The key field follows the same rule. With no recorded original and a different
			// UserId on disk, this object's UserId is overwritten with the disk value through the
			// setter.
			hasOriginal = GetOriginalFieldValue("UserId", ref original);
			if (!hasOriginal)
			{
				original = UserId;
			}
			if (!object.Equals(original, fromDiskTyped.UserId))
			{
				if (hasOriginal && !object.Equals(this.UserId, fromDiskTyped.UserId))
				{
					throw new MergePropertyException("UserPreference", "UserId", this.UserId, fromDiskTyped.UserId);
				}
				else
				{
					this.UserId =
                        fromDiskTyped.UserId;
				}
			}
			hasOriginal = GetOriginalFieldValue("XLLang", ref original);
			if (!hasOriginal)
			{
				original = XLLang;
			}
			if (!object.Equals(original, fromDiskTyped.XLLang))
			{
				if (hasOriginal && !object.Equals(this.XLLang, fromDiskTyped.XLLang))
				{
					throw new MergePropertyException("UserPreference", "XLLang", this.XLLang, fromDiskTyped.XLLang);
				}
				else
				{
					this.XLLang =
                        fromDiskTyped.XLLang;
				}
			}
			// throwIfMergeRequired is passed only to this call, so the per-field conflicts above
			// throw whatever the flag says. PerformSpecialMerging runs only when every field above
			// has passed without throwing.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}		
			
		/// <summary>
		/// Builds a fresh object holding the row that matches this object's current DHO key,
		/// leaving this object unchanged.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			UserPreference newBasedOnCurrent =
                new UserPreference();
			// LoadByKey calls base.Load directly, so none of this class's Load overloads run, and
			// no PostPropertySet call follows on the new object.
			newBasedOnCurrent.LoadByKey(DHO.Key);
			return newBasedOnCurrent;
		}

		/// <summary>
		/// Lets NewBasedOnCurrent reach the base key-based Load on another instance of this class.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		    
		/// <summary>
		/// Deletes every row through the DLO and returns the count it reports.
		/// </summary>
		public static int DeleteAll()
		{
			// Stays 0 when a DatabaseException is handled outside a transaction and the handler
			// returns. A 0 result can therefore mean that nothing was deleted or that the delete
			// failed and was handled.
			Int32 numOfRecordsDeleted = 0;
			try 
			{
				numOfRecordsDeleted = Sage.Simply.DataAccess.UserPreferenceDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException ex) 
			{								
				// Inside a transaction, the bare throw rethrows with the original stack trace.
				// Outside one, the exception goes to DomainExceptionHandler, and execution
				// continues to the return if the handler returns. Every static helper below uses
				// this same rule.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return numOfRecordsDeleted;
		}

		/// <summary>
		/// The count is Int64. It defaults to 0 when a handled DatabaseException leaves it unset,
		/// the same ambiguity as DeleteAll.
		/// </summary>
		public static long CountAll()
		{
			Int64 numOfRecords = 0;
			try 
			{
				numOfRecords = Sage.Simply.DataAccess.UserPreferenceDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException ex) 
			{								
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return numOfRecords;
		}

		/// <summary>
		/// Returns false both when no row exists and when a DatabaseException is handled outside a
		/// transaction.
		/// </summary>
		public static bool DoesAnyExist()
		{
			Boolean exists = false;
			try
			{
				exists = Sage.Simply.DataAccess.UserPreferenceDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex) 
			{								
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return exists;
		}

		/// <summary>
		/// Deletes by a one-element key array. Exceptions other than DatabaseException are not
		/// caught here and pass straight to the caller, even outside a transaction.
		/// </summary>
		public static void Delete(Int32 userId)
		{
			try 
			{
				Sage.Simply.DataAccess.UserPreferenceDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<Int32>(userId)}, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex) 
			{								
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// A static event: add and remove forward to the base registry with typeof(UserPreference)
		/// as the key, so subscribing needs no instance.
		/// </summary>
		public static event SavedEventHandler UserPreferenceSaved
		{
			add
			{
				AddStaticSavedEventHandler(value, typeof(UserPreference));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(UserPreference));
			}
		}

		/// <summary>
		/// The deleted counterpart of UserPreferenceSaved, registered under the same
		/// typeof(UserPreference) key.
		/// </summary>
		public static event DeletedEventHandler UserPreferenceDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(UserPreference));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(UserPreference));
			}
		}

		/// <summary>
		/// Returns TryLoad's result. When that result is false, PostPropertySet is skipped, so a
		/// failed load makes no hook call.
		/// </summary>
		public bool Load(Int32 userId)
		{
			bool loadSuccessful = TryLoad(new KeyInfo<Int32>(userId));
			if (loadSuccessful) 
			{
				PostPropertySet("", null);
			}
			return loadSuccessful;
		} 
		
		/// <summary>
		/// Uses base.Load instead of TryLoad, and calls PostPropertySet whenever base.Load returns
		/// normally, with no result to check.
		/// </summary>
		public void LoadExists(Int32 userId)
		{
			base.Load(new KeyInfo<Int32>(userId));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Checks by key through DoesEntityExist with the same DLO and global operation. A
		/// DatabaseException handled outside a transaction yields false.
		/// </summary>
		public static bool DoesExist(Int32 userId)
		{
			bool exists = false;
			try
			{
				exists = DoesEntityExist(new KeyInfo<Int32>(userId), Sage.Simply.DataAccess.UserPreferenceDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex) 
			{								
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return exists;
		}
		
		/// <summary>
		/// Deletes the rows matching the filter through the DLO, with the same DatabaseException
		/// rule as the other helpers.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try 
			{
				Sage.Simply.DataAccess.UserPreferenceDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex) 
			{								
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
		}

		#region CompanySetting Members

		/// <summary>
		/// The cached object for the logged-in user. Instance, PurgeSetting and SetInstance all
		/// read or replace it, and none of them takes a lock.
		/// </summary>
		private static UserPreference m_instance = null;

		/// <summary>
		/// Lazily creates, loads and registers the current user's preferences. Later reads return
		/// the cached object without reloading it.
		/// </summary>
		public static UserPreference Instance
		{
			get
			{				
				User currentUser = User.Instance;
				// The precondition runs on every read, even when an instance is already cached, so
				// reading Instance while User.Instance.ID is 0 or negative fails this check first.
				SimplyAssert.Precondition(currentUser.ID > 0, "Cannot load user preference before a valid user is logged in. ");
				// The cache is not keyed by user. Once built, the same object is returned until
				// PurgeSetting or SetInstance replaces it, even if User.Instance.ID changes in
				// between.
				if (m_instance == null)
				{
					try
					{
						// The int constructor sets UserId without hooks, and LoadSetting then
						// fills the remaining fields. Registration comes last, so only an object
						// whose load did not throw is registered.
						m_instance = new UserPreference(currentUser.ID);
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						// Any failure in construction, loading or registration clears the cache
						// before rethrowing. The next read then starts again from scratch instead
						// of returning a half-built object.
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Unregisters the cached object, then clears the field so the next Instance read builds
		/// and loads a new one. With nothing cached, null is what gets passed to UnRegisterSetting.
		/// </summary>
		public override void PurgeSetting()
		{
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		/// <summary>
		/// m_instance is static, so calling this on any UserPreference replaces the shared cache
		/// with what Clone returns for the argument. An argument of another ICompanySetting type
		/// throws InvalidCastException, and no RegisterSetting call is made here.
		/// </summary>
		public override void SetInstance(ICompanySetting companySetting)
		{
            m_instance = (UserPreference)((UserPreference)companySetting).Clone();
		}
		
        /// <summary>
        /// Acts on this object, not on Instance: it calls Save only when IsModified is true. A Save
        /// failure propagates to the caller, and every path that returns gives true.
        /// </summary>
        public bool UpdateCurrentUserPreference()
        {
            if (IsModified)
            {
                Save();
            }

            return true;
        }

		#endregion
	}
}
