/*
 * Presents StmtDwnLdHeading entities as a typed, bindable list over an EntityDHOList of row data
 * holders fed by a StmtDwnLdHeadingDHODataSource. The constructors either build a default source,
 * take an existing EntityDHOList, or build a source with an async flag and a paging flag. When the
 * base list turns a row holder into an entity it calls TransformDHO. The typed members below only
 * cast and forward to ListInterface, KeyedDataListInterface or the base list.
 */
using System;
using System.Collections.Generic;

using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(StmtDwnLdHeading))]
	public class StmtDwnLdHeadingList : SimplyEntityList
	{
		public StmtDwnLdHeadingList(): base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.StmtDwnLdHeadingDHODataSource())){}
		public StmtDwnLdHeadingList(EntityDHOList dhos)
			: base(dhos){}
		public StmtDwnLdHeadingList(bool wantsPages, bool async)
			: this(new Sage.Simply.DataAccess.Collections.StmtDwnLdHeadingDHODataSource(async), wantsPages){}
		public StmtDwnLdHeadingList(Sage.Simply.DataAccess.Collections.StmtDwnLdHeadingDHODataSource dataSource, bool wantsPages) : 
				base(new EntityDHOList(dataSource), wantsPages) {}

		/// <summary>
		/// Each row becomes an entity whose parent is this list, under the property name "Data"; a
		/// holder of any other type fails the cast with an InvalidCastException.
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			Sage.Simply.DataAccess.StmtDwnLdHeadingDHO dhoStmtdownldheading = (Sage.Simply.DataAccess.StmtDwnLdHeadingDHO)dho;
			return new StmtDwnLdHeading(this, "Data", dhoStmtdownldheading);
		}

		public int Add(StmtDwnLdHeading stmtDwnLdHeading)
		{
			return ListInterface.Add(stmtDwnLdHeading);
		}

		public void Remove(StmtDwnLdHeading stmtDwnLdHeading)
		{
			ListInterface.Remove(stmtDwnLdHeading);
		}

		public void Insert(int index, StmtDwnLdHeading stmtDwnLdHeading)
		{
			ListInterface.Insert(index, stmtDwnLdHeading);
		}

		public int IndexOf(StmtDwnLdHeading stmtDwnLdHeading)
		{
			return base.IndexOf(stmtDwnLdHeading);
		}

		public bool Contains(StmtDwnLdHeading stmtDwnLdHeading)
		{
			return base.Contains(stmtDwnLdHeading);
		}



		public void CopyTo(StmtDwnLdHeading[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Wraps the integer in KeyInfo&lt;int&gt;, the key type StmtDwnLdHeading.Key exposes, and
		/// casts whatever the keyed interface returns.
		/// </summary>
		public StmtDwnLdHeading GetByKey(int key)
		{
			StmtDwnLdHeading foundEntity = (StmtDwnLdHeading)KeyedDataListInterface[new KeyInfo<int>(key)];
			return foundEntity;
		}

		public StmtDwnLdHeading this[int index]
		{
			get { return (StmtDwnLdHeading)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return Sage.Simply.DataAccess.StmtDwnLdHeadingDLO.Instance; }
		}
	}
}
