using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


//
// !! This file is computer-generated. DO NOT MANUALLY edit this file !!
// 
// To customize the DataObject, create a partial class derived from this
// class in the Custom directory.
//
namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Integrated Payroll
	/// <para>
	/// Summary description for EmpMemoDHO.
	/// </para> 
	/// <para>
	/// This DataObject maps to the tEmpMemo table.
	/// </para>
	/// </summary>	
	[Serializable]
	public class EmpMemoDHO : SimplyDHO
	{
		//
		// Constructors
		//
		
        /// <summary>
		/// Basic constructor
		/// </summary>
		public EmpMemoDHO() {}

		
		/// <summary>
		/// Construct an EmpMemoDHO object for a given primary key.
		/// </summary>
        public EmpMemoDHO(int empId) {}

		
		//
		// Private member data
		//
        private int m_empId;
        /// <summary>
        /// A null DateTodo means the memo has no to-do date.
        /// </summary>
        private DateTime? m_dateTodo;
        /// <summary>
        /// The memo starts as an empty string rather than null, but the setter accepts null.
        /// </summary>
        private string m_memo = String.Empty;
		
		
		//
        // Public Properties
        //
		
		/// <summary>
		/// Employee ID
		/// </summary>
		public int EmpId
        {
            [DebuggerStepThrough()]
			get {return m_empId;} 
            [DebuggerStepThrough()]
			set {m_empId = value;}
		}
		
        /// <summary>
		/// Memo column
		/// </summary>
		public string Memo
        {
            [DebuggerStepThrough()]
			get {return m_memo;} 
            [DebuggerStepThrough()]
			set {m_memo = value;}
		}
		
        /// Date to do
		public DateTime? DateTodo
        {
            [DebuggerStepThrough()]
			get {return m_dateTodo;} 
            [DebuggerStepThrough()]
			set {m_dateTodo = value;}
		}
		
		#region Key
        /// <summary>
        /// The key is EmpId, so there is one memo per employee.
        /// </summary>
        public override KeyInfoBase Key { get { return new KeyInfo<int>(EmpId); } }
	
		#endregion // Key
		
		/// <summary>
		/// Equality needs the base check to pass and then compares employee id, memo text and to-do
		/// date. The cast assumes the base has already rejected objects of other types.
		/// </summary>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}
			EmpMemoDHO castedValue = (EmpMemoDHO)o;

		    if (!object.Equals(m_empId, castedValue.m_empId)
				|| !object.Equals(m_memo, castedValue.m_memo)
				|| !object.Equals(m_dateTodo, castedValue.m_dateTodo))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The hash comes from the base alone, so objects equal here still share a hash whenever
		/// the base fields match.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Relies on the base Clone for field copying. No fields of this class are copied
		/// explicitly here.
		/// </summary>
		public override object Clone()
		{
			EmpMemoDHO clone = (EmpMemoDHO)base.Clone();

			return clone;
		}

		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
	} // end class EmpMemoDHO
	
} // end namespace Sage.Simply.DataAccess
