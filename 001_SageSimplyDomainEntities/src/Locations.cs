/*
 * Lazily loaded, process-wide collection of inventory locations, held in the InvLocationList that
 * CreateEntityList supplies. Instance loads the settings and registers them with
 * CompanySettingsManager on first access. PurgeSetting undoes both, so the next access loads
 * again. The lookup and list-building members scan the loaded entries in order.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.Collections;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	public class Locations: CompanySettingCollection
	{
		#region Public Members
		public const int INVLOC_ALL_LOCS=-1;
		public const int INVLOC_DEFAULT_PID=1;
		#endregion

		#region Private Members
		/// <summary>
		/// Null until the first Instance access, and again after PurgeSetting or a failed load.
		/// </summary>
		private static Sage.Simply.Domain.Entities.Locations m_instance;
		#endregion

		#region Constructor
		private Locations() : base()
		{
			
		}
		#endregion

		#region Public Properties
		public static Sage.Simply.Domain.Entities.Locations Instance
		{
			get 
			{
				// If LoadSetting or RegisterSetting throws, the field is reset before the
				// exception is rethrown, so a later access retries instead of returning a
				// half-loaded object.
				if (m_instance == null)
				{
					m_instance = new Sage.Simply.Domain.Entities.Locations();
					try
					{
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						// Keep state clean
						m_instance = null;

						throw;
					}
				}
				return m_instance;
			}
		}

		public override EntityList CreateEntityList()
		{
			return new InvLocationList();
		}
		#endregion

		#region Public Methods
		public override void PurgeSetting()
		{
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		public InvLocationList InvLocCollection
		{
			get {return (InvLocationList) Settings;}
		}

		/// <summary>
		/// Static, so it always reads the singleton; only active locations are added, as GrpCode
		/// and ID pairs, in collection order.
		/// </summary>
		public static Sage.Simply.Common.ListItemCollection GetInvLocSelectionList()
		{
			Sage.Simply.Common.ListItemCollection itemCollection = new Sage.Simply.Common.ListItemCollection();
			foreach(InvLocation l in Sage.Simply.Domain.Entities.Locations.Instance.Settings)
			{
				if (l.Active)
				{
					itemCollection.AddOneDataLine(l.GrpCode, l.ID);	
				}
			}
			return itemCollection;
		}


		/// <summary>
		/// Returns the first location whose ID matches, or null when none does.
		/// </summary>
		public InvLocation GetInvLocInfoById(int invLocID)
		{
			foreach (InvLocation inLoc in Settings)
			{
				if (invLocID == inLoc.ID)
				{ 
					return inLoc;	
				}
			}
			return null;
		}

		public ListItemCollection CreateSortedLocList(bool includeInactive, bool sorted)
		{
			ListItemCollection tempList = new ListItemCollection();           
			// Reads the singleton's collection, not this object's Settings, so a clone still
			// reports the singleton's data.
			foreach (InvLocation inLoc in Instance.InvLocCollection)
			{
				if (inLoc.Active || includeInactive)
				{
					tempList.AddOneDataLine(inLoc.GrpCode, inLoc.ID); 
				}
			}
			if (sorted)
			{
				tempList.SortByDisplayString();
			}			
			return tempList;
		}


		public override object Clone()
		{
			// The copy comes from the private constructor, so it is not loaded from storage or
			// registered with CompanySettingsManager; CopyTo fills it from this instance.
			Locations copy = new Locations();
			this.CopyTo(copy);
			return copy;
		}
		#endregion
	}
}
