/*
 * Wraps one user's preference row, keyed by that user's id, as a change-tracked entity. Each
 * property reads and writes a field of the typed UserPreference2DHO. A setter only does work when
 * the value actually changes, and then brackets the DHO write with PrePropertySet and
 * PostPropertySet. Database work goes to the shared UserPreference2DLO.Instance on
 * ConnectionManager.Instance.GlobalOperation; the static helpers rethrow a DatabaseException
 * inside a transaction and otherwise hand it to DomainExceptionHandler. Merge reconciles in-memory
 * edits with a copy read from disk, field by field. A static Instance lazily loads the logged-in
 * user's preferences and registers them with CompanySettingsManager until PurgeSetting clears
 * them.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data;
using Sage.Simply.InteropToLegacy;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
	/// <summary> 
	/// [Generated] Description of class UserPreference2 
	/// </summary> 
	public class UserPreference2 : CompanySetting
	{
		/// <summary>
		/// Constructor used when referenced inside a TEMP table.
		/// </summary>
		public UserPreference2()
		{
			// Each of the four constructors ends by setting MergeRule to None, so the rule is the
			// same whichever path creates the object; a new constructor should do the same.
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}

		/// <summary>
		/// Constructor called internally, when Entities need to know their parent.
		/// </summary>
		/// <param name="parent"></param>
		public UserPreference2(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			// The base constructor receives the owning entity and the name of the property under
			// which that owner holds this one.
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}

		/// <summary>
		/// Constructor called internally, typically used by AccessDomainObjectManager.
		/// </summary>
		public UserPreference2(ITracksChanges parent, string parentPropertyName, UserPreference2DHO dho)
			: base(parent, parentPropertyName)
		{
			// The supplied DHO is attached before anything else runs. It must be a
			// UserPreference2DHO, because every property reaches it through the cast in MyDHO.
			SetDHO(dho);
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}

		/// <summary>
		/// Constructor used to help load UserPreference2 by primary key.
		/// </summary>
		public UserPreference2(int userId)
		{
			// Writes the key straight into the DHO, bypassing the UserId setter, so no
			// PrePropertySet/PostPropertySet calls are made. The parameterless Load() later reads
			// this value back as the key to look up. This relies on the base having a DHO ready
			// before the constructor body runs.
			MyDHO.UserId = userId;
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}

		#region Entity, Key, and DHO Table info

		/// <summary> 
		/// The TableDescription to which this Entity refers. 
		/// </summary> 
		protected UserPreference2DHO MyDHO
		{
			// Every property getter and setter goes through this cast of the base DHO. A DHO of
			// any other type raises InvalidCastException on first access rather than at
			// construction.
			[DebuggerStepThrough]
			get { return (UserPreference2DHO) this.DHO; }
		}

		/// <summary>
		/// A reference to the unique primary key for the Entity class.
		/// </summary>
		public KeyInfo<int> Key
		{
			// The key is a single int, the same user id that Load(int), Delete(int) and
			// DoesExist(int) wrap in a KeyInfo<int>.
			[DebuggerStepThrough]
			get { return (KeyInfo<int>) MyDHO.Key; }
		}

		/// <summary> 
		/// The DataLayer Object corresponding to this Entity. 
		/// </summary> 
		protected override EntityDLO DLO
		{
			// Returns the shared singleton DLO, the same object the static helpers below call
			// directly, so instance and static operations go through one data layer object.
			get
			{
				return UserPreference2DLO.Instance;
			}
        }

		#endregion

		#region Properties

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual int UserId
		{
			[DebuggerStepThrough]
			get { return MyDHO.UserId; }
			// This setter pattern repeats for every property. Because the properties are virtual,
			// an override also changes what Merge reads and writes, since Merge uses these
			// properties rather than the DHO fields.
			set
			{
				// Assigning the current value is a no-op: neither hook runs and the DHO is not
				// touched. Merge depends on this when it copies a disk value that already matches.
				if (UserId != value)
				{
					// The old value is read before the write so that PrePropertySet sees both
					// sides. The name string must match the one Merge passes to
					// GetOriginalFieldValue, so renaming a property means changing every copy of
					// that string.
					PrePropertySet("UserId", UserId, value);
					// The try/finally keeps PrePropertySet and PostPropertySet paired:
					// PostPropertySet still runs if the DHO write throws, and the exception then
					// continues to the caller.
					try
					{
						MyDHO.UserId = value;
					}
					finally
					{
						PostPropertySet("UserId", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual int TodoTab
		{
			// An int stored directly in the DHO. The getter does no caching, so it returns
			// whatever the last load, merge or set left there.
			[DebuggerStepThrough]
			get { return MyDHO.TodoTab; }
			set
			{
				if (TodoTab != value)
				{
					PrePropertySet("TodoTab", TodoTab, value);
					try
					{
						MyDHO.TodoTab = value;
					}
					finally
					{
						PostPropertySet("TodoTab", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short TodoAtSt
		{
			[DebuggerStepThrough]
			get { return MyDHO.TodoAtSt; }
			set
			{
				if (TodoAtSt != value)
				{
					PrePropertySet("TodoAtSt", TodoAtSt, value);
					try
					{
						MyDHO.TodoAtSt = value;
					}
					finally
					{
						PostPropertySet("TodoAtSt", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ClicRvLUD
		{
			[DebuggerStepThrough]
			get { return MyDHO.ClicRvLUD; }
			// A bool flag. Only a real true/false flip calls PrePropertySet and PostPropertySet.
			set
			{
				if (ClicRvLUD != value)
				{
					PrePropertySet("ClicRvLUD", ClicRvLUD, value);
					try
					{
						MyDHO.ClicRvLUD = value;
					}
					finally
					{
						PostPropertySet("ClicRvLUD", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual int TodoView
		{
			[DebuggerStepThrough]
			get { return MyDHO.TodoView; }
			// An int read and written through the DHO with the same guard. Merge checks it fifth,
			// right after ClicRvLUD.
			set
			{
				if (TodoView != value)
				{
					PrePropertySet("TodoView", TodoView, value);
					try
					{
						MyDHO.TodoView = value;
					}
					finally
					{
						PostPropertySet("TodoView", value);
					}
				}
			}
		}
		
		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool WarnT4
		{
			[DebuggerStepThrough]
			get { return MyDHO.WarnT4; }
			// A bool. Any value is accepted; the entity applies no rule tying it to other fields.
			set
			{
				if (WarnT4 != value)
				{
					PrePropertySet("WarnT4", WarnT4, value);
					try
					{
						MyDHO.WarnT4 = value;
					}
					finally
					{
						PostPropertySet("WarnT4", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual int RptCenGrp
		{
			[DebuggerStepThrough]
			get { return MyDHO.RptCenGrp; }
			// RptCenGrp and RptCenRpt are two independent int fields. Nothing in this class keeps
			// them consistent with each other.
			set
			{
				if (RptCenGrp != value)
				{
					PrePropertySet("RptCenGrp", RptCenGrp, value);
					try
					{
						MyDHO.RptCenGrp = value;
					}
					finally
					{
						PostPropertySet("RptCenGrp", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual int RptCenRpt
		{
			[DebuggerStepThrough]
			get { return MyDHO.RptCenRpt; }
			set
			{
				if (RptCenRpt != value)
				{
					PrePropertySet("RptCenRpt", RptCenRpt, value);
					try
					{
						MyDHO.RptCenRpt = value;
					}
					finally
					{
						PostPropertySet("RptCenRpt", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short SInvPrint
		{
			[DebuggerStepThrough]
			get { return MyDHO.SInvPrint; }
			// A short. As with the other short fields, Merge compares it boxed through
			// object.Equals, which also checks that the types match.
			set
			{
				if (SInvPrint != value)
				{
					PrePropertySet("SInvPrint", SInvPrint, value);
					try
					{
						MyDHO.SInvPrint = value;
					}
					finally
					{
						PostPropertySet("SInvPrint", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool SkpInvCat
		{
			[DebuggerStepThrough]
			get { return MyDHO.SkpInvCat; }
			// A bool written only through this setter, by Merge, or by a load into the DHO.
			set
			{
				if (SkpInvCat != value)
				{
					PrePropertySet("SkpInvCat", SkpInvCat, value);
					try
					{
						MyDHO.SkpInvCat = value;
					}
					finally
					{
						PostPropertySet("SkpInvCat", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool AutoMnPrf
		{
			[DebuggerStepThrough]
			get { return MyDHO.AutoMnPrf; }
			// A bool. The guard compares the current value, so toggling twice returns the field to
			// its start and both changes still call PrePropertySet and PostPropertySet.
			set
			{
				if (AutoMnPrf != value)
				{
					PrePropertySet("AutoMnPrf", AutoMnPrf, value);
					try
					{
						MyDHO.AutoMnPrf = value;
					}
					finally
					{
						PostPropertySet("AutoMnPrf", value);
					}
				}
			}
		}


		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ClicRvLUS
		{
			[DebuggerStepThrough]
			get { return MyDHO.ClicRvLUS; }
			// A short, unlike ClicRvLUD, which is a bool. The two are separate fields with
			// separate merge checks.
			set
			{
				if (ClicRvLUS != value)
				{
					PrePropertySet("ClicRvLUS", ClicRvLUS, value);
					try
					{
						MyDHO.ClicRvLUS = value;
					}
					finally
					{
						PostPropertySet("ClicRvLUS", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool HidePaidSalesInvoice
		{
			[DebuggerStepThrough]
			get { return MyDHO.HidePaidSalesInvoice; }
			// The sales and purchase flags are stored and merged separately. Setting one never
			// affects the other.
			set
			{
				if (HidePaidSalesInvoice != value)
				{
					PrePropertySet("HidePaidSalesInvoice", HidePaidSalesInvoice, value);
					try
					{
						MyDHO.HidePaidSalesInvoice = value;
					}
					finally
					{
						PostPropertySet("HidePaidSalesInvoice", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool HidePaidPurchaseInvoice
		{
			[DebuggerStepThrough]
			get { return MyDHO.HidePaidPurchaseInvoice; }
			set
			{
				if (HidePaidPurchaseInvoice != value)
				{
					PrePropertySet("HidePaidPurchaseInvoice", HidePaidPurchaseInvoice, value);
					try
					{
						MyDHO.HidePaidPurchaseInvoice = value;
					}
					finally
					{
						PostPropertySet("HidePaidPurchaseInvoice", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowSNInv
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowSNInv; }
			// A bool. ShowSNInv and ShowSNPkp are separate fields with separate Merge checks.
			set
			{
				if (ShowSNInv != value)
				{
					PrePropertySet("ShowSNInv", ShowSNInv, value);
					try
					{
						MyDHO.ShowSNInv = value;
					}
					finally
					{
						PostPropertySet("ShowSNInv", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowSNPkp
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowSNPkp; }
			set
			{
				if (ShowSNPkp != value)
				{
					PrePropertySet("ShowSNPkp", ShowSNPkp, value);
					try
					{
						MyDHO.ShowSNPkp = value;
					}
					finally
					{
						PostPropertySet("ShowSNPkp", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowSTSOdr
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowSTSOdr; }
			// ShowSTSOdr, ShowSTSQuo and ShowSTPOdr are three independent bools. Merge checks them
			// in this order.
			set
			{
				if (ShowSTSOdr != value)
				{
					PrePropertySet("ShowSTSOdr", ShowSTSOdr, value);
					try
					{
						MyDHO.ShowSTSOdr = value;
					}
					finally
					{
						PostPropertySet("ShowSTSOdr", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowSTSQuo
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowSTSQuo; }
			set
			{
				if (ShowSTSQuo != value)
				{
					PrePropertySet("ShowSTSQuo", ShowSTSQuo, value);
					try
					{
						MyDHO.ShowSTSQuo = value;
					}
					finally
					{
						PostPropertySet("ShowSTSQuo", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowSTPOdr
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowSTPOdr; }
			set
			{
				if (ShowSTPOdr != value)
				{
					PrePropertySet("ShowSTPOdr", ShowSTPOdr, value);
					try
					{
						MyDHO.ShowSTPOdr = value;
					}
					finally
					{
						PostPropertySet("ShowSTPOdr", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool bShowNextAvailNumMessage
		{
			[DebuggerStepThrough]
			get { return MyDHO.bShowNextAvailNumMessage; }
			// Besides direct assignment, SetNotShowNextAvailNumMessage clears this flag through
			// the setter. That change is only written to the database once
			// UpdateCurrentUserPreference or Save runs.
			set
			{
				if (bShowNextAvailNumMessage != value)
				{
					PrePropertySet("bShowNextAvailNumMessage", bShowNextAvailNumMessage, value);
					try
					{
						MyDHO.bShowNextAvailNumMessage = value;
					}
					finally
					{
						PostPropertySet("bShowNextAvailNumMessage", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required
		/// True - Home Work tab displayed at program startup
		/// False - Dashboard tab displayed at program startup
		/// </summary> 
		public virtual bool DateAtStrt
		{
			[DebuggerStepThrough]
			get { return MyDHO.DateAtStrt; }
			// A bool, stored as given. The meaning of each value is documented above; the code
			// does not act on it here.
			set
			{
				if (DateAtStrt != value)
				{
					PrePropertySet("DateAtStrt", DateAtStrt, value);
					try
					{
						MyDHO.DateAtStrt = value;
					}
					finally
					{
						PostPropertySet("DateAtStrt", value);
					}
				}
			}
		}
		
		/// <summary> 
		/// Required
		/// True - Home Work screen will return to Icons displayed
		/// False - Home Work screen will return to Icons and Text
		/// </summary> 
		public virtual bool IconandTxt
		{
			[DebuggerStepThrough]
			get { return MyDHO.IconandTxt; }
			// A bool merged like the others. The setter does not interpret it.
			set
			{
				if (IconandTxt != value)
				{
					PrePropertySet("IconandTxt", IconandTxt, value);
					try
					{
						MyDHO.IconandTxt = value;
					}
					finally
					{
						PostPropertySet("IconandTxt", value);
					}
				}
			}
		}
		
		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutId7
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutId7; }
			// This entity exposes only ShortcutId7 through ShortcutId10. Each is a short with no
			// range check in the setter.
			set
			{
				if (ShortcutId7 != value)
				{
					PrePropertySet("ShortcutId7", ShortcutId7, value);
					try
					{
						MyDHO.ShortcutId7 = value;
					}
					finally
					{
						PostPropertySet("ShortcutId7", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutId8
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutId8; }
			set
			{
				if (ShortcutId8 != value)
				{
					PrePropertySet("ShortcutId8", ShortcutId8, value);
					try
					{
						MyDHO.ShortcutId8 = value;
					}
					finally
					{
						PostPropertySet("ShortcutId8", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutId9
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutId9; }
			set
			{
				if (ShortcutId9 != value)
				{
					PrePropertySet("ShortcutId9", ShortcutId9, value);
					try
					{
						MyDHO.ShortcutId9 = value;
					}
					finally
					{
						PostPropertySet("ShortcutId9", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutId10
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutId10; }
			set
			{
				if (ShortcutId10 != value)
				{
					PrePropertySet("ShortcutId10", ShortcutId10, value);
					try
					{
						MyDHO.ShortcutId10 = value;
					}
					finally
					{
						PostPropertySet("ShortcutId10", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId1
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId1; }
			// ShortcutGroupId1 through ShortcutGroupId10 are ten separate short fields with
			// identical guarded setters. Merge checks them in ascending order.
			set
			{
				if (ShortcutGroupId1 != value)
				{
					PrePropertySet("ShortcutGroupId1", ShortcutGroupId1, value);
					try
					{
						MyDHO.ShortcutGroupId1 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId1", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId2
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId2; }
			set
			{
				if (ShortcutGroupId2 != value)
				{
					PrePropertySet("ShortcutGroupId2", ShortcutGroupId2, value);
					try
					{
						MyDHO.ShortcutGroupId2 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId2", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId3
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId3; }
			set
			{
				if (ShortcutGroupId3 != value)
				{
					PrePropertySet("ShortcutGroupId3", ShortcutGroupId3, value);
					try
					{
						MyDHO.ShortcutGroupId3 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId3", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId4
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId4; }
			set
			{
				if (ShortcutGroupId4 != value)
				{
					PrePropertySet("ShortcutGroupId4", ShortcutGroupId4, value);
					try
					{
						MyDHO.ShortcutGroupId4 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId4", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId5
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId5; }
			set
			{
				if (ShortcutGroupId5 != value)
				{
					PrePropertySet("ShortcutGroupId5", ShortcutGroupId5, value);
					try
					{
						MyDHO.ShortcutGroupId5 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId5", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId6
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId6; }
			set
			{
				if (ShortcutGroupId6 != value)
				{
					PrePropertySet("ShortcutGroupId6", ShortcutGroupId6, value);
					try
					{
						MyDHO.ShortcutGroupId6 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId6", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId7
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId7; }
			set
			{
				if (ShortcutGroupId7 != value)
				{
					PrePropertySet("ShortcutGroupId7", ShortcutGroupId7, value);
					try
					{
						MyDHO.ShortcutGroupId7 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId7", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId8
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId8; }
			set
			{
				if (ShortcutGroupId8 != value)
				{
					PrePropertySet("ShortcutGroupId8", ShortcutGroupId8, value);
					try
					{
						MyDHO.ShortcutGroupId8 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId8", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId9
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId9; }
			set
			{
				if (ShortcutGroupId9 != value)
				{
					PrePropertySet("ShortcutGroupId9", ShortcutGroupId9, value);
					try
					{
						MyDHO.ShortcutGroupId9 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId9", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ShortcutGroupId10
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShortcutGroupId10; }
			set
			{
				if (ShortcutGroupId10 != value)
				{
					PrePropertySet("ShortcutGroupId10", ShortcutGroupId10, value);
					try
					{
						MyDHO.ShortcutGroupId10 = value;
					}
					finally
					{
						PostPropertySet("ShortcutGroupId10", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required
		/// Contains the LauncherPaneID (Shortcuts of Favorite panel) for user default
		/// 1- Jump Start
		/// 2- Purchase Order
		/// 3- Sales Order
		/// 4- Quotes
		/// 5- Create Schedule
		/// 6- Invoice
		/// 7- Create DataView
		/// 8- New Contacts
		/// 9- Payment on Purchase
		/// 10- Report Schedule
		/// 11- Bank Deposit
		/// 12- Backup
		/// 13- Restore
		/// 14- Set up
		/// </summary> 
		public virtual short DefaultPaneId
		{
			[DebuggerStepThrough]
			get { return MyDHO.DefaultPaneId; }
			// The setter does not enforce the 1 to 14 list documented above. Any short, including
			// 0 or a negative value, is stored and later saved.
			set
			{
				if (DefaultPaneId != value)
				{
					PrePropertySet("DefaultPaneId", DefaultPaneId, value);
					try
					{
						MyDHO.DefaultPaneId = value;
					}
					finally
					{
						PostPropertySet("DefaultPaneId", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool StartClassicHW
		{
			[DebuggerStepThrough]
			get { return MyDHO.StartClassicHW; }
			// A bool. Merge checks it after DefaultPaneId and before the RecentViewRpt fields.
			set
			{
				if (StartClassicHW != value)
				{
					PrePropertySet("StartClassicHW", StartClassicHW, value);
					try
					{
						MyDHO.StartClassicHW = value;
					}
					finally
					{
						PostPropertySet("StartClassicHW", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary>
		/// 1)	Credit Check
		/// 2)	Employee Breakdowns
		/// 3)	Assets checks in/out of Rentals screen
		/// 4)	Additional expenses on a Job
		/// 5)	View Profit on Reconciled Job
		/// 6)	View bogged profit
		/// 7)	Correct Inventory Levels  
		public virtual int RecentViewRpt1
		{
			[DebuggerStepThrough]
			get { return MyDHO.RecentViewRpt1; }
			// Stored as an int, not as text. The setter accepts any int value, and the four
			// RecentViewRpt fields are independent of one another.
			set
			{
				if (RecentViewRpt1 != value)
				{
					PrePropertySet("RecentViewRpt1", RecentViewRpt1, value);
					try
					{
						MyDHO.RecentViewRpt1 = value;
					}
					finally
					{
						PostPropertySet("RecentViewRpt1", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary>
		/// To Do report name for Home Work page in report viewer 
		public virtual int RecentViewRpt2
		{
			[DebuggerStepThrough]
			get { return MyDHO.RecentViewRpt2; }
			// An int like the other RecentViewRpt fields; the guarded setter is the only
			// validation.
			set
			{
				if (RecentViewRpt2 != value)
				{
					PrePropertySet("RecentViewRpt2", RecentViewRpt2, value);
					try
					{
						MyDHO.RecentViewRpt2 = value;
					}
					finally
					{
						PostPropertySet("RecentViewRpt2", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		/// Name of report for recently viewed reports when 'Sage Dashboard' is selected in View Profit Reports on the Reports tab.
		public virtual int RecentViewRpt3
		{
			[DebuggerStepThrough]
			get { return MyDHO.RecentViewRpt3; }
			// An int; Merge treats it exactly like RecentViewRpt1 and RecentViewRpt2.
			set
			{
				if (RecentViewRpt3 != value)
				{
					PrePropertySet("RecentViewRpt3", RecentViewRpt3, value);
					try
					{
						MyDHO.RecentViewRpt3 = value;
					}
					finally
					{
						PostPropertySet("RecentViewRpt3", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		/// Name of report for recently viewed reports when 'Custom' is selected in View Profit Reports on the Reports tab.
		public virtual int RecentViewRpt4
		{
			[DebuggerStepThrough]
			get { return MyDHO.RecentViewRpt4; }
			// The last of the four RecentViewRpt ints; Merge checks it before Confirm.
			set
			{
				if (RecentViewRpt4 != value)
				{
					PrePropertySet("RecentViewRpt4", RecentViewRpt4, value);
					try
					{
						MyDHO.RecentViewRpt4 = value;
					}
					finally
					{
						PostPropertySet("RecentViewRpt4", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool Confirm
		{
			[DebuggerStepThrough]
			get { return MyDHO.Confirm; }
			// Besides direct assignment, SetNotShowTransConfirmation sets this to false through
			// the setter, so the same change hooks run.
			set
			{
				if (Confirm != value)
				{
					PrePropertySet("Confirm", Confirm, value);
					try
					{
						MyDHO.Confirm = value;
					}
					finally
					{
						PostPropertySet("Confirm", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		/// Manages the automatic refresh of Home Work page
		// This data field is maintained in SimplyPref, but is access globally for this user
		public virtual bool AutoRefreshHWList
		{
			[DebuggerStepThrough]
			get { return MyDHO.AutoRefreshHWList; }
			// Stored and merged in this entity like every other bool here, whatever other code
			// also reads it.
			set
			{
				if (AutoRefreshHWList != value)
				{
					PrePropertySet("AutoRefreshHWList", AutoRefreshHWList, value);
					try
					{
						MyDHO.AutoRefreshHWList = value;
					}
					finally
					{
						PostPropertySet("AutoRefreshHWList", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowSecSetupAtStart
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowSecSetupAtStart; }
			// A bool. Merge checks it just before ExpandTextSecSetup.
			set
			{
				if (ShowSecSetupAtStart != value)
				{
					PrePropertySet("ShowSecSetupAtStart", ShowSecSetupAtStart, value);
					try
					{
						MyDHO.ShowSecSetupAtStart = value;
					}
					finally
					{
						PostPropertySet("ShowSecSetupAtStart", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual short ExpandTextSecSetup
		{
			[DebuggerStepThrough]
			get { return MyDHO.ExpandTextSecSetup; }
			// A short, not a bool, even though it sits between two bool flags. Callers must pass a
			// short value.
			set
			{
				if (ExpandTextSecSetup != value)
				{
					PrePropertySet("ExpandTextSecSetup", ExpandTextSecSetup, value);
					try
					{
						MyDHO.ExpandTextSecSetup = value;
					}
					finally
					{
						PostPropertySet("ExpandTextSecSetup", value);
					}
				}
			}
		}

		/// <summary> 
		/// Required 
		/// </summary> 
		public virtual bool ShowAllLearnLangContents
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShowAllLearnLangContents; }
			// The last property that Merge checks before PerformSpecialMerging runs.
			set
			{
				if (ShowAllLearnLangContents != value)
				{
					PrePropertySet("ShowAllLearnLangContents", ShowAllLearnLangContents, value);
					try
					{
						MyDHO.ShowAllLearnLangContents = value;
					}
					finally
					{
						PostPropertySet("ShowAllLearnLangContents", value);
					}
				}
			}
		}

		#endregion

		#region Additional Methods

		///<summary>
		///[Generated] Locks the table and returns the next PID to use *
		///</summary>
		public override int LockNextPID()
		{
			// Passes straight through to the DLO on the global operation and returns the DLO's
			// value. No field of this instance is read or changed.
			return UserPreference2DLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		///<summary>
		///[Generated] Returns the next PID to use. *
		///</summary>
		public override int GetNextPID()
		{
			// Differs from LockNextPID only in which DLO method it calls; this object's state is
			// not involved.
			return UserPreference2DLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		///<summary>
		///[Generated] Returns true if the status field has been modified outside
		///of the DHO *
		///</summary>
		public override bool IsStatusChanged()
		{
			// The answer comes from the DLO and the global operation alone. No field of this
			// instance is passed in.
			return UserPreference2DLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		///<summary>
		///[Generated] Creates new instance of class
		///</summary>
		public override SimplyEntity CreateInstance()
		{
			// Returns a blank entity from the parameterless constructor, with no user id placed in
			// the DHO, unlike UserPreference2(int).
			return new UserPreference2();
		}

		///<summary>
		/// Internal version of CreateDHO that creates a more type specific DHO
		///</summary>
		protected override EntityDHO CreateDHO()
		{
			// The DHO type created here must match the cast in MyDHO, or every property access
			// fails.
			return new Sage.Simply.DataAccess.UserPreference2DHO();
		}

		/// <summary> 
		/// [Generated] Loads a record from the database using the properties 
		/// of this class as a key. Returns true if one was loaded. 
		/// </summary> 
		/// <returns cref="bool">Returns true if one was loaded</returns>
		public override bool Load()
		{
			// Uses whatever UserId is already in the DHO, for example one set by
			// UserPreference2(int), as the key. Returns false when no row matches.
			bool found = this.Load(MyDHO.UserId);
			if (found)
			{
				this.PostPropertySet("", null);
			}

			return found;
		} // Load()

		/// <summary> 
		/// [Generated] Forces the loading of child entities. 
		/// </summary> 
		/// <param name="userId">Primary key portion - see remarks.</param>
		public bool LoadWithChildren(int userId)
		{
			// Wraps the id in a KeyInfo<int> and passes it to the base overload, which does the
			// actual loading.
			return LoadWithChildren(new KeyInfo<int>(userId));
		}

		/// <summary> 
		/// [Generated] Reject changes in Children on an Add 
		/// </summary> 
		public override void RejectChanges()
		{
			// Adds nothing to the base behaviour; this entity has no child-specific rejection
			// work.
			base.RejectChanges();
		} // RejectChanges()

		/// <summary> 
		/// [Generated] Sets the primary key items to reflect that no record presently exists. 
		/// </summary> 
		protected override void ResetAsAddedInternal()
		{
			// Generated: ResetAsAdded
			base.ResetAsAddedInternal();
			// Runs after the base reset. The key is zeroed directly in the DHO, so the setter
			// hooks do not run for it.
			MyDHO.UserId = 0;
		}

		/// <summary> 
		/// [Generated] Merge values from a fromDisk Entity. 
		/// </summary> 
		/// <param name="fromDisk">An Entity loaded from the database (by itself) 
		/// that should have the same database key as this one. The function does not 
		/// check for this though! (Should it?)</param> 
		/// <param name="throwIfMergeRequired">True if you don't want to actually 
		/// do the merge, and just see if one would otherwise be required. (throws 
		/// then, returns false.) False if you want to normally merge. (And not 
		/// throw.) (Seems to *never* throw.)</param> 
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The as-cast turns both null and an object of another type into null, which is
			// reported as a MergePropertyException with "none" as the property.
			UserPreference2 fromDB = fromDisk as UserPreference2;
			if (fromDB == null)
			{
				throw new MergePropertyException("UserPreference2", "none", this, null);
			}

			// Generated: Merge
			bool hadOriginalValue;
			// For each field, the base value is the recorded original if one exists, otherwise the
			// current value. The disk value is adopted if it differs from the base, and if this
			// entity holds a recorded original and its current value also differs from disk, the
			// field conflicts and Merge throws. Example: original 2, current 5, disk 3 gives base
			// 2, which is not 3, and current 5, which is not 3, so it throws. With no original
			// recorded, current 5 and disk 7 give base 5, so 7 is adopted.
			object curBaseValue;

			hadOriginalValue = this.GetOriginalFieldValue("UserId", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.UserId;
			}
						
			// When the disk value equals the base, nothing is written. A local edit whose original
			// matches disk therefore survives the merge.
			if (!(object.Equals(curBaseValue, fromDB.UserId)))
			{
				// If the local edit already equals the disk value, there is no conflict; the
				// assignment below then hits the setter's equality guard and changes nothing.
				if (hadOriginalValue && !(object.Equals(this.UserId, fromDB.UserId)))
				{
					throw new MergePropertyException("UserPreference2", "UserId", this.UserId, fromDB.UserId);
				}

				// The disk value goes through the public setter, so it calls
				// PrePropertySet/PostPropertySet just like a user edit would.
				this.UserId = fromDB.UserId;
			}

			// Fields are handled one at a time in declaration order. If a later field throws, the
			// values adopted for earlier fields stay in place; nothing is rolled back.
			hadOriginalValue = this.GetOriginalFieldValue("TodoTab", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.TodoTab;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.TodoTab)))
			{
				if (hadOriginalValue && !(object.Equals(this.TodoTab, fromDB.TodoTab)))
				{
					throw new MergePropertyException("UserPreference2", "TodoTab", this.TodoTab, fromDB.TodoTab);
				}

				this.TodoTab = fromDB.TodoTab;
			}

			hadOriginalValue = this.GetOriginalFieldValue("TodoAtSt", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.TodoAtSt;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.TodoAtSt)))
			{
				if (hadOriginalValue && !(object.Equals(this.TodoAtSt, fromDB.TodoAtSt)))
				{
					throw new MergePropertyException("UserPreference2", "TodoAtSt", this.TodoAtSt, fromDB.TodoAtSt);
				}

				this.TodoAtSt = fromDB.TodoAtSt;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ClicRvLUD", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ClicRvLUD;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.ClicRvLUD)))
			{
				if (hadOriginalValue && !(object.Equals(this.ClicRvLUD, fromDB.ClicRvLUD)))
				{
					throw new MergePropertyException("UserPreference2", "ClicRvLUD", this.ClicRvLUD, fromDB.ClicRvLUD);
				}

				this.ClicRvLUD = fromDB.ClicRvLUD;
			}

			hadOriginalValue = this.GetOriginalFieldValue("TodoView", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.TodoView;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.TodoView)))
			{
				if (hadOriginalValue && !(object.Equals(this.TodoView, fromDB.TodoView)))
				{
					throw new MergePropertyException("UserPreference2", "TodoView", this.TodoView, fromDB.TodoView);
				}

				this.TodoView = fromDB.TodoView;
			}

			hadOriginalValue = this.GetOriginalFieldValue("WarnT4", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.WarnT4;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.WarnT4)))
			{
				if (hadOriginalValue && !(object.Equals(this.WarnT4, fromDB.WarnT4)))
				{
					throw new MergePropertyException("UserPreference2", "WarnT4", this.WarnT4, fromDB.WarnT4);
				}

				this.WarnT4 = fromDB.WarnT4;
			}

			hadOriginalValue = this.GetOriginalFieldValue("RptCenGrp", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.RptCenGrp;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.RptCenGrp)))
			{
				if (hadOriginalValue && !(object.Equals(this.RptCenGrp, fromDB.RptCenGrp)))
				{
					throw new MergePropertyException("UserPreference2", "RptCenGrp", this.RptCenGrp, fromDB.RptCenGrp);
				}

				this.RptCenGrp = fromDB.RptCenGrp;
			}

			hadOriginalValue = this.GetOriginalFieldValue("RptCenRpt", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.RptCenRpt;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.RptCenRpt)))
			{
				if (hadOriginalValue && !(object.Equals(this.RptCenRpt, fromDB.RptCenRpt)))
				{
					throw new MergePropertyException("UserPreference2", "RptCenRpt", this.RptCenRpt, fromDB.RptCenRpt);
				}

				this.RptCenRpt = fromDB.RptCenRpt;
			}

			hadOriginalValue = this.GetOriginalFieldValue("SInvPrint", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.SInvPrint;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.SInvPrint)))
			{
				if (hadOriginalValue && !(object.Equals(this.SInvPrint, fromDB.SInvPrint)))
				{
					throw new MergePropertyException("UserPreference2", "SInvPrint", this.SInvPrint, fromDB.SInvPrint);
				}

				this.SInvPrint = fromDB.SInvPrint;
			}

			hadOriginalValue = this.GetOriginalFieldValue("SkpInvCat", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.SkpInvCat;
			}
						
			if (!(object.Equals(curBaseValue, fromDB.SkpInvCat)))
			{
				if (hadOriginalValue && !(object.Equals(this.SkpInvCat, fromDB.SkpInvCat)))
				{
					throw new MergePropertyException("UserPreference2", "SkpInvCat", this.SkpInvCat, fromDB.SkpInvCat);
				}

				this.SkpInvCat = fromDB.SkpInvCat;
			}

			hadOriginalValue = this.GetOriginalFieldValue("AutoMnPrf", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.AutoMnPrf;
			}

			if (!(object.Equals(curBaseValue, fromDB.AutoMnPrf)))
			{
				if (hadOriginalValue && !(object.Equals(this.AutoMnPrf, fromDB.AutoMnPrf)))
				{
					throw new MergePropertyException("UserPreference2", "AutoMnPrf", this.AutoMnPrf, fromDB.AutoMnPrf);
				}

				this.AutoMnPrf = fromDB.AutoMnPrf;
			}

			// object.Equals compares the runtime type as well as the value. A boxed short only
			// matches another boxed short, so the recorded original must be stored with the
			// property's type for the comparison to succeed.
			hadOriginalValue = this.GetOriginalFieldValue("ClicRvLUS", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ClicRvLUS;
			}

			if (!(object.Equals(curBaseValue, fromDB.ClicRvLUS)))
			{
				if (hadOriginalValue && !(object.Equals(this.ClicRvLUS, fromDB.ClicRvLUS)))
				{
					throw new MergePropertyException("UserPreference2", "ClicRvLUS", this.ClicRvLUS, fromDB.ClicRvLUS);
				}

				this.ClicRvLUS = fromDB.ClicRvLUS;
			}

			hadOriginalValue = this.GetOriginalFieldValue("HidePaidSalesInvoice", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.HidePaidSalesInvoice;
			}

			if (!(object.Equals(curBaseValue, fromDB.HidePaidSalesInvoice)))
			{
				if (hadOriginalValue && !(object.Equals(this.HidePaidSalesInvoice, fromDB.HidePaidSalesInvoice)))
				{
					throw new MergePropertyException("UserPreference2", "HidePaidSalesInvoice", this.HidePaidSalesInvoice, fromDB.HidePaidSalesInvoice);
				}

				this.HidePaidSalesInvoice = fromDB.HidePaidSalesInvoice;
			}

			hadOriginalValue = this.GetOriginalFieldValue("HidePaidPurchaseInvoice", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.HidePaidPurchaseInvoice;
			}

			if (!(object.Equals(curBaseValue, fromDB.HidePaidPurchaseInvoice)))
			{
				if (hadOriginalValue && !(object.Equals(this.HidePaidPurchaseInvoice, fromDB.HidePaidPurchaseInvoice)))
				{
					throw new MergePropertyException("UserPreference2", "HidePaidPurchaseInvoice", this.HidePaidPurchaseInvoice, fromDB.HidePaidPurchaseInvoice);
				}

				this.HidePaidPurchaseInvoice = fromDB.HidePaidPurchaseInvoice;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowSNInv", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowSNInv;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowSNInv)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowSNInv, fromDB.ShowSNInv)))
				{
					throw new MergePropertyException("UserPreference2", "ShowSNInv", this.ShowSNInv, fromDB.ShowSNInv);
				}

				this.ShowSNInv = fromDB.ShowSNInv;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowSNPkp", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowSNPkp;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowSNPkp)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowSNPkp, fromDB.ShowSNPkp)))
				{
					throw new MergePropertyException("UserPreference2", "ShowSNPkp", this.ShowSNPkp, fromDB.ShowSNPkp);
				}

				this.ShowSNPkp = fromDB.ShowSNPkp;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowSTSOdr", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowSTSOdr;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowSTSOdr)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowSTSOdr, fromDB.ShowSTSOdr)))
				{
					throw new MergePropertyException("UserPreference2", "ShowSTSOdr", this.ShowSTSOdr, fromDB.ShowSTSOdr);
				}

				this.ShowSTSOdr = fromDB.ShowSTSOdr;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowSTSQuo", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowSTSQuo;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowSTSQuo)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowSTSQuo, fromDB.ShowSTSQuo)))
				{
					throw new MergePropertyException("UserPreference2", "ShowSTSQuo", this.ShowSTSQuo, fromDB.ShowSTSQuo);
				}

				this.ShowSTSQuo = fromDB.ShowSTSQuo;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowSTPOdr", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowSTPOdr;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowSTPOdr)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowSTPOdr, fromDB.ShowSTPOdr)))
				{
					throw new MergePropertyException("UserPreference2", "ShowSTPOdr", this.ShowSTPOdr, fromDB.ShowSTPOdr);
				}

				this.ShowSTPOdr = fromDB.ShowSTPOdr;
			}

			hadOriginalValue = this.GetOriginalFieldValue("bShowNextAvailNumMessage", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.bShowNextAvailNumMessage;
			}

			if (!(object.Equals(curBaseValue, fromDB.bShowNextAvailNumMessage)))
			{
				if (hadOriginalValue && !(object.Equals(this.bShowNextAvailNumMessage, fromDB.bShowNextAvailNumMessage)))
				{
					throw new MergePropertyException("UserPreference2", "bShowNextAvailNumMessage", this.bShowNextAvailNumMessage, fromDB.bShowNextAvailNumMessage);
				}

				this.bShowNextAvailNumMessage = fromDB.bShowNextAvailNumMessage;
			}

			hadOriginalValue = this.GetOriginalFieldValue("DateAtStrt", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.DateAtStrt;
			}

			if (!(object.Equals(curBaseValue, fromDB.DateAtStrt)))
			{
				if (hadOriginalValue && !(object.Equals(this.DateAtStrt, fromDB.DateAtStrt)))
				{
					throw new MergePropertyException("UserPreference2", "DateAtStrt", this.DateAtStrt, fromDB.DateAtStrt);
				}

				this.DateAtStrt = fromDB.DateAtStrt;
			}

			hadOriginalValue = this.GetOriginalFieldValue("IconandTxt", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.IconandTxt;
			}

			if (!(object.Equals(curBaseValue, fromDB.IconandTxt)))
			{
				if (hadOriginalValue && !(object.Equals(this.IconandTxt, fromDB.IconandTxt)))
				{
					throw new MergePropertyException("UserPreference2", "IconandTxt", this.IconandTxt, fromDB.IconandTxt);
				}

				this.IconandTxt = fromDB.IconandTxt;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutId7", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutId7;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutId7)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutId7, fromDB.ShortcutId7)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutId7", this.ShortcutId7, fromDB.ShortcutId7);
				}

				this.ShortcutId7 = fromDB.ShortcutId7;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutId8", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutId8;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutId8)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutId8, fromDB.ShortcutId8)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutId8", this.ShortcutId8, fromDB.ShortcutId8);
				}

				this.ShortcutId8 = fromDB.ShortcutId8;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutId9", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutId9;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutId9)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutId9, fromDB.ShortcutId9)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutId9", this.ShortcutId9, fromDB.ShortcutId9);
				}

				this.ShortcutId9 = fromDB.ShortcutId9;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutId10", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutId10;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutId10)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutId10, fromDB.ShortcutId10)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutId10", this.ShortcutId10, fromDB.ShortcutId10);
				}

				this.ShortcutId10 = fromDB.ShortcutId10;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId1", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId1;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId1)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId1, fromDB.ShortcutGroupId1)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId1", this.ShortcutGroupId1, fromDB.ShortcutGroupId1);
				}

				this.ShortcutGroupId1 = fromDB.ShortcutGroupId1;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId2", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId2;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId2)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId2, fromDB.ShortcutGroupId2)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId2", this.ShortcutGroupId2, fromDB.ShortcutGroupId2);
				}

				this.ShortcutGroupId2 = fromDB.ShortcutGroupId2;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId3", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId3;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId3)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId3, fromDB.ShortcutGroupId3)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId3", this.ShortcutGroupId3, fromDB.ShortcutGroupId3);
				}

				this.ShortcutGroupId3 = fromDB.ShortcutGroupId3;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId4", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId4;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId4)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId4, fromDB.ShortcutGroupId4)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId4", this.ShortcutGroupId4, fromDB.ShortcutGroupId4);
				}

				this.ShortcutGroupId4 = fromDB.ShortcutGroupId4;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId5", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId5;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId5)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId5, fromDB.ShortcutGroupId5)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId5", this.ShortcutGroupId5, fromDB.ShortcutGroupId5);
				}

				this.ShortcutGroupId5 = fromDB.ShortcutGroupId5;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId6", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId6;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId6)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId6, fromDB.ShortcutGroupId6)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId6", this.ShortcutGroupId6, fromDB.ShortcutGroupId6);
				}

				this.ShortcutGroupId6 = fromDB.ShortcutGroupId6;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId7", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId7;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId7)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId7, fromDB.ShortcutGroupId7)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId7", this.ShortcutGroupId7, fromDB.ShortcutGroupId7);
				}

				this.ShortcutGroupId7 = fromDB.ShortcutGroupId7;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId8", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId8;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId8)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId8, fromDB.ShortcutGroupId8)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId8", this.ShortcutGroupId8, fromDB.ShortcutGroupId8);
				}

				this.ShortcutGroupId8 = fromDB.ShortcutGroupId8;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId9", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId9;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId9)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId9, fromDB.ShortcutGroupId9)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId9", this.ShortcutGroupId9, fromDB.ShortcutGroupId9);
				}

				this.ShortcutGroupId9 = fromDB.ShortcutGroupId9;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShortcutGroupId10", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShortcutGroupId10;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShortcutGroupId10)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShortcutGroupId10, fromDB.ShortcutGroupId10)))
				{
					throw new MergePropertyException("UserPreference2", "ShortcutGroupId10", this.ShortcutGroupId10, fromDB.ShortcutGroupId10);
				}

				this.ShortcutGroupId10 = fromDB.ShortcutGroupId10;
			}

			// DefaultPaneId gets no special treatment here. Any disk value is adopted under the
			// same three-way rule, with no range check.
			hadOriginalValue = this.GetOriginalFieldValue("DefaultPaneId", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.DefaultPaneId;
			}

			if (!(object.Equals(curBaseValue, fromDB.DefaultPaneId)))
			{
				if (hadOriginalValue && !(object.Equals(this.DefaultPaneId, fromDB.DefaultPaneId)))
				{
					throw new MergePropertyException("UserPreference2", "DefaultPaneId", this.DefaultPaneId, fromDB.DefaultPaneId);
				}

				this.DefaultPaneId = fromDB.DefaultPaneId;
			}

			hadOriginalValue = this.GetOriginalFieldValue("StartClassicHW", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.StartClassicHW;
			}

			if (!(object.Equals(curBaseValue, fromDB.StartClassicHW)))
			{
				if (hadOriginalValue && !(object.Equals(this.StartClassicHW, fromDB.StartClassicHW)))
				{
					throw new MergePropertyException("UserPreference2", "StartClassicHW", this.StartClassicHW, fromDB.StartClassicHW);
				}

				this.StartClassicHW = fromDB.StartClassicHW;
			}

			hadOriginalValue = this.GetOriginalFieldValue("RecentViewRpt1", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.RecentViewRpt1;
			}

			if (!(object.Equals(curBaseValue, fromDB.RecentViewRpt1)))
			{
				if (hadOriginalValue && !(object.Equals(this.RecentViewRpt1, fromDB.RecentViewRpt1)))
				{
					throw new MergePropertyException("UserPreference2", "RecentViewRpt1", this.RecentViewRpt1, fromDB.RecentViewRpt1);
				}

				this.RecentViewRpt1 = fromDB.RecentViewRpt1;
			}

			hadOriginalValue = this.GetOriginalFieldValue("RecentViewRpt2", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.RecentViewRpt2;
			}

			if (!(object.Equals(curBaseValue, fromDB.RecentViewRpt2)))
			{
				if (hadOriginalValue && !(object.Equals(this.RecentViewRpt2, fromDB.RecentViewRpt2)))
				{
					throw new MergePropertyException("UserPreference2", "RecentViewRpt2", this.RecentViewRpt2, fromDB.RecentViewRpt2);
				}

				this.RecentViewRpt2 = fromDB.RecentViewRpt2;
			}

			hadOriginalValue = this.GetOriginalFieldValue("RecentViewRpt3", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.RecentViewRpt3;
			}

			if (!(object.Equals(curBaseValue, fromDB.RecentViewRpt3)))
			{
				if (hadOriginalValue && !(object.Equals(this.RecentViewRpt3, fromDB.RecentViewRpt3)))
				{
					throw new MergePropertyException("UserPreference2", "RecentViewRpt3", this.RecentViewRpt3, fromDB.RecentViewRpt3);
				}

				this.RecentViewRpt3 = fromDB.RecentViewRpt3;
			}

			hadOriginalValue = this.GetOriginalFieldValue("RecentViewRpt4", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.RecentViewRpt4;
			}

			if (!(object.Equals(curBaseValue, fromDB.RecentViewRpt4)))
			{
				if (hadOriginalValue && !(object.Equals(this.RecentViewRpt4, fromDB.RecentViewRpt4)))
				{
					throw new MergePropertyException("UserPreference2", "RecentViewRpt4", this.RecentViewRpt4, fromDB.RecentViewRpt4);
				}

				this.RecentViewRpt4 = fromDB.RecentViewRpt4;
			}

			hadOriginalValue = this.GetOriginalFieldValue("Confirm", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.Confirm;
			}

			if (!(object.Equals(curBaseValue, fromDB.Confirm)))
			{
				if (hadOriginalValue && !(object.Equals(this.Confirm, fromDB.Confirm)))
				{
					throw new MergePropertyException("UserPreference2", "Confirm", this.Confirm, fromDB.Confirm);
				}

				this.Confirm = fromDB.Confirm;
			}

			hadOriginalValue = this.GetOriginalFieldValue("AutoRefreshHWList", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.AutoRefreshHWList;
			}

			if (!(object.Equals(curBaseValue, fromDB.AutoRefreshHWList)))
			{
				if (hadOriginalValue && !(object.Equals(this.AutoRefreshHWList, fromDB.AutoRefreshHWList)))
				{
					throw new MergePropertyException("UserPreference2", "AutoRefreshHWList", this.AutoRefreshHWList, fromDB.AutoRefreshHWList);
				}

				this.AutoRefreshHWList = fromDB.AutoRefreshHWList;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowSecSetupAtStart", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowSecSetupAtStart;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowSecSetupAtStart)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowSecSetupAtStart, fromDB.ShowSecSetupAtStart)))
				{
					throw new MergePropertyException("UserPreference2", "ShowSecSetupAtStart", this.ShowSecSetupAtStart, fromDB.ShowSecSetupAtStart);
				}

				this.ShowSecSetupAtStart = fromDB.ShowSecSetupAtStart;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ExpandTextSecSetup", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ExpandTextSecSetup;
			}

			if (!(object.Equals(curBaseValue, fromDB.ExpandTextSecSetup)))
			{
				if (hadOriginalValue && !(object.Equals(this.ExpandTextSecSetup, fromDB.ExpandTextSecSetup)))
				{
					throw new MergePropertyException("UserPreference2", "ExpandTextSecSetup", this.ExpandTextSecSetup, fromDB.ExpandTextSecSetup);
				}

				this.ExpandTextSecSetup = fromDB.ExpandTextSecSetup;
			}

			hadOriginalValue = this.GetOriginalFieldValue("ShowAllLearnLangContents", out curBaseValue);
			if (!hadOriginalValue)
			{
				curBaseValue = this.ShowAllLearnLangContents;
			}

			if (!(object.Equals(curBaseValue, fromDB.ShowAllLearnLangContents)))
			{
				if (hadOriginalValue && !(object.Equals(this.ShowAllLearnLangContents, fromDB.ShowAllLearnLangContents)))
				{
					throw new MergePropertyException("UserPreference2", "ShowAllLearnLangContents", this.ShowAllLearnLangContents, fromDB.ShowAllLearnLangContents);
				}

				this.ShowAllLearnLangContents = fromDB.ShowAllLearnLangContents;
			}

            // Runs only when every field above passed without a conflict. It receives the original
            // argument and throwIfMergeRequired, which the field checks above do not read.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        } // Merge()

		/// <summary> 
		/// [Generated] Creates another UserPreference2 objects from the same data as 
		/// that of this one. 
		/// </summary> 
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// The copy is a new instance filled by base.Load with this object's key, not a copy of
			// this object's in-memory field values.
			UserPreference2 ent = new UserPreference2();
			ent.LoadByKey(DHO.Key);
			return ent;
		} // NewBasedOnCurrent()

		/// <summary> 
		/// [Generated] Uses a key to the underlying table
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// Unlike Load(int), this does not call PostPropertySet afterwards.
			base.Load(keyInfo);
		}

		///<summary>
		/// Deletes records from the underlying table
		///</summary>
		public static int DeleteAll()
		{
			// The count stays 0 if a database error is handled below and HandleException returns.
			// Callers then cannot tell a failure from an empty table.
			int count = 0;
			try
			{
				count = UserPreference2DLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
                // Inside a transaction the error is rethrown unchanged, so it reaches the code
                // that opened the transaction instead of being absorbed here.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}

		///<summary>
		/// Counts records in the underlying table
		///</summary>
		public static long CountAll()
		{
			// Returns a long. As with DeleteAll, a handled failure outside a transaction leaves
			// the result at 0.
			long count = 0;
			try
			{
				count = UserPreference2DLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}

		///<summary>
		/// Determines if underlying table has at least one record 
		///</summary>
		public static bool DoesAnyExist()
		{
			// A handled failure outside a transaction returns false, which looks the same as an
			// empty table.
			bool exists = false;
			try
			{
				exists = UserPreference2DLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return exists;
		}

		/// <summary> 
		/// [Generated] Deletes the record with the given primary key 
		/// </summary> 
		public static void Delete(int userId)
		{
			try
			{
				// Builds a one-element key array for the DLO's batch delete. The method does not
				// check beforehand whether the row exists.
				UserPreference2DLO.Instance.DeleteKeys(new KeyInfo<int>[] { new KeyInfo<int>(userId) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary> 
		/// [Generated] Loads a record from the database using the primary 
		/// key. Returns true if one was loaded. 
		/// </summary> 
		/// <returns cref="bool">Returns true if one was loaded</returns>
		public bool Load(int userId)
		{
			// TryLoad reports whether a row was found. PostPropertySet is called with an empty
			// name and a null value only on success, and a miss simply returns false.
			bool found = TryLoad(new KeyInfo<int>(userId));
			if (found)
			{
				this.PostPropertySet("", null);
			}

			return found;
		} // Load()

		/// <summary>
		/// Must be called when the key is known to exist; typically only used for performance
		/// </summary>
		public void LoadExists(int userId)
		{
			// Uses base.Load instead of TryLoad, so the caller must already know the key exists.
			// PostPropertySet("", null) runs unconditionally afterwards.
			base.Load(new KeyInfo<int>(userId));
			this.PostPropertySet("", null);
		}

		/// <summary> 
		/// [Generated] Checks for the existence of a record with the given primary key 
		/// </summary> 
		public static bool DoesExist(int userId)
		{
			bool doesExist = false;
			
			try
			{
				// Passes the key, the shared DLO and the global operation to the base helper. The
				// existence test itself happens there.
				doesExist = DoesEntityExist(new KeyInfo<int>(userId), UserPreference2DLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return doesExist;
		}

		/// <summary> 
		/// [Generated] Deletes data that matches an EntityFilter... 
		/// </summary> 
		public static void Delete(EntityFilter filter)
		{
			try
			{
			    // The filter is passed to the DLO as given, with the same transaction-dependent
			    // error handling as the other static helpers.
			    UserPreference2DLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		#endregion

		#region Events


		/// <summary>
		/// Raised when an EntitySaved is saved for any entity object of type UserPreference2
		/// </summary>
		public static event SavedEventHandler UserPreference2Saved
		{
			// Handlers are registered with Entity's static per-type registry under
			// typeof(UserPreference2), not stored in a field of this class. To remove one, pass
			// the same delegate.
			add { Entity.AddStaticSavedEventHandler(value, typeof(UserPreference2)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(UserPreference2)); }
		}

		/// <summary>
		/// Raised when an EntitySaved is deleted for any entity object of type UserPreference2
		/// </summary>
		public static event DeletedEventHandler UserPreference2Deleted
		{
			// Deletion handlers go into Entity's static registry, keyed by this type, in the same
			// way as the saved-event handlers.
			add { Entity.AddStaticDeletedEventHandler(value, typeof(UserPreference2)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(UserPreference2)); }
		}

		#endregion

		#region ICompanySetting interface

		// singleton to the user preference
		private static UserPreference2 m_instance;

		/// <summary>
		/// Gets the current singleton instance of UserPreference2. 
		/// </summary>
		public static UserPreference2 Instance
		{
			get
			{
				// The current user is fetched on every access, so the precondition below is
				// checked even when a cached instance already exists.
				User user = User.Instance;
                // The check requires a user id above zero, since that id becomes the key for the
                // preference row.
                SimplyAssert.Precondition(user.ID > 0, "Cannot load user preference before a valid user is logged in. ");
				// The cached object is returned whatever user is now logged in; PurgeSetting is
				// what clears it so the next access reloads.
				if (m_instance == null)
				{
					try
					{
						// The order is create with the user's id, then LoadSetting, then register.
						// Registration with CompanySettingsManager happens only after the load
						// succeeds.
						m_instance = new UserPreference2(user.ID);
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						// On any failure the field is reset so the next access retries instead of
						// returning a half-built object. The bare throw keeps the original
						// exception and stack.
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Clears the singleton instance of UserPreference2. After calling this method, any
		/// call to Instance must first re-load the user setting.
		/// </summary>
		/// <remarks>This method is called by <see cref="CompanySettingsManager"/></remarks>
		public override void PurgeSetting()
		{
			// The object is unregistered before the field is cleared, so CompanySettingsManager
			// receives the same object it registered.
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		/// <summary>
		/// Keeps the singleton instance updated
		/// </summary>
		/// <remarks>This method is public only because it must implement <see cref="ICompanySetting"/>. It should not be called by other objects.</remarks>
		/// <param name="ICompanySetting"></param>
		public override void SetInstance(ICompanySetting ICompanySetting)
		{
			// Both casts require a UserPreference2, or InvalidCastException is thrown. The
			// singleton then holds the object returned by Clone, not the argument itself.
			m_instance = (UserPreference2) ((UserPreference2) ICompanySetting).Clone();
		}

		/// <summary>
		/// This method should be called from the UI layer to indicate that next available # messges
		/// should not be shown
		/// </summary>
		public void SetNotShowNextAvailNumMessage()
		{
			// Goes through the property setter, so the change hooks run. The change is only
			// written to the database once the preference is saved.
			this.bShowNextAvailNumMessage = false;
		}

		/// <summary>
		/// This method should be called from the UI layer to indicate that transaction confirmation messges
		/// should not be shown
		/// </summary>
		public void SetNotShowTransConfirmation()
		{
			// Like the method above, this only changes the in-memory value through the setter;
			// saving is a separate step.
			this.Confirm = false;
		}

		/// <summary>
		/// Saves any changes made to the user preference
		/// </summary>
		/// <returns>True if changes were made and user preference saved successfully, false if no changes could be made</returns>
		public bool UpdateCurrentUserPreference()
		{
			//Save the user Preference only if it has been modified
			if (IsModified)
				this.Save();
			// Save runs only when IsModified is set. The method returns true in both cases, and
			// any exception from Save propagates because nothing here catches it.
			return true;
		}

		#endregion ICompanySetting

	}
}
