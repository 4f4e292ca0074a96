/*
 * Holds one record of 49 string fields plus an int company id and an Int16 language number, each
 * exposed through a plain get/set property on a SimplyDHO subclass. The Key property rebuilds a
 * CompNamKey from the company id and language on every read, so the key follows whatever those two
 * fields hold at that moment. Equals first defers to the base class and then compares every field
 * declared here, stopping at the first difference. GetHashCode and Clone pass straight through to
 * the base, and CreateNewRevision hands out a new AuditStampRevision on each call.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;


namespace Sage.Simply.DataAccess
{
	using Sage.Simply.DataAccess.KeyInfoWrapper;

	/// <summary>
	/// Marking the class Serializable lets .NET runtime serialization write all instance fields,
	/// private ones included, so any field added here is serialized too unless it is marked
	/// otherwise.
	/// </summary>
	[Serializable()]
	public class CompNameDHO : SimplyDHO
	{
		#region Constructors
		/// <summary>
		/// Creates an object whose string fields all start as String.Empty from their initializers,
		/// while the company id and language start at zero, the default for numeric fields.
		/// </summary>
		public CompNameDHO()
		{
		}
	
		public CompNameDHO(int compId, Int16 language)
		{
		}
				#endregion
	
		#region Key Info
	
		/// <summary>
		/// Builds the key from the current company id and language rather than caching it, so
		/// setting CompId or Language changes the key that the next read returns.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// For example, with CompId 3 and Language 1 this returns a new KeyInfo wrapping
				// new CompNamKey(3, 1), and a second read returns another new object built from
				// the same two values.
				return new KeyInfo<CompNamKey>(new CompNamKey(m_compId, m_language));
			}
		}
		#endregion
	
		#region Properties
	
	    /// <summary>
	    /// Cen1Def to Cen5Def are five separate text slots; each starts empty, and each takes part
	    /// in Equals, so changing any one of them makes two otherwise matching objects unequal.
	    /// </summary>
	    private string m_cen1Def = String.Empty;
	
		public string Cen1Def
		{
	        // DebuggerStepThrough makes the debugger step over these one-line accessors instead of
	        // into them, and the same attribute sits on every accessor in this class.
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_cen1Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_cen1Def = value; }
		}
	
	    private string m_cen2Def = String.Empty;
	
		public string Cen2Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_cen2Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_cen2Def = value; }
		}
	
	    private string m_cen3Def = String.Empty;
	
		public string Cen3Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_cen3Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_cen3Def = value; }
		}
	
	    private string m_cen4Def = String.Empty;
	
		public string Cen4Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_cen4Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_cen4Def = value; }
		}
	
	    private string m_cen5Def = String.Empty;
	
		public string Cen5Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_cen5Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_cen5Def = value; }
		}
	
	    /// <summary>
	    /// Company id half of the key, which defaults to zero; together with m_language it feeds
	    /// the CompNamKey built in Key, and Equals also compares it directly.
	    /// </summary>
	    private int m_compId;
	
		public int CompId
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_compId; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_compId = value; }
		}
	
	    /// <summary>
	    /// EnttlADef to EnttlEDef use the letters A to E where most other groups use the digits 1
	    /// to 5; the setters store any value as given, null included, without checks or trimming.
	    /// </summary>
	    private string m_enttlADef = String.Empty;
	
		public string EnttlADef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_enttlADef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_enttlADef = value; }
		}
	
	    private string m_enttlBDef = String.Empty;
	
		public string EnttlBDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_enttlBDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_enttlBDef = value; }
		}
	
	    private string m_enttlCDef = String.Empty;
	
		public string EnttlCDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_enttlCDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_enttlCDef = value; }
		}
	
	    private string m_enttlDDef = String.Empty;
	
		public string EnttlDDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_enttlDDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_enttlDDef = value; }
		}
	
	    private string m_enttlEDef = String.Empty;
	
		public string EnttlEDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_enttlEDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_enttlEDef = value; }
		}
	
	    /// <summary>
	    /// Gen1Def to Gen5Def follow the same pattern of five empty-by-default strings that Equals
	    /// compares in declaration order.
	    /// </summary>
	    private string m_gen1Def = String.Empty;
	
		public string Gen1Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_gen1Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_gen1Def = value; }
		}
	
	    private string m_gen2Def = String.Empty;
	
		public string Gen2Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_gen2Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_gen2Def = value; }
		}
	
	    private string m_gen3Def = String.Empty;
	
		public string Gen3Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_gen3Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_gen3Def = value; }
		}
	
	    private string m_gen4Def = String.Empty;
	
		public string Gen4Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_gen4Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_gen4Def = value; }
		}
	
	    private string m_gen5Def = String.Empty;
	
		public string Gen5Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_gen5Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_gen5Def = value; }
		}
	
	    /// <summary>
	    /// Inv1Def to Inv5Def are independent of one another; no property here reads or updates
	    /// another field when it is set.
	    /// </summary>
	    private string m_inv1Def = String.Empty;
	
		public string Inv1Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_inv1Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_inv1Def = value; }
		}
	
	    private string m_inv2Def = String.Empty;
	
		public string Inv2Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_inv2Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_inv2Def = value; }
		}
	
	    private string m_inv3Def = String.Empty;
	
		public string Inv3Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_inv3Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_inv3Def = value; }
		}
	
	    private string m_inv4Def = String.Empty;
	
		public string Inv4Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_inv4Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_inv4Def = value; }
		}
	
	    private string m_inv5Def = String.Empty;
	
		public string Inv5Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_inv5Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_inv5Def = value; }
		}
	
	    /// <summary>
	    /// Jen1Def to Jen5Def behave like the other numbered groups: empty at construction and
	    /// compared one by one in Equals.
	    /// </summary>
	    private string m_jen1Def = String.Empty;
	
		public string Jen1Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_jen1Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_jen1Def = value; }
		}
	
	    private string m_jen2Def = String.Empty;
	
		public string Jen2Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_jen2Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_jen2Def = value; }
		}
	
	    private string m_jen3Def = String.Empty;
	
		public string Jen3Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_jen3Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_jen3Def = value; }
		}
	
	    private string m_jen4Def = String.Empty;
	
		public string Jen4Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_jen4Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_jen4Def = value; }
		}
	
	    private string m_jen5Def = String.Empty;
	
		public string Jen5Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_jen5Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_jen5Def = value; }
		}
	
	    /// <summary>
	    /// Backing field for the ProjectName property; Equals compares it under this field name,
	    /// between Jen5Def and the language.
	    /// </summary>
	    private string m_jobDef = String.Empty;
	
		/// <summary>
		/// Reads and writes m_jobDef, so code that uses ProjectName changes the same value that
		/// Equals compares as m_jobDef.
		/// </summary>
		public string ProjectName
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_jobDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_jobDef = value; }
		}
	
	    /// <summary>
	    /// Language number held as Int16, so it ranges from -32768 to 32767; it is the second half
	    /// of the key built in Key and defaults to zero.
	    /// </summary>
	    private Int16 m_language;
	
		public Int16 Language
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_language; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_language = value; }
		}
	
	    /// <summary>
	    /// Men1Def to Men5Def are five more independent text slots, each checked on its own in
	    /// Equals.
	    /// </summary>
	    private string m_men1Def = String.Empty;
	
		public string Men1Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_men1Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_men1Def = value; }
		}
	
	    private string m_men2Def = String.Empty;
	
		public string Men2Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_men2Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_men2Def = value; }
		}
	
	    private string m_men3Def = String.Empty;
	
		public string Men3Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_men3Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_men3Def = value; }
		}
	
	    private string m_men4Def = String.Empty;
	
		public string Men4Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_men4Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_men4Def = value; }
		}
	
	    private string m_men5Def = String.Empty;
	
		public string Men5Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_men5Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_men5Def = value; }
		}
	
	    /// <summary>
	    /// A single string with no numbered siblings; it starts empty like the grouped fields and
	    /// is compared in Equals right after Men5Def.
	    /// </summary>
	    private string m_pRTaxDef = String.Empty;
	
		public string PRTaxDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_pRTaxDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_pRTaxDef = value; }
		}
	
	    /// <summary>
	    /// Regional1 to Regional7 form the only group of seven, and their fields drop the Def
	    /// suffix used by most of the other fields; all seven take part in Equals.
	    /// </summary>
	    private string m_regional1 = String.Empty;
	
		public string Regional1
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional1; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional1 = value; }
		}
	
	    private string m_regional2 = String.Empty;
	
		public string Regional2
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional2; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional2 = value; }
		}
	
	    private string m_regional3 = String.Empty;
	
		public string Regional3
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional3; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional3 = value; }
		}
	
	    private string m_regional4 = String.Empty;
	
		public string Regional4
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional4; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional4 = value; }
		}
	
	    private string m_regional5 = String.Empty;
	
		public string Regional5
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional5; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional5 = value; }
		}
	
	    private string m_regional6 = String.Empty;
	
		public string Regional6
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional6; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional6 = value; }
		}
	
	    private string m_regional7 = String.Empty;
	
		public string Regional7
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_regional7; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_regional7 = value; }
		}
	
	    /// <summary>
	    /// UDExpADef to UDExpEDef use the letters A to E, like the Enttl group, and are compared in
	    /// that order.
	    /// </summary>
	    private string m_uDExpADef = String.Empty;
	
		public string UDExpADef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_uDExpADef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_uDExpADef = value; }
		}
	
	    private string m_uDExpBDef = String.Empty;
	
		public string UDExpBDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_uDExpBDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_uDExpBDef = value; }
		}
	
	    private string m_uDExpCDef = String.Empty;
	
		public string UDExpCDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_uDExpCDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_uDExpCDef = value; }
		}
	
	    private string m_uDExpDDef = String.Empty;
	
		public string UDExpDDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_uDExpDDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_uDExpDDef = value; }
		}
	
	    private string m_uDExpEDef = String.Empty;
	
		public string UDExpEDef
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_uDExpEDef; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_uDExpEDef = value; }
		}
	
	    /// <summary>
	    /// Ven1Def to Ven5Def are the last fields declared and the last ones Equals checks before
	    /// it reports a match.
	    /// </summary>
	    private string m_ven1Def = String.Empty;
	
		public string Ven1Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_ven1Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_ven1Def = value; }
		}
	
	    private string m_ven2Def = String.Empty;
	
		public string Ven2Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_ven2Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_ven2Def = value; }
		}
	
	    private string m_ven3Def = String.Empty;
	
		public string Ven3Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_ven3Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_ven3Def = value; }
		}
	
	    private string m_ven4Def = String.Empty;
	
		public string Ven4Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_ven4Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_ven4Def = value; }
		}
	
	    private string m_ven5Def = String.Empty;
	
		public string Ven5Def
		{
	        [System.Diagnostics.DebuggerStepThrough()]
	        get { return this.m_ven5Def; }
	        [System.Diagnostics.DebuggerStepThrough()]
	        set { this.m_ven5Def = value; }
		}
	
		#endregion
	
		#region Public Methods
		/// <summary>
		/// Decides equality in two stages: the base class comparison must succeed first, and only
		/// then are the 51 fields declared here compared one by one.
		/// </summary>
		public override bool Equals(object o)
		{
			// Any object the base comparison rejects returns false here, before the cast below is
			// reached.
			if (!base.Equals(o))
			{
				return false;
			}
	
			// The cast runs only after base.Equals has accepted o, and the field comparisons below
			// read private fields of thatObj directly.
			CompNameDHO thatObj = (CompNameDHO)o;
	
			// The static Object.Equals treats two nulls as equal and a null against a non-null
			// value as unequal, and otherwise calls Equals on the first value, which compares
			// strings by content and boxed numbers by value. For example, with Cen1Def empty on
			// one object and null on the other, the first test is already true and the method
			// returns false without reading the remaining fields.
			if (!Object.Equals(this.m_cen1Def, thatObj.m_cen1Def) ||
                !Object.Equals(this.m_cen2Def, thatObj.m_cen2Def) ||
                !Object.Equals(this.m_cen3Def, thatObj.m_cen3Def) ||
                !Object.Equals(this.m_cen4Def, thatObj.m_cen4Def) ||
                !Object.Equals(this.m_cen5Def, thatObj.m_cen5Def) ||
                !Object.Equals(this.m_compId, thatObj.m_compId) ||
                !Object.Equals(this.m_enttlADef, thatObj.m_enttlADef) ||
                !Object.Equals(this.m_enttlBDef, thatObj.m_enttlBDef) ||
                !Object.Equals(this.m_enttlCDef, thatObj.m_enttlCDef) ||
                !Object.Equals(this.m_enttlDDef, thatObj.m_enttlDDef) ||
                !Object.Equals(this.m_enttlEDef, thatObj.m_enttlEDef) ||
                !Object.Equals(this.m_gen1Def, thatObj.m_gen1Def) ||
                !Object.Equals(this.m_gen2Def, thatObj.m_gen2Def) ||
                !Object.Equals(this.m_gen3Def, thatObj.m_gen3Def) ||
                !Object.Equals(this.m_gen4Def, thatObj.m_gen4Def) ||
                !Object.Equals(this.m_gen5Def, thatObj.m_gen5Def) ||
                !Object.Equals(this.m_inv1Def, thatObj.m_inv1Def) ||
                !Object.Equals(this.m_inv2Def, thatObj.m_inv2Def) ||
                !Object.Equals(this.m_inv3Def, thatObj.m_inv3Def) ||
                !Object.Equals(this.m_inv4Def, thatObj.m_inv4Def) ||
                !Object.Equals(this.m_inv5Def, thatObj.m_inv5Def) ||
                !Object.Equals(this.m_jen1Def, thatObj.m_jen1Def) ||
                !Object.Equals(this.m_jen2Def, thatObj.m_jen2Def) ||
                !Object.Equals(this.m_jen3Def, thatObj.m_jen3Def) ||
                !Object.Equals(this.m_jen4Def, thatObj.m_jen4Def) ||
                !Object.Equals(this.m_jen5Def, thatObj.m_jen5Def) ||
                !Object.Equals(this.m_jobDef, thatObj.m_jobDef) ||
                !Object.Equals(this.m_language, thatObj.m_language) ||
                !Object.Equals(this.m_men1Def, thatObj.m_men1Def) ||
                !Object.Equals(this.m_men2Def, thatObj.m_men2Def) ||
                !Object.Equals(this.m_men3Def, thatObj.m_men3Def) ||
                !Object.Equals(this.m_men4Def, thatObj.m_men4Def) ||
                !Object.Equals(this.m_men5Def, thatObj.m_men5Def) ||
                !Object.Equals(this.m_pRTaxDef, thatObj.m_pRTaxDef) ||
                !Object.Equals(this.m_regional1, thatObj.m_regional1) ||
                !Object.Equals(this.m_regional2, thatObj.m_regional2) ||
                !Object.Equals(this.m_regional3, thatObj.m_regional3) ||
                !Object.Equals(this.m_regional4, thatObj.m_regional4) ||
                !Object.Equals(this.m_regional5, thatObj.m_regional5) ||
                !Object.Equals(this.m_regional6, thatObj.m_regional6) ||
                !Object.Equals(this.m_regional7, thatObj.m_regional7) ||
                !Object.Equals(this.m_uDExpADef, thatObj.m_uDExpADef) ||
                !Object.Equals(this.m_uDExpBDef, thatObj.m_uDExpBDef) ||
                !Object.Equals(this.m_uDExpCDef, thatObj.m_uDExpCDef) ||
                !Object.Equals(this.m_uDExpDDef, thatObj.m_uDExpDDef) ||
                !Object.Equals(this.m_uDExpEDef, thatObj.m_uDExpEDef) ||
                !Object.Equals(this.m_ven1Def, thatObj.m_ven1Def) ||
                !Object.Equals(this.m_ven2Def, thatObj.m_ven2Def) ||
                !Object.Equals(this.m_ven3Def, thatObj.m_ven3Def) ||
                !Object.Equals(this.m_ven4Def, thatObj.m_ven4Def) ||
                !Object.Equals(this.m_ven5Def, thatObj.m_ven5Def))
			{
				// Reached as soon as any one field differs, since the || chain stops at the first
				// failed comparison.
				return false;
			}
			// Reached only when the base comparison and all 51 field comparisons matched.
			return true;
		}

		/// <summary>
		/// Returns the base hash unchanged; none of the fields declared in this class, the key pair
		/// included, is mixed into it here.
		/// </summary>
		public override int GetHashCode()
		{
			// Setting any property on this object leaves this return value unaffected unless the
			// base class computes its hash from state that those setters also change.
			return base.GetHashCode();
		}

		/// <summary>
		/// Creates the copy through the base Clone and casts it back to CompNameDHO, adding no
		/// handling of its own for the fields declared here.
		/// </summary>
		public override object Clone()
		{
			// The cast expects the base Clone to return an object of this runtime type; any other
			// type would make it throw InvalidCastException.
			CompNameDHO dho = (CompNameDHO)base.Clone();
			return dho;
		}

		/// <summary>
		/// Supplies the revision object for this record type: every call returns a new
		/// AuditStampRevision with no state taken from this object.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion
	}
}
