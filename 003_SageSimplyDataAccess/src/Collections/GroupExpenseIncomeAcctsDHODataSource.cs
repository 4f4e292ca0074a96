namespace Sage.Simply.DataAccess.Collections
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	/// <summary>
	/// This class implements a dynamic collection containing objects of type
	/// <se>GroupExpenseIncomeAcctsDHO</se>.
	///
	/// It can be used in several ways:
	/// 1) Unfiltered, by calling the constructors with no parameters, or with a constructor
	///    argument of false. This puts the data source in sychronous mode, meaning that it will
	///    retrieve all of the records in the business entity in the constructor (Open()).
	/// 2) Unfiltered, async mode. Constructing the data source by passing a constructor argument
	///    of true puts the data source in async mode. This means all the methods return immediately,
	///    and the query is done on a background thread. Events are raised to add and remove entities
	///    to and from the collection. For example, the data source will fire off an OnBeforeAdd event,
	///    allow listeners to preprocess this entity, then add it to the collection.
	/// 3) Filtered, async mode. To perform a filter, call one of the Search methods on the data source.
	///    This performs a new query in the background and all other Search/Open calls are disabled
	///    until the query is done. This is so that updates to the dynamic collection don't get
	///    mixed up. If you need to determine when the Search is done, hook the OnSearchDone event.
	///
	/// You can also mix 2) and 3) above by first searching/opening the data source and letting the
	/// collection be populated asynchronously, and later calling one of the Search methods to perform
	/// a filter in the background.
	/// </summary>
	public class GroupExpenseIncomeAcctsDHODataSource : SimplyDHODataSource
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupExpenseIncomeAcctsDHODataSource"/> class in
		/// synchronous, unfiltered mode.
		/// </summary>
		public GroupExpenseIncomeAcctsDHODataSource() : this(false) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupExpenseIncomeAcctsDHODataSource"/> class.
		/// </summary>
		/// <param name="async">if set to <c>true</c>, the collection will be filled in
		/// sync mode and all calls to Open or Search will be asynchronous. Calling either
		/// of these methods during a previous Open/Search process will place the new
		/// request in a queue, and be executed once the previous request has completed.
		/// If this parameter is <see langword="false"/>, the collection operates in
		/// sychronous mode and previous calls to Open or Search will be aborted when a
		/// new Open/Search call is made.</param>
		public GroupExpenseIncomeAcctsDHODataSource(bool async) : base(async) {}

		/// <summary>
		/// Gets the type of the item.
		/// </summary>
		protected override Type ItemType
		{
			// Items are GroupExpenseIncomeAcctsDHO objects, which must match what the DLO below
			// creates.
			get { return typeof(GroupExpenseIncomeAcctsDHO); }
		}


		/// <summary>
		/// Gets the DLO that is used to access the business entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			// Records are loaded through the shared GroupExpenseIncomeAcctsDLO singleton, so its
			// table and key rules decide what this collection holds.
			get { return GroupExpenseIncomeAcctsDLO.Instance; }
		}
	}
}
