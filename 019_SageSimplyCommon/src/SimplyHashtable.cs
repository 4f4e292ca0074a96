namespace Sage.Simply.Common
{
	using System;
	using System.Collections;

	/// <summary>
	/// A hashtable of the project's objects (report infos by report ID, ...); reading a key that
	/// is not there gives null.
	/// </summary>
	[Serializable]
	public class SimplyHashtable : Hashtable
	{
	}
}
