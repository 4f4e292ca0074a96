/*
 * Represents one stored row keyed by a company id and a language code, and lets callers read,
 * edit, load, merge and delete it. Every column property reads and writes the CompNameDHO obtained
 * by casting the inherited DHO, and wraps each real change in PrePropertySet and PostPropertySet
 * so the base entity sees it. Each DLO method this class calls directly goes to the CompNameDLO
 * singleton with ConnectionManager.Instance.GlobalOperation. Merge reconciles this instance with a
 * copy read from storage, column by column, and throws MergePropertyException on conflicting
 * edits. Static helpers count, test and delete rows, rethrowing database errors only inside a
 * transaction. Six lazily built AdditionalInfoTitle adapters expose groups of five protected
 * columns as Title1 to Title5.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;


using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

using Sage.Simply.Domain.Entities.Support ;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Entity for one row keyed by CompId and Language. Every constructor sets MergeRule to
    /// TableMergeRule.NeverOverwrite, so instances made through CreateInstance, NewBasedOnCurrent
    /// or any caller carry the same rule.
    /// </summary>
    public class CompName : SimplyEntity
    {
        /// <summary>
        /// Parameterless form, also used by CreateInstance and NewBasedOnCurrent. It sets nothing
        /// but the merge rule, so the key columns keep the holder's starting values until they are
        /// assigned or a load fills them.
        /// </summary>
        public CompName() : base()
        {      
            MergeRule = TableMergeRule.NeverOverwrite ;                  
        }

        /// <summary>
        /// Attaches the entity under a parent that tracks changes; parent and parentPropertyName go
        /// to the base as given, and only the merge rule is added here.
        /// </summary>
        public CompName(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.NeverOverwrite;                  
        }

        public CompName(ITracksChanges parent, string parentPropertyName, CompNameDHO dho) : base(parent, parentPropertyName)
        {
            // Hands the supplied holder to SetDHO before the merge rule is set; from then on the
            // property wrappers read whatever DHO the base exposes, cast to CompNameDHO.
            this.SetDHO(dho);
            MergeRule = TableMergeRule.NeverOverwrite;                  
        }

        /// <summary>
        /// Key-only constructor; it chains implicitly to the base parameterless constructor, then
        /// writes both key columns straight into the holder. Going through MyDHO instead of the
        /// CompId and Language setters means neither PrePropertySet nor PostPropertySet is called,
        /// so the key is not reported as a change. For example, new CompName(3, 1) holds CompId 3
        /// and Language 1, and a following Load() reads the row for that pair.
        /// </summary>
        public CompName(int compId, short language) 
        {
            // MyDHO casts DHO, so DHO must already hold a CompNameDHO when this body runs; a null
            // DHO fails here with a NullReferenceException, another type with an
            // InvalidCastException.
            this.MyDHO.CompId = compId;
            this.MyDHO.Language = language;

            MergeRule = TableMergeRule.NeverOverwrite ;                  
        }

        #region Column Length Constants

        /// <summary>
        /// REGIONAL_JOBDEF_MAXLENGTH equals the 11 used for ProjectName and LENGTH_PROJECT_NAME;
        /// PRTAXDEF_MAXLENGTH equals the 12 on PRTaxDef and LENGTH_PR_TAX_DEF.
        /// </summary>
        public const int REGIONAL_JOBDEF_MAXLENGTH = 11;
        public const int PRTAXDEF_MAXLENGTH = 12;

        /// <summary>
        /// The same 25 that the ValidateStringLengthAttribute puts on Regional1 to Regional7 and
        /// that each LENGTH_REGIONALn constant holds.
        /// </summary>
        public const int REGIONAL_MAXLENGTH = 25;

        /// <summary>
        /// Both 12: the expense value matches the limit on UDExpADef to UDExpEDef, the entitlement
        /// value the limit on EnttlADef to EnttlEDef.
        /// </summary>
        public const int USER_DEF_EXPENSE_MAXLENGTH = 12;
        public const int USER_DEF_ENTITLEMENT_MAXLENGTH = 12;

        #endregion

        /// <summary>
        /// One length constant per string column: 20 for the five-column Cen, Gen, Inv, Jen, Men
        /// and Ven groups, 12 for the Enttl and UDExp groups and PRTaxDef, 25 for Regional1 to
        /// Regional7, 11 for ProjectName. The ValidateStringLengthAttribute on each property
        /// repeats the number as a literal instead of referring to these constants, so a changed
        /// limit has to be edited in both places for the two to agree.
        /// </summary>
        public const int LENGTH_CEN1_DEF = 20;
        public const int LENGTH_CEN2_DEF = 20;
        public const int LENGTH_CEN3_DEF = 20;
        public const int LENGTH_CEN4_DEF = 20;
        public const int LENGTH_CEN5_DEF = 20;
        public const int LENGTH_ENTTL_A_DEF = 12;
        public const int LENGTH_ENTTL_B_DEF = 12;
        public const int LENGTH_ENTTL_C_DEF = 12;
        public const int LENGTH_ENTTL_D_DEF = 12;
        public const int LENGTH_ENTTL_E_DEF = 12;
        public const int LENGTH_GEN1_DEF = 20;
        public const int LENGTH_GEN2_DEF = 20;
        public const int LENGTH_GEN3_DEF = 20;
        public const int LENGTH_GEN4_DEF = 20;
        public const int LENGTH_GEN5_DEF = 20;
        public const int LENGTH_INV1_DEF = 20;
        public const int LENGTH_INV2_DEF = 20;
        public const int LENGTH_INV3_DEF = 20;
        public const int LENGTH_INV4_DEF = 20;
        public const int LENGTH_INV5_DEF = 20;
        public const int LENGTH_JEN1_DEF = 20;
        public const int LENGTH_JEN2_DEF = 20;
        public const int LENGTH_JEN3_DEF = 20;
        public const int LENGTH_JEN4_DEF = 20;
        public const int LENGTH_JEN5_DEF = 20;
        public const int LENGTH_PROJECT_NAME = 11;
        public const int LENGTH_MEN1_DEF = 20;
        public const int LENGTH_MEN2_DEF = 20;
        public const int LENGTH_MEN3_DEF = 20;
        public const int LENGTH_MEN4_DEF = 20;
        public const int LENGTH_MEN5_DEF = 20;
        public const int LENGTH_PR_TAX_DEF = 12;
        public const int LENGTH_REGIONAL1 = 25;
        public const int LENGTH_REGIONAL2 = 25;
        public const int LENGTH_REGIONAL3 = 25;
        public const int LENGTH_REGIONAL4 = 25;
        public const int LENGTH_REGIONAL5 = 25;
        public const int LENGTH_REGIONAL6 = 25;
        public const int LENGTH_REGIONAL7 = 25;
        public const int LENGTH_UD_EXP_A_DEF = 12;
        public const int LENGTH_UD_EXP_B_DEF = 12;
        public const int LENGTH_UD_EXP_C_DEF = 12;
        public const int LENGTH_UD_EXP_D_DEF = 12;
        public const int LENGTH_UD_EXP_E_DEF = 12;
        public const int LENGTH_VEN1_DEF = 20;
        public const int LENGTH_VEN2_DEF = 20;
        public const int LENGTH_VEN3_DEF = 20;
        public const int LENGTH_VEN4_DEF = 20;
        public const int LENGTH_VEN5_DEF = 20;


        #region MyDHO accessor                  
        /// <summary>
        /// Typed view of the inherited DHO. Every column property, Key, Load() and
        /// ResetAsAddedInternal go through this cast, so a DHO of another type makes all of them
        /// throw InvalidCastException, and a null DHO makes them throw NullReferenceException on
        /// first member access.
        /// </summary>
        protected CompNameDHO MyDHO
        { 
            // A reference cast, not a conversion: writes through MyDHO change the very object DHO
            // returns.
            get { return (CompNameDHO)DHO; } 
        }                  
        #endregion                  

        /// <summary>
        /// Hides the base Key with a typed one. The cast assumes the holder's key is a
        /// KeyInfo&lt;CompNamKey&gt;, which is the only key shape this class ever builds in
        /// LoadWithChildren, Load, LoadExists, Delete and DoesExist; any other key type throws
        /// InvalidCastException here.
        /// </summary>
        public new KeyInfo<KeyInfoWrapper.CompNamKey> Key
        {
            get { return (KeyInfo<KeyInfoWrapper.CompNamKey>)MyDHO.Key; }
        }

        protected override EntityDLO DLO
        {
            // Returns the shared CompNameDLO singleton, the same object the PID methods and static
            // helpers below call directly.
            get { return CompNameDLO.Instance; }
        }

		#region Column

		/// <summary>
		/// Cen1Def to Cen5Def are protected; outside this class, its nested adapters and subclasses
		/// they are reached through CustomerTitles, whose adapter maps them to Title1 to Title5.
		/// The 20 here mirrors LENGTH_CEN1_DEF.
		/// </summary>
		[ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Cen1Def
        {
            get { return MyDHO.Cen1Def; }
            set
            {
                // String != compares by value, so assigning the same text, or null over null,
                // returns without calling either hook. The getter is read again for
                // PrePropertySet, so it receives the value before the holder is written.
                if (Cen1Def != value)
                {
                    PrePropertySet("Cen1Def", Cen1Def, value);
                    // The try/finally makes PostPropertySet run even when the holder write throws,
                    // so each PrePropertySet is paired with a PostPropertySet; the exception still
                    // propagates afterwards.
                    try
                    {
                        MyDHO.Cen1Def = value;
					}
					finally
					{                        
                        // PostPropertySet receives only the new value; the old one was handed to
                        // PrePropertySet above.
                        PostPropertySet("Cen1Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Customer Title2; limit 20 as LENGTH_CEN2_DEF. The setter follows the same guard and hook
        /// pairing as Cen1Def.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Cen2Def
        {
            get { return MyDHO.Cen2Def; }
            set
            {
                if (Cen2Def != value)
                {
                    PrePropertySet("Cen2Def", Cen2Def, value);
                    try
                    {
                        MyDHO.Cen2Def = value;
					}
					finally
					{                        
                        PostPropertySet("Cen2Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Customer Title3; limit 20 as LENGTH_CEN3_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Cen3Def
        {
            get { return MyDHO.Cen3Def; }
            set
            {
                if (Cen3Def != value)
                {
                    PrePropertySet("Cen3Def", Cen3Def, value);
                    try
                    {
                        MyDHO.Cen3Def = value;
					}
					finally
					{                        
                        PostPropertySet("Cen3Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Customer Title4; limit 20 as LENGTH_CEN4_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Cen4Def
        {
            get { return MyDHO.Cen4Def; }
            set
            {
                if (Cen4Def != value)
                {
                    PrePropertySet("Cen4Def", Cen4Def, value);
                    try
                    {
                        MyDHO.Cen4Def = value;
					}
					finally
					{                        
                        PostPropertySet("Cen4Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Customer Title5; limit 20 as LENGTH_CEN5_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Cen5Def
        {
            get { return MyDHO.Cen5Def; }
            set
            {
                if (Cen5Def != value)
                {
                    PrePropertySet("Cen5Def", Cen5Def, value);
                    try
                    {
                        MyDHO.Cen5Def = value;
					}
					finally
					{                        
                        PostPropertySet("Cen5Def", value);                        
					}
				}
            }
        }

        
        /// <summary>
        /// First key column, with no length attribute. The key constructor and ResetAsAddedInternal
        /// write MyDHO.CompId directly without hooks, while this setter and Merge run
        /// PrePropertySet and PostPropertySet. For int, != is a numeric test, so setting 5 over 5
        /// does nothing.
        /// </summary>
        public virtual int CompId
        {
            get { return MyDHO.CompId; }
            set
            {
                if (CompId != value)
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

        /// <summary>
        /// Public, unlike the Cen and Gen groups, and not used by any title adapter. Limit 12,
        /// matching LENGTH_ENTTL_A_DEF and USER_DEF_ENTITLEMENT_MAXLENGTH.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string EnttlADef
        {
            get { return MyDHO.EnttlADef; }
            set
            {
                if (EnttlADef != value)
                {
                    PrePropertySet("EnttlADef", EnttlADef, value);
                    try
                    {
                        MyDHO.EnttlADef = value;
					}
					finally
					{                        
                        PostPropertySet("EnttlADef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string EnttlBDef
        {
            get { return MyDHO.EnttlBDef; }
            set
            {
                if (EnttlBDef != value)
                {
                    PrePropertySet("EnttlBDef", EnttlBDef, value);
                    try
                    {
                        MyDHO.EnttlBDef = value;
					}
					finally
					{                        
                        PostPropertySet("EnttlBDef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string EnttlCDef
        {
            get { return MyDHO.EnttlCDef; }
            set
            {
                if (EnttlCDef != value)
                {
                    PrePropertySet("EnttlCDef", EnttlCDef, value);
                    try
                    {
                        MyDHO.EnttlCDef = value;
					}
					finally
					{                        
                        PostPropertySet("EnttlCDef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string EnttlDDef
        {
            get { return MyDHO.EnttlDDef; }
            set
            {
                if (EnttlDDef != value)
                {
                    PrePropertySet("EnttlDDef", EnttlDDef, value);
                    try
                    {
                        MyDHO.EnttlDDef = value;
					}
					finally
					{                        
                        PostPropertySet("EnttlDDef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string EnttlEDef
        {
            get { return MyDHO.EnttlEDef; }
            set
            {
                if (EnttlEDef != value)
                {
                    PrePropertySet("EnttlEDef", EnttlEDef, value);
                    try
                    {
                        MyDHO.EnttlEDef = value;
					}
					finally
					{                        
                        PostPropertySet("EnttlEDef", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Gen1Def to Gen5Def back AccountTitles as Title1 to Title5; like the other protected
        /// groups they are reachable only from this class, its nested adapters and subclasses.
        /// Limit 20 as LENGTH_GEN1_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Gen1Def
        {
            get { return MyDHO.Gen1Def; }
            set
            {
                if (Gen1Def != value)
                {
                    PrePropertySet("Gen1Def", Gen1Def, value);
                    try
                    {
                        MyDHO.Gen1Def = value;
					}
					finally
					{                        
                        PostPropertySet("Gen1Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Gen2Def
        {
            get { return MyDHO.Gen2Def; }
            set
            {
                if (Gen2Def != value)
                {
                    PrePropertySet("Gen2Def", Gen2Def, value);
                    try
                    {
                        MyDHO.Gen2Def = value;
					}
					finally
					{                        
                        PostPropertySet("Gen2Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Gen3Def
        {
            get { return MyDHO.Gen3Def; }
            set
            {
                if (Gen3Def != value)
                {
                    PrePropertySet("Gen3Def", Gen3Def, value);
                    try
                    {
                        MyDHO.Gen3Def = value;
					}
					finally
					{                        
                        PostPropertySet("Gen3Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Gen4Def
        {
            get { return MyDHO.Gen4Def; }
            set
            {
                if (Gen4Def != value)
                {
                    PrePropertySet("Gen4Def", Gen4Def, value);
                    try
                    {
                        MyDHO.Gen4Def = value;
					}
					finally
					{                        
                        PostPropertySet("Gen4Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Gen5Def
        {
            get { return MyDHO.Gen5Def; }
            set
            {
                if (Gen5Def != value)
                {
                    PrePropertySet("Gen5Def", Gen5Def, value);
                    try
                    {
                        MyDHO.Gen5Def = value;
					}
					finally
					{                        
                        PostPropertySet("Gen5Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Inv1Def to Inv5Def back InventoryTitles as Title1 to Title5. Limit 20 as
        /// LENGTH_INV1_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Inv1Def
        {
            get { return MyDHO.Inv1Def; }
            set
            {
                if (Inv1Def != value)
                {
                    PrePropertySet("Inv1Def", Inv1Def, value);
                    try
                    {
                        MyDHO.Inv1Def = value;
					}
					finally
					{                        
                        PostPropertySet("Inv1Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Inv2Def
        {
            get { return MyDHO.Inv2Def; }
            set
            {
                if (Inv2Def != value)
                {
                    PrePropertySet("Inv2Def", Inv2Def, value);
                    try
                    {
                        MyDHO.Inv2Def = value;
					}
					finally
					{                        
                        PostPropertySet("Inv2Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Inv3Def
        {
            get { return MyDHO.Inv3Def; }
            set
            {
                if (Inv3Def != value)
                {
                    PrePropertySet("Inv3Def", Inv3Def, value);
                    try
                    {
                        MyDHO.Inv3Def = value;
					}
					finally
					{                        
                        PostPropertySet("Inv3Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Inv4Def
        {
            get { return MyDHO.Inv4Def; }
            set
            {
                if (Inv4Def != value)
                {
                    PrePropertySet("Inv4Def", Inv4Def, value);
                    try
                    {
                        MyDHO.Inv4Def = value;
					}
					finally
					{                        
                        PostPropertySet("Inv4Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Inv5Def
        {
            get { return MyDHO.Inv5Def; }
            set
            {
                if (Inv5Def != value)
                {
                    PrePropertySet("Inv5Def", Inv5Def, value);
                    try
                    {
                        MyDHO.Inv5Def = value;
					}
					finally
					{                        
                        PostPropertySet("Inv5Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Jen1Def to Jen5Def back ProjectTitles as Title1 to Title5. Limit 20 as LENGTH_JEN1_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Jen1Def
        {
            get { return MyDHO.Jen1Def; }
            set
            {
                if (Jen1Def != value)
                {
                    PrePropertySet("Jen1Def", Jen1Def, value);
                    try
                    {
                        MyDHO.Jen1Def = value;
					}
					finally
					{                        
                        PostPropertySet("Jen1Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Jen2Def
        {
            get { return MyDHO.Jen2Def; }
            set
            {
                if (Jen2Def != value)
                {
                    PrePropertySet("Jen2Def", Jen2Def, value);
                    try
                    {
                        MyDHO.Jen2Def = value;
					}
					finally
					{                        
                        PostPropertySet("Jen2Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Jen3Def
        {
            get { return MyDHO.Jen3Def; }
            set
            {
                if (Jen3Def != value)
                {
                    PrePropertySet("Jen3Def", Jen3Def, value);
                    try
                    {
                        MyDHO.Jen3Def = value;
					}
					finally
					{                        
                        PostPropertySet("Jen3Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Jen4Def
        {
            get { return MyDHO.Jen4Def; }
            set
            {
                if (Jen4Def != value)
                {
                    PrePropertySet("Jen4Def", Jen4Def, value);
                    try
                    {
                        MyDHO.Jen4Def = value;
					}
					finally
					{                        
                        PostPropertySet("Jen4Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Jen5Def
        {
            get { return MyDHO.Jen5Def; }
            set
            {
                if (Jen5Def != value)
                {
                    PrePropertySet("Jen5Def", Jen5Def, value);
                    try
                    {
                        MyDHO.Jen5Def = value;
					}
					finally
					{                        
                        PostPropertySet("Jen5Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Limit 11, the same as LENGTH_PROJECT_NAME and REGIONAL_JOBDEF_MAXLENGTH.
        /// AdtlInfoTitle4Project's blank-name alert does not read this instance's value; it reads
        /// ProjectName from the entry GetByLanguage returns for SimplyLanguage.Instance.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 11)]
        public virtual string ProjectName
        {
            get { return MyDHO.ProjectName; }
            set
            {
                if (ProjectName != value)
                {
                    PrePropertySet("ProjectName", ProjectName, value);
                    try
                    {
                        MyDHO.ProjectName = value;
					}
					finally
					{                        
                        PostPropertySet("ProjectName", value);                        
					}
				}
            }
        }
        
        /// <summary>
        /// Second key column, a short with no length attribute. Like CompId it is set without hooks
        /// by the key constructor and ResetAsAddedInternal, and with hooks here and in Merge.
        /// </summary>
        public virtual short Language
        {
            get { return MyDHO.Language; }
            set
            {
                if (Language != value)
                {
                    PrePropertySet("Language", Language, value);
                    try
                    {
                        MyDHO.Language = value;
					}
					finally
					{                        
                        PostPropertySet("Language", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Men1Def to Men5Def back EmployeeTitles as Title1 to Title5. Limit 20 as LENGTH_MEN1_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Men1Def
        {
            get { return MyDHO.Men1Def; }
            set
            {
                if (Men1Def != value)
                {
                    PrePropertySet("Men1Def", Men1Def, value);
                    try
                    {
                        MyDHO.Men1Def = value;
					}
					finally
					{                        
                        PostPropertySet("Men1Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Men2Def
        {
            get { return MyDHO.Men2Def; }
            set
            {
                if (Men2Def != value)
                {
                    PrePropertySet("Men2Def", Men2Def, value);
                    try
                    {
                        MyDHO.Men2Def = value;
					}
					finally
					{                        
                        PostPropertySet("Men2Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Men3Def
        {
            get { return MyDHO.Men3Def; }
            set
            {
                if (Men3Def != value)
                {
                    PrePropertySet("Men3Def", Men3Def, value);
                    try
                    {
                        MyDHO.Men3Def = value;
					}
					finally
					{                        
                        PostPropertySet("Men3Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Men4Def
        {
            get { return MyDHO.Men4Def; }
            set
            {
                if (Men4Def != value)
                {
                    PrePropertySet("Men4Def", Men4Def, value);
                    try
                    {
                        MyDHO.Men4Def = value;
					}
					finally
					{                        
                        PostPropertySet("Men4Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Men5Def
        {
            get { return MyDHO.Men5Def; }
            set
            {
                if (Men5Def != value)
                {
                    PrePropertySet("Men5Def", Men5Def, value);
                    try
                    {
                        MyDHO.Men5Def = value;
					}
					finally
					{                        
                        PostPropertySet("Men5Def", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Public single column, limit 12, the value of both LENGTH_PR_TAX_DEF and
        /// PRTAXDEF_MAXLENGTH.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string PRTaxDef
        {
            get { return MyDHO.PRTaxDef; }
            set
            {
                if (PRTaxDef != value)
                {
                    PrePropertySet("PRTaxDef", PRTaxDef, value);
                    try
                    {
                        MyDHO.PRTaxDef = value;
					}
					finally
					{                        
                        PostPropertySet("PRTaxDef", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Regional1 to Regional7 are public, each capped at 25 by the attribute, the same number
        /// as REGIONAL_MAXLENGTH; no title adapter uses them.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional1
        {
            get { return MyDHO.Regional1; }
            set
            {
                if (Regional1 != value)
                {
                    PrePropertySet("Regional1", Regional1, value);
                    try
                    {
                        MyDHO.Regional1 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional1", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional2
        {
            get { return MyDHO.Regional2; }
            set
            {
                if (Regional2 != value)
                {
                    PrePropertySet("Regional2", Regional2, value);
                    try
                    {
                        MyDHO.Regional2 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional2", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional3
        {
            get { return MyDHO.Regional3; }
            set
            {
                if (Regional3 != value)
                {
                    PrePropertySet("Regional3", Regional3, value);
                    try
                    {
                        MyDHO.Regional3 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional3", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional4
        {
            get { return MyDHO.Regional4; }
            set
            {
                if (Regional4 != value)
                {
                    PrePropertySet("Regional4", Regional4, value);
                    try
                    {
                        MyDHO.Regional4 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional4", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional5
        {
            get { return MyDHO.Regional5; }
            set
            {
                if (Regional5 != value)
                {
                    PrePropertySet("Regional5", Regional5, value);
                    try
                    {
                        MyDHO.Regional5 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional5", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional6
        {
            get { return MyDHO.Regional6; }
            set
            {
                if (Regional6 != value)
                {
                    PrePropertySet("Regional6", Regional6, value);
                    try
                    {
                        MyDHO.Regional6 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional6", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 25)]
        public virtual string Regional7
        {
            get { return MyDHO.Regional7; }
            set
            {
                if (Regional7 != value)
                {
                    PrePropertySet("Regional7", Regional7, value);
                    try
                    {
                        MyDHO.Regional7 = value;
					}
					finally
					{                        
                        PostPropertySet("Regional7", value);                        
					}
				}
            }
        }

        /// <summary>
        /// UDExpADef to UDExpEDef are public with limit 12, matching USER_DEF_EXPENSE_MAXLENGTH; no
        /// title adapter uses them.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string UDExpADef
        {
            get { return MyDHO.UDExpADef; }
            set
            {
                if (UDExpADef != value)
                {
                    PrePropertySet("UDExpADef", UDExpADef, value);
                    try
                    {
                        MyDHO.UDExpADef = value;
					}
					finally
					{                        
                        PostPropertySet("UDExpADef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string UDExpBDef
        {
            get { return MyDHO.UDExpBDef; }
            set
            {
                if (UDExpBDef != value)
                {
                    PrePropertySet("UDExpBDef", UDExpBDef, value);
                    try
                    {
                        MyDHO.UDExpBDef = value;
					}
					finally
					{                        
                        PostPropertySet("UDExpBDef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string UDExpCDef
        {
            get { return MyDHO.UDExpCDef; }
            set
            {
                if (UDExpCDef != value)
                {
                    PrePropertySet("UDExpCDef", UDExpCDef, value);
                    try
                    {
                        MyDHO.UDExpCDef = value;
					}
					finally
					{                        
                        PostPropertySet("UDExpCDef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string UDExpDDef
        {
            get { return MyDHO.UDExpDDef; }
            set
            {
                if (UDExpDDef != value)
                {
                    PrePropertySet("UDExpDDef", UDExpDDef, value);
                    try
                    {
                        MyDHO.UDExpDDef = value;
					}
					finally
					{                        
                        PostPropertySet("UDExpDDef", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 12)]
        public virtual string UDExpEDef
        {
            get { return MyDHO.UDExpEDef; }
            set
            {
                if (UDExpEDef != value)
                {
                    PrePropertySet("UDExpEDef", UDExpEDef, value);
                    try
                    {
                        MyDHO.UDExpEDef = value;
					}
					finally
					{                        
                        PostPropertySet("UDExpEDef", value);                        
					}
				}
            }
        }

        /// <summary>
        /// Ven1Def to Ven5Def back VendorTitles as Title1 to Title5. Limit 20 as LENGTH_VEN1_DEF.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Ven1Def
        {
            get { return MyDHO.Ven1Def; }
            set
            {
                if (Ven1Def != value)
                {
                    PrePropertySet("Ven1Def", Ven1Def, value);
                    try
                    {
                        MyDHO.Ven1Def = value;
					}
					finally
					{                        
                        PostPropertySet("Ven1Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Ven2Def
        {
            get { return MyDHO.Ven2Def; }
            set
            {
                if (Ven2Def != value)
                {
                    PrePropertySet("Ven2Def", Ven2Def, value);
                    try
                    {
                        MyDHO.Ven2Def = value;
					}
					finally
					{                        
                        PostPropertySet("Ven2Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Ven3Def
        {
            get { return MyDHO.Ven3Def; }
            set
            {
                if (Ven3Def != value)
                {
                    PrePropertySet("Ven3Def", Ven3Def, value);
                    try
                    {
                        MyDHO.Ven3Def = value;
					}
					finally
					{                        
                        PostPropertySet("Ven3Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Ven4Def
        {
            get { return MyDHO.Ven4Def; }
            set
            {
                if (Ven4Def != value)
                {
                    PrePropertySet("Ven4Def", Ven4Def, value);
                    try
                    {
                        MyDHO.Ven4Def = value;
					}
					finally
					{                        
                        PostPropertySet("Ven4Def", value);                        
					}
				}
            }
        }

        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected virtual string Ven5Def
        {
            get { return MyDHO.Ven5Def; }
            set
            {
                if (Ven5Def != value)
                {
                    PrePropertySet("Ven5Def", Ven5Def, value);
                    try
                    {
                        MyDHO.Ven5Def = value;
					}
					finally
					{                        
                        PostPropertySet("Ven5Def", value);                        
					}
				}
            }
        }

 
		#endregion

        #region LockNextPID

        /// <summary>
        /// Passes straight through to the DLO within the shared global operation. Unlike the static
        /// helpers below there is no DatabaseException catch, so failures reach the caller whether
        /// or not a transaction is open.
        /// </summary>
        public override int LockNextPID()
        {
            // GlobalOperation is read from the ConnectionManager singleton at call time, so
            // whichever operation is current then is the one used.
            return CompNameDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        #endregion

        #region GetNextPID

        /// <summary>
        /// Returns the DLO's answer unchanged; as in LockNextPID, errors are not caught here.
        /// </summary>
        public override int GetNextPID()
        {
            return CompNameDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        #endregion

        #region IsStatusChanged
        /// <summary>
        /// Only the global operation is passed to the DLO, not this entity, so the answer does not
        /// depend on which of this instance's columns were edited.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return CompNameDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        /// <summary>
        /// Returns a blank CompName built by the parameterless constructor; none of this instance's
        /// values are copied, only the NeverOverwrite rule every constructor sets is shared.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new CompName();
        }

        #region CreateDHO

        /// <summary>
        /// Supplies the holder type the MyDHO cast expects; returning any other EntityDHO here
        /// would make every column property throw.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new CompNameDHO();
        }

        #endregion

        #region Load

        /// <summary>
        /// Reloads the row whose key is the holder's current CompId and Language, for example after
        /// new CompName(3, 1). Returns false, with no notification, when the keyed load finds
        /// nothing.
        /// </summary>
        public override bool Load()
        {
            // Reads the key straight from the holder; the values equal the CompId and Language
            // properties, which read MyDHO too.
            bool loadOk = Load(MyDHO.CompId, MyDHO.Language);
            if(loadOk)
            {
                // Load(int, short) has already called PostPropertySet with an empty name on
                // success, so a successful Load() makes that call twice.
                PostPropertySet("", null);
            }
            return loadOk;
        }

        /// <summary>
        /// Wraps the pair in the same KeyInfo&lt;CompNamKey&gt; shape used by every keyed method
        /// here and passes it to the base overload; unlike Load it makes no PostPropertySet call of
        /// its own.
        /// </summary>
        public bool LoadWithChildren(int compId, short language)
        {
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.CompNamKey>(new KeyInfoWrapper.CompNamKey(compId, language)));
        }

        #endregion

       #region RejectChanges

        /// <summary>
        /// Only forwards to the base. The cached title adapters are left in place, which needs no
        /// extra step since they read the columns on each access.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();        
        }
        #endregion
        /// <summary>
        /// After the base reset, the key is cleared to CompId 0 and Language 0 by writing the
        /// holder directly, so neither change goes through the property hooks.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // These writes follow the base call, so whatever the base step leaves in the key
            // columns is replaced by zeros.
            MyDHO.CompId = 0;
            MyDHO.Language = 0;        
        }
        #region Merge method

        /// <summary>
        /// Three-way merge of every column against a copy read from storage, using the recorded
        /// original, the current value and the disk value. A column the disk did not change keeps
        /// any local edit; a column only the disk changed takes the disk value; a column both sides
        /// changed to different values throws MergePropertyException when DidOriginalGetSet is
        /// true, and otherwise takes the disk value.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A fromDisk of another type, or null, becomes null through as and is rejected with
			// the field name none before any column is touched.
			CompName realFromDisk = fromDisk as CompName;
			if (realFromDisk == null)
				throw new MergePropertyException("CompName", "none", this, null);

				// One variable is reused for every column; each block overwrites it first, so
				// nothing carries from one column to the next.
				object currentOriginal;
				// When no original was recorded for a column, the current value stands in as its
				// original, so the test below reduces to whether current and disk differ.
				if (!GetOriginalFieldValue("Cen1Def", out currentOriginal))
					currentOriginal = this.Cen1Def;
				// Worked cases with original A: current A and disk C takes C; current B and disk A
				// keeps B; current B and disk C throws if DidOriginalGetSet, otherwise takes C and
				// the local B is lost; current C and disk C assigns C, which the setter ignores.
				if (!Object.Equals(currentOriginal, realFromDisk.Cen1Def))
				{
					// The exception carries entity name, column name, local value and disk value.
					// Columns are handled in the order written with no rollback here, so when one
					// throws, every column before it already holds its disk value.
					if (DidOriginalGetSet && !Object.Equals(this.Cen1Def, realFromDisk.Cen1Def))
						throw new MergePropertyException("CompName", "Cen1Def", this.Cen1Def, realFromDisk.Cen1Def);
					// Assigning through the setter instead of MyDHO makes PrePropertySet and
					// PostPropertySet fire for each column taken from disk.
					this.Cen1Def = realFromDisk.Cen1Def;
				}

				if (!GetOriginalFieldValue("Cen2Def", out currentOriginal))
					currentOriginal = this.Cen2Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Cen2Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Cen2Def, realFromDisk.Cen2Def))
						throw new MergePropertyException("CompName", "Cen2Def", this.Cen2Def, realFromDisk.Cen2Def);
					this.Cen2Def = realFromDisk.Cen2Def;
				}

				if (!GetOriginalFieldValue("Cen3Def", out currentOriginal))
					currentOriginal = this.Cen3Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Cen3Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Cen3Def, realFromDisk.Cen3Def))
						throw new MergePropertyException("CompName", "Cen3Def", this.Cen3Def, realFromDisk.Cen3Def);
					this.Cen3Def = realFromDisk.Cen3Def;
				}

				if (!GetOriginalFieldValue("Cen4Def", out currentOriginal))
					currentOriginal = this.Cen4Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Cen4Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Cen4Def, realFromDisk.Cen4Def))
						throw new MergePropertyException("CompName", "Cen4Def", this.Cen4Def, realFromDisk.Cen4Def);
					this.Cen4Def = realFromDisk.Cen4Def;
				}

				if (!GetOriginalFieldValue("Cen5Def", out currentOriginal))
					currentOriginal = this.Cen5Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Cen5Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Cen5Def, realFromDisk.Cen5Def))
						throw new MergePropertyException("CompName", "Cen5Def", this.Cen5Def, realFromDisk.Cen5Def);
					this.Cen5Def = realFromDisk.Cen5Def;
				}

				// The key columns CompId and Language follow the same rule, so a disk copy with a
				// different key can overwrite or conflict with this instance's key. Equality here
				// uses Object.Equals on boxed values.
				if (!GetOriginalFieldValue("CompId", out currentOriginal))
					currentOriginal = this.CompId;
				if (!Object.Equals(currentOriginal, realFromDisk.CompId))
				{
					if (DidOriginalGetSet && !Object.Equals(this.CompId, realFromDisk.CompId))
						throw new MergePropertyException("CompName", "CompId", this.CompId, realFromDisk.CompId);
					this.CompId = realFromDisk.CompId;
				}

				// Enttl columns: public, merged with the same three-way rule as every other
				// column.
				if (!GetOriginalFieldValue("EnttlADef", out currentOriginal))
					currentOriginal = this.EnttlADef;
				if (!Object.Equals(currentOriginal, realFromDisk.EnttlADef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.EnttlADef, realFromDisk.EnttlADef))
						throw new MergePropertyException("CompName", "EnttlADef", this.EnttlADef, realFromDisk.EnttlADef);
					this.EnttlADef = realFromDisk.EnttlADef;
				}

				if (!GetOriginalFieldValue("EnttlBDef", out currentOriginal))
					currentOriginal = this.EnttlBDef;
				if (!Object.Equals(currentOriginal, realFromDisk.EnttlBDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.EnttlBDef, realFromDisk.EnttlBDef))
						throw new MergePropertyException("CompName", "EnttlBDef", this.EnttlBDef, realFromDisk.EnttlBDef);
					this.EnttlBDef = realFromDisk.EnttlBDef;
				}

				if (!GetOriginalFieldValue("EnttlCDef", out currentOriginal))
					currentOriginal = this.EnttlCDef;
				if (!Object.Equals(currentOriginal, realFromDisk.EnttlCDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.EnttlCDef, realFromDisk.EnttlCDef))
						throw new MergePropertyException("CompName", "EnttlCDef", this.EnttlCDef, realFromDisk.EnttlCDef);
					this.EnttlCDef = realFromDisk.EnttlCDef;
				}

				if (!GetOriginalFieldValue("EnttlDDef", out currentOriginal))
					currentOriginal = this.EnttlDDef;
				if (!Object.Equals(currentOriginal, realFromDisk.EnttlDDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.EnttlDDef, realFromDisk.EnttlDDef))
						throw new MergePropertyException("CompName", "EnttlDDef", this.EnttlDDef, realFromDisk.EnttlDDef);
					this.EnttlDDef = realFromDisk.EnttlDDef;
				}

				if (!GetOriginalFieldValue("EnttlEDef", out currentOriginal))
					currentOriginal = this.EnttlEDef;
				if (!Object.Equals(currentOriginal, realFromDisk.EnttlEDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.EnttlEDef, realFromDisk.EnttlEDef))
						throw new MergePropertyException("CompName", "EnttlEDef", this.EnttlEDef, realFromDisk.EnttlEDef);
					this.EnttlEDef = realFromDisk.EnttlEDef;
				}

				// Protected columns such as Gen1Def are read and written through their protected
				// properties from inside the class, so they get the same hooks as public ones.
				if (!GetOriginalFieldValue("Gen1Def", out currentOriginal))
					currentOriginal = this.Gen1Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Gen1Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Gen1Def, realFromDisk.Gen1Def))
						throw new MergePropertyException("CompName", "Gen1Def", this.Gen1Def, realFromDisk.Gen1Def);
					this.Gen1Def = realFromDisk.Gen1Def;
				}

				if (!GetOriginalFieldValue("Gen2Def", out currentOriginal))
					currentOriginal = this.Gen2Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Gen2Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Gen2Def, realFromDisk.Gen2Def))
						throw new MergePropertyException("CompName", "Gen2Def", this.Gen2Def, realFromDisk.Gen2Def);
					this.Gen2Def = realFromDisk.Gen2Def;
				}

				if (!GetOriginalFieldValue("Gen3Def", out currentOriginal))
					currentOriginal = this.Gen3Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Gen3Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Gen3Def, realFromDisk.Gen3Def))
						throw new MergePropertyException("CompName", "Gen3Def", this.Gen3Def, realFromDisk.Gen3Def);
					this.Gen3Def = realFromDisk.Gen3Def;
				}

				if (!GetOriginalFieldValue("Gen4Def", out currentOriginal))
					currentOriginal = this.Gen4Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Gen4Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Gen4Def, realFromDisk.Gen4Def))
						throw new MergePropertyException("CompName", "Gen4Def", this.Gen4Def, realFromDisk.Gen4Def);
					this.Gen4Def = realFromDisk.Gen4Def;
				}

				if (!GetOriginalFieldValue("Gen5Def", out currentOriginal))
					currentOriginal = this.Gen5Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Gen5Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Gen5Def, realFromDisk.Gen5Def))
						throw new MergePropertyException("CompName", "Gen5Def", this.Gen5Def, realFromDisk.Gen5Def);
					this.Gen5Def = realFromDisk.Gen5Def;
				}

				if (!GetOriginalFieldValue("Inv1Def", out currentOriginal))
					currentOriginal = this.Inv1Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Inv1Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Inv1Def, realFromDisk.Inv1Def))
						throw new MergePropertyException("CompName", "Inv1Def", this.Inv1Def, realFromDisk.Inv1Def);
					this.Inv1Def = realFromDisk.Inv1Def;
				}

				if (!GetOriginalFieldValue("Inv2Def", out currentOriginal))
					currentOriginal = this.Inv2Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Inv2Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Inv2Def, realFromDisk.Inv2Def))
						throw new MergePropertyException("CompName", "Inv2Def", this.Inv2Def, realFromDisk.Inv2Def);
					this.Inv2Def = realFromDisk.Inv2Def;
				}

				if (!GetOriginalFieldValue("Inv3Def", out currentOriginal))
					currentOriginal = this.Inv3Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Inv3Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Inv3Def, realFromDisk.Inv3Def))
						throw new MergePropertyException("CompName", "Inv3Def", this.Inv3Def, realFromDisk.Inv3Def);
					this.Inv3Def = realFromDisk.Inv3Def;
				}

				if (!GetOriginalFieldValue("Inv4Def", out currentOriginal))
					currentOriginal = this.Inv4Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Inv4Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Inv4Def, realFromDisk.Inv4Def))
						throw new MergePropertyException("CompName", "Inv4Def", this.Inv4Def, realFromDisk.Inv4Def);
					this.Inv4Def = realFromDisk.Inv4Def;
				}

				if (!GetOriginalFieldValue("Inv5Def", out currentOriginal))
					currentOriginal = this.Inv5Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Inv5Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Inv5Def, realFromDisk.Inv5Def))
						throw new MergePropertyException("CompName", "Inv5Def", this.Inv5Def, realFromDisk.Inv5Def);
					this.Inv5Def = realFromDisk.Inv5Def;
				}

				if (!GetOriginalFieldValue("Jen1Def", out currentOriginal))
					currentOriginal = this.Jen1Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Jen1Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Jen1Def, realFromDisk.Jen1Def))
						throw new MergePropertyException("CompName", "Jen1Def", this.Jen1Def, realFromDisk.Jen1Def);
					this.Jen1Def = realFromDisk.Jen1Def;
				}

				if (!GetOriginalFieldValue("Jen2Def", out currentOriginal))
					currentOriginal = this.Jen2Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Jen2Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Jen2Def, realFromDisk.Jen2Def))
						throw new MergePropertyException("CompName", "Jen2Def", this.Jen2Def, realFromDisk.Jen2Def);
					this.Jen2Def = realFromDisk.Jen2Def;
				}

				if (!GetOriginalFieldValue("Jen3Def", out currentOriginal))
					currentOriginal = this.Jen3Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Jen3Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Jen3Def, realFromDisk.Jen3Def))
						throw new MergePropertyException("CompName", "Jen3Def", this.Jen3Def, realFromDisk.Jen3Def);
					this.Jen3Def = realFromDisk.Jen3Def;
				}

				if (!GetOriginalFieldValue("Jen4Def", out currentOriginal))
					currentOriginal = this.Jen4Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Jen4Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Jen4Def, realFromDisk.Jen4Def))
						throw new MergePropertyException("CompName", "Jen4Def", this.Jen4Def, realFromDisk.Jen4Def);
					this.Jen4Def = realFromDisk.Jen4Def;
				}

				if (!GetOriginalFieldValue("Jen5Def", out currentOriginal))
					currentOriginal = this.Jen5Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Jen5Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Jen5Def, realFromDisk.Jen5Def))
						throw new MergePropertyException("CompName", "Jen5Def", this.Jen5Def, realFromDisk.Jen5Def);
					this.Jen5Def = realFromDisk.Jen5Def;
				}

				// Disk values are assigned as they are; this method does no length check of its
				// own, so an 11-character limit is not enforced here.
				if (!GetOriginalFieldValue("ProjectName", out currentOriginal))
					currentOriginal = this.ProjectName;
				if (!Object.Equals(currentOriginal, realFromDisk.ProjectName))
				{
					if (DidOriginalGetSet && !Object.Equals(this.ProjectName, realFromDisk.ProjectName))
						throw new MergePropertyException("CompName", "ProjectName", this.ProjectName, realFromDisk.ProjectName);
					this.ProjectName = realFromDisk.ProjectName;
				}

				// Language sits between ProjectName and Men1Def; the order only decides which
				// conflict is reported first and which columns were already updated when one
				// throws.
				if (!GetOriginalFieldValue("Language", out currentOriginal))
					currentOriginal = this.Language;
				if (!Object.Equals(currentOriginal, realFromDisk.Language))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Language, realFromDisk.Language))
						throw new MergePropertyException("CompName", "Language", this.Language, realFromDisk.Language);
					this.Language = realFromDisk.Language;
				}

				if (!GetOriginalFieldValue("Men1Def", out currentOriginal))
					currentOriginal = this.Men1Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Men1Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Men1Def, realFromDisk.Men1Def))
						throw new MergePropertyException("CompName", "Men1Def", this.Men1Def, realFromDisk.Men1Def);
					this.Men1Def = realFromDisk.Men1Def;
				}

				if (!GetOriginalFieldValue("Men2Def", out currentOriginal))
					currentOriginal = this.Men2Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Men2Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Men2Def, realFromDisk.Men2Def))
						throw new MergePropertyException("CompName", "Men2Def", this.Men2Def, realFromDisk.Men2Def);
					this.Men2Def = realFromDisk.Men2Def;
				}

				if (!GetOriginalFieldValue("Men3Def", out currentOriginal))
					currentOriginal = this.Men3Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Men3Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Men3Def, realFromDisk.Men3Def))
						throw new MergePropertyException("CompName", "Men3Def", this.Men3Def, realFromDisk.Men3Def);
					this.Men3Def = realFromDisk.Men3Def;
				}

				if (!GetOriginalFieldValue("Men4Def", out currentOriginal))
					currentOriginal = this.Men4Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Men4Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Men4Def, realFromDisk.Men4Def))
						throw new MergePropertyException("CompName", "Men4Def", this.Men4Def, realFromDisk.Men4Def);
					this.Men4Def = realFromDisk.Men4Def;
				}

				if (!GetOriginalFieldValue("Men5Def", out currentOriginal))
					currentOriginal = this.Men5Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Men5Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Men5Def, realFromDisk.Men5Def))
						throw new MergePropertyException("CompName", "Men5Def", this.Men5Def, realFromDisk.Men5Def);
					this.Men5Def = realFromDisk.Men5Def;
				}

				if (!GetOriginalFieldValue("PRTaxDef", out currentOriginal))
					currentOriginal = this.PRTaxDef;
				if (!Object.Equals(currentOriginal, realFromDisk.PRTaxDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.PRTaxDef, realFromDisk.PRTaxDef))
						throw new MergePropertyException("CompName", "PRTaxDef", this.PRTaxDef, realFromDisk.PRTaxDef);
					this.PRTaxDef = realFromDisk.PRTaxDef;
				}

				// The seven Regional columns are merged in numeric order, each independently of
				// the others.
				if (!GetOriginalFieldValue("Regional1", out currentOriginal))
					currentOriginal = this.Regional1;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional1))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional1, realFromDisk.Regional1))
						throw new MergePropertyException("CompName", "Regional1", this.Regional1, realFromDisk.Regional1);
					this.Regional1 = realFromDisk.Regional1;
				}

				if (!GetOriginalFieldValue("Regional2", out currentOriginal))
					currentOriginal = this.Regional2;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional2))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional2, realFromDisk.Regional2))
						throw new MergePropertyException("CompName", "Regional2", this.Regional2, realFromDisk.Regional2);
					this.Regional2 = realFromDisk.Regional2;
				}

				if (!GetOriginalFieldValue("Regional3", out currentOriginal))
					currentOriginal = this.Regional3;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional3))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional3, realFromDisk.Regional3))
						throw new MergePropertyException("CompName", "Regional3", this.Regional3, realFromDisk.Regional3);
					this.Regional3 = realFromDisk.Regional3;
				}

				if (!GetOriginalFieldValue("Regional4", out currentOriginal))
					currentOriginal = this.Regional4;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional4))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional4, realFromDisk.Regional4))
						throw new MergePropertyException("CompName", "Regional4", this.Regional4, realFromDisk.Regional4);
					this.Regional4 = realFromDisk.Regional4;
				}

				if (!GetOriginalFieldValue("Regional5", out currentOriginal))
					currentOriginal = this.Regional5;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional5))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional5, realFromDisk.Regional5))
						throw new MergePropertyException("CompName", "Regional5", this.Regional5, realFromDisk.Regional5);
					this.Regional5 = realFromDisk.Regional5;
				}

				if (!GetOriginalFieldValue("Regional6", out currentOriginal))
					currentOriginal = this.Regional6;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional6))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional6, realFromDisk.Regional6))
						throw new MergePropertyException("CompName", "Regional6", this.Regional6, realFromDisk.Regional6);
					this.Regional6 = realFromDisk.Regional6;
				}

				if (!GetOriginalFieldValue("Regional7", out currentOriginal))
					currentOriginal = this.Regional7;
				if (!Object.Equals(currentOriginal, realFromDisk.Regional7))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Regional7, realFromDisk.Regional7))
						throw new MergePropertyException("CompName", "Regional7", this.Regional7, realFromDisk.Regional7);
					this.Regional7 = realFromDisk.Regional7;
				}

				if (!GetOriginalFieldValue("UDExpADef", out currentOriginal))
					currentOriginal = this.UDExpADef;
				if (!Object.Equals(currentOriginal, realFromDisk.UDExpADef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.UDExpADef, realFromDisk.UDExpADef))
						throw new MergePropertyException("CompName", "UDExpADef", this.UDExpADef, realFromDisk.UDExpADef);
					this.UDExpADef = realFromDisk.UDExpADef;
				}

				if (!GetOriginalFieldValue("UDExpBDef", out currentOriginal))
					currentOriginal = this.UDExpBDef;
				if (!Object.Equals(currentOriginal, realFromDisk.UDExpBDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.UDExpBDef, realFromDisk.UDExpBDef))
						throw new MergePropertyException("CompName", "UDExpBDef", this.UDExpBDef, realFromDisk.UDExpBDef);
					this.UDExpBDef = realFromDisk.UDExpBDef;
				}

				if (!GetOriginalFieldValue("UDExpCDef", out currentOriginal))
					currentOriginal = this.UDExpCDef;
				if (!Object.Equals(currentOriginal, realFromDisk.UDExpCDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.UDExpCDef, realFromDisk.UDExpCDef))
						throw new MergePropertyException("CompName", "UDExpCDef", this.UDExpCDef, realFromDisk.UDExpCDef);
					this.UDExpCDef = realFromDisk.UDExpCDef;
				}

				if (!GetOriginalFieldValue("UDExpDDef", out currentOriginal))
					currentOriginal = this.UDExpDDef;
				if (!Object.Equals(currentOriginal, realFromDisk.UDExpDDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.UDExpDDef, realFromDisk.UDExpDDef))
						throw new MergePropertyException("CompName", "UDExpDDef", this.UDExpDDef, realFromDisk.UDExpDDef);
					this.UDExpDDef = realFromDisk.UDExpDDef;
				}

				if (!GetOriginalFieldValue("UDExpEDef", out currentOriginal))
					currentOriginal = this.UDExpEDef;
				if (!Object.Equals(currentOriginal, realFromDisk.UDExpEDef))
				{
					if (DidOriginalGetSet && !Object.Equals(this.UDExpEDef, realFromDisk.UDExpEDef))
						throw new MergePropertyException("CompName", "UDExpEDef", this.UDExpEDef, realFromDisk.UDExpEDef);
					this.UDExpEDef = realFromDisk.UDExpEDef;
				}

				// The Ven columns come last, so a conflict here is raised only after every other
				// column has already taken its disk value where the rule allowed.
				if (!GetOriginalFieldValue("Ven1Def", out currentOriginal))
					currentOriginal = this.Ven1Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Ven1Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Ven1Def, realFromDisk.Ven1Def))
						throw new MergePropertyException("CompName", "Ven1Def", this.Ven1Def, realFromDisk.Ven1Def);
					this.Ven1Def = realFromDisk.Ven1Def;
				}

				if (!GetOriginalFieldValue("Ven2Def", out currentOriginal))
					currentOriginal = this.Ven2Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Ven2Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Ven2Def, realFromDisk.Ven2Def))
						throw new MergePropertyException("CompName", "Ven2Def", this.Ven2Def, realFromDisk.Ven2Def);
					this.Ven2Def = realFromDisk.Ven2Def;
				}

				if (!GetOriginalFieldValue("Ven3Def", out currentOriginal))
					currentOriginal = this.Ven3Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Ven3Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Ven3Def, realFromDisk.Ven3Def))
						throw new MergePropertyException("CompName", "Ven3Def", this.Ven3Def, realFromDisk.Ven3Def);
					this.Ven3Def = realFromDisk.Ven3Def;
				}

				if (!GetOriginalFieldValue("Ven4Def", out currentOriginal))
					currentOriginal = this.Ven4Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Ven4Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Ven4Def, realFromDisk.Ven4Def))
						throw new MergePropertyException("CompName", "Ven4Def", this.Ven4Def, realFromDisk.Ven4Def);
					this.Ven4Def = realFromDisk.Ven4Def;
				}

				if (!GetOriginalFieldValue("Ven5Def", out currentOriginal))
					currentOriginal = this.Ven5Def;
				if (!Object.Equals(currentOriginal, realFromDisk.Ven5Def))
				{
					if (DidOriginalGetSet && !Object.Equals(this.Ven5Def, realFromDisk.Ven5Def))
						throw new MergePropertyException("CompName", "Ven5Def", this.Ven5Def, realFromDisk.Ven5Def);
					this.Ven5Def = realFromDisk.Ven5Def;
				}
        
                // Reached only when no column raised a conflict. throwIfMergeRequired is not read
                // by the column checks above and is passed on here unchanged.
                PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        
        }
        #endregion
        #region NewBasedOnCurrent method

        /// <summary>
        /// Builds a separate CompName loaded with this instance's key, leaving this instance
        /// untouched.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            // The parameterless constructor gives the copy the NeverOverwrite rule and no key
            // until LoadByKey fills it.
            CompName oldCopy = new CompName();
            // base.Load can only be called on this, not on oldCopy, so a private method of the
            // copy does it; the path skips this class's Load overloads and makes no
            // PostPropertySet call.
            oldCopy.LoadByKey(DHO.Key);
            return oldCopy;        
        }

        #endregion
        
        /// <summary>
        /// Private bridge to the base Load(KeyInfoBase), used by NewBasedOnCurrent on another
        /// instance of this class.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        #region DeleteAll method

        /// <summary>
        /// Deletes through the DLO within the global operation and returns its affected-row count.
        /// </summary>
        public static int DeleteAll()
        {
            // Stays 0 when the DatabaseException is handled outside a transaction and
            // HandleException returns.
            int recsAffected = 0;

            try
            {
                recsAffected =
                    CompNameDLO.Instance.DeleteAll(
                        ConnectionManager.Instance.GlobalOperation);                 
            }
            catch (DatabaseException dbException)
            {

                // Inside a transaction the exception is rethrown with throw; so its stack is kept
                // and the code managing the transaction sees the failure.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {                                                            
                    throw;
                }

                // Outside a transaction the error goes to DomainExceptionHandler; if that returns,
                // execution continues to the return below with the initial value.
                DomainExceptionHandler.HandleException(dbException);
            }
            return recsAffected;
        }
        #endregion

        #region CountAll method

        /// <summary>
        /// Same error pattern as DeleteAll; a handled failure returns 0, the same value as an empty
        /// table.
        /// </summary>
        public static long CountAll()
        {
            long count = 0;

            try
            {

                count = CompNameDLO.Instance.CountAll(
                    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbException)
            {

                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {                                                            
                    throw;
                }

                DomainExceptionHandler.HandleException(dbException);
            }

            return count;
        }
        #endregion

        #region DoesAnyExist method

        /// <summary>
        /// Determines whether there are any rows in this table
        /// </summary>
        public static bool DoesAnyExist()
        {
            // Starts false, so a DatabaseException handled outside a transaction reports that no
            // rows exist.
            bool result = false;

            try
            {
                result = CompNameDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbException)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(dbException);
            }

            return result;
        }
        #endregion
        #region Delete by Keys

        /// <summary>
        /// Wraps the single key in a one-element KeyInfoBase array for DeleteKeys; errors follow
        /// the same transaction rule as DeleteAll, and nothing is returned to the caller.
        /// </summary>
        public static void Delete(int compId, short language)
        {
            try
            {

            CompNameDLO.Instance.DeleteKeys(
                new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.CompNamKey>(
                new KeyInfoWrapper.CompNamKey(compId, language)) },
                    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbException)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {                                                            
                    throw;
                }

                DomainExceptionHandler.HandleException(dbException);
            }
        }

        #endregion
        #region Load By Keys
        /// <summary>
        /// Returns TryLoad's result; PostPropertySet with an empty property name and null runs only
        /// when that result is true.
        /// </summary>
        public bool Load(int compId, short language)
        {
            bool loadOk = TryLoad(new KeyInfo<KeyInfoWrapper.CompNamKey>(new KeyInfoWrapper.CompNamKey(compId, language)));
            if (loadOk)
            {
                PostPropertySet("", null);

            }
            return loadOk;
        }

		/// <summary>
		/// No success flag here: base.Load is called, and PostPropertySet follows whenever
		/// base.Load returns normally.
		/// </summary>
		public void LoadExists(int compId, short language)
		{
			base.Load(new KeyInfo<KeyInfoWrapper.CompNamKey>(new KeyInfoWrapper.CompNamKey(compId, language)));
            PostPropertySet("", null);
        }

        #endregion

        #region DoesExist
        /// <summary>
        /// Uses the inherited static DoesEntityExist with this class's DLO and the global
        /// operation; returns false when a DatabaseException is handled outside a transaction.
        /// </summary>
        public static bool DoesExist(int compId, short language)
        {
            bool result = false;
            try
            {
                result = DoesEntityExist(
                    new KeyInfo<KeyInfoWrapper.CompNamKey>(
                    new KeyInfoWrapper.CompNamKey(compId, language)), CompNameDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbException)
            {

                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {                                                            
                    throw;
                }

                DomainExceptionHandler.HandleException(dbException);
            }
            return result;
        }
        #endregion

        #region Delete by EntityFilter

        /// <summary>
        /// Deletes the rows the filter selects, with the same transaction-dependent error handling;
        /// the filter is passed through as given.
        /// </summary>
        public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
        {
            try
            {
                CompNameDLO.Instance.Delete(
                    filter,
                    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbException)
            {

                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {                                                            
                    throw;
                }

                DomainExceptionHandler.HandleException(dbException);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Static event: subscriptions are registered with typeof(CompName), so they apply to the
        /// type as a whole rather than to one instance, and remove needs the same delegate to
        /// detach it.
        /// </summary>
        public static event SavedEventHandler CompNameSaved
        {
            add { AddStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.CompName)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.CompName)); }
        }

        /// <summary>
        /// Deleted counterpart of CompNameSaved, registered and removed the same way.
        /// </summary>
        public static event DeletedEventHandler CompNameDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.CompName)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.CompName)); }
        }
        #endregion 

        #region Nested Entity Classes
        /// <summary>
        /// Adapter that maps Title1 to Title5 onto Gen1Def to Gen5Def. As a nested class it can
        /// reach those protected properties through the inherited CompName member, so writes still
        /// run the setter hooks.
        /// </summary>
        private class AdtlInfoTitle4Account : AdditionalInfoTitle
        {
            public AdtlInfoTitle4Account(CompName compName)
                : base(compName)
            {
            }

            protected override string Title1
            {

                // Getter and setter both go through CompName, so each Title read is a fresh read
                // of the column and each write runs its change hooks.
                get { return CompName.Gen1Def; }
                set { CompName.Gen1Def = value; }

            }

            protected override string Title2
            {

                get { return CompName.Gen2Def; }
                set { CompName.Gen2Def = value; }

            }

            protected override string Title3
            {

                get { return CompName.Gen3Def; }
                set { CompName.Gen3Def = value; }

            }

            protected override string Title4
            {

                get { return CompName.Gen4Def; }
                set { CompName.Gen4Def = value; }

            }

            protected override string Title5
            {

                get { return CompName.Gen5Def; }
                set { CompName.Gen5Def = value; }

            }

            /// <summary>
            /// Asks the service from a new CreateCompNameDataService call whether the account field
            /// at fieldIdx may be blank; fieldIdx is passed on unchanged.
            /// </summary>
            protected override bool BlankFieldOK(int fieldIdx)
            {
                return CountryFactoryDomainData.Instance.CreateCompNameDataService().BlankAccountFieldOk(fieldIdx);
            }

            /// <summary>
            /// Passes the fixed strings Ledlists and ACCTLIST to the base two-string overload; the
            /// vendor, customer, inventory and employee adapters differ only in the second string.
            /// </summary>
            protected override bool BlankNameAlertMessage()
            {
                return base.BlankNameAlertMessage("Ledlists", "ACCTLIST");
            }
        }

        /// <summary>
        /// Vendor adapter: Title1 to Title5 map onto Ven1Def to Ven5Def.
        /// </summary>
        private class AdtlInfoTitle4Vendor : AdditionalInfoTitle
        {
            public AdtlInfoTitle4Vendor(CompName compName)
                : base(compName)
            {
            }

            protected override string Title1
            {

                // Each access reads Ven1Def anew, so the title follows loads and merges of the
                // entity.
                get { return CompName.Ven1Def; }
                set { CompName.Ven1Def = value; }

            }

            protected override string Title2
            {

                get { return CompName.Ven2Def; }
                set { CompName.Ven2Def = value; }

            }

            protected override string Title3
            {

                get { return CompName.Ven3Def; }
                set { CompName.Ven3Def = value; }

            }

            protected override string Title4
            {

                get { return CompName.Ven4Def; }
                set { CompName.Ven4Def = value; }

            }

            protected override string Title5
            {

                get { return CompName.Ven5Def; }
                set { CompName.Ven5Def = value; }

            }

            protected override bool BlankFieldOK(int fieldIdx)
            {
                // Vendor fields are checked with BlankVendorFieldOk, using a new
                // CreateCompNameDataService call each time.
                return CountryFactoryDomainData.Instance.CreateCompNameDataService().BlankVendorFieldOk(fieldIdx);
            }

            protected override bool BlankNameAlertMessage()
            {
                // Second string VENDSUM; first string as in the other ledger adapters.
                return base.BlankNameAlertMessage("Ledlists", "VENDSUM");
            }
        }

        /// <summary>
        /// Customer adapter: Title1 to Title5 map onto Cen1Def to Cen5Def.
        /// </summary>
        private class AdtlInfoTitle4Customer : AdditionalInfoTitle
        {
            public AdtlInfoTitle4Customer(CompName compName)
                : base(compName)
            {
            }

            protected override string Title1
            {

                // Reads and writes go to Cen1Def, so the limit of 20 and the change hooks apply.
                get { return CompName.Cen1Def; }
                set { CompName.Cen1Def = value; }

            }

            protected override string Title2
            {

                get { return CompName.Cen2Def; }
                set { CompName.Cen2Def = value; }

            }

            protected override string Title3
            {

                get { return CompName.Cen3Def; }
                set { CompName.Cen3Def = value; }

            }

            protected override string Title4
            {

                get { return CompName.Cen4Def; }
                set { CompName.Cen4Def = value; }

            }

            protected override string Title5
            {

                get { return CompName.Cen5Def; }
                set { CompName.Cen5Def = value; }

            }

            protected override bool BlankFieldOK(int fieldIdx)
            {
                // Customer fields are checked with BlankCustomerFieldOk, using a new
                // CreateCompNameDataService call each time.
                return CountryFactoryDomainData.Instance.CreateCompNameDataService().BlankCustomerFieldOk(fieldIdx);
            }

            protected override bool BlankNameAlertMessage()
            {
                // Second string CUSTSUM.
                return base.BlankNameAlertMessage("Ledlists", "CUSTSUM");
            }
        }

        /// <summary>
        /// Inventory adapter: Title1 to Title5 map onto Inv1Def to Inv5Def.
        /// </summary>
        private class AdtlInfoTitle4Invt : AdditionalInfoTitle
        {
            public AdtlInfoTitle4Invt(CompName compName)
                : base(compName)
            {
            }

            protected override string Title1
            {

                // Reads and writes go to Inv1Def through its setter and hooks.
                get { return CompName.Inv1Def; }
                set { CompName.Inv1Def = value; }

            }

            protected override string Title2
            {

                get { return CompName.Inv2Def; }
                set { CompName.Inv2Def = value; }

            }

            protected override string Title3
            {

                get { return CompName.Inv3Def; }
                set { CompName.Inv3Def = value; }

            }

            protected override string Title4
            {

                get { return CompName.Inv4Def; }
                set { CompName.Inv4Def = value; }

            }

            protected override string Title5
            {

                get { return CompName.Inv5Def; }
                set { CompName.Inv5Def = value; }

            }

            protected override bool BlankFieldOK(int fieldIdx)
            {
                // Inventory fields are checked with BlankInventoryFieldOk, using a new
                // CreateCompNameDataService call each time.
                return CountryFactoryDomainData.Instance.CreateCompNameDataService().BlankInventoryFieldOk(fieldIdx);
            }

            protected override bool BlankNameAlertMessage()
            {
                // Second string INVENTLIST.
                return base.BlankNameAlertMessage("Ledlists", "INVENTLIST");
            }
        }

        /// <summary>
        /// Employee adapter: Title1 to Title5 map onto Men1Def to Men5Def.
        /// </summary>
        private class AdtlInfoTitle4Employee : AdditionalInfoTitle
        {
            public AdtlInfoTitle4Employee(CompName compName)
                : base(compName)
            {
            }

            protected override string Title1
            {

                // Reads and writes go to Men1Def through its setter and hooks.
                get { return CompName.Men1Def; }
                set { CompName.Men1Def = value; }

            }

            protected override string Title2
            {

                get { return CompName.Men2Def; }
                set { CompName.Men2Def = value; }

            }

            protected override string Title3
            {

                get { return CompName.Men3Def; }
                set { CompName.Men3Def = value; }

            }

            protected override string Title4
            {

                get { return CompName.Men4Def; }
                set { CompName.Men4Def = value; }

            }

            protected override string Title5
            {

                get { return CompName.Men5Def; }
                set { CompName.Men5Def = value; }

            }

            protected override bool BlankFieldOK(int fieldIdx)
            {
                // Employee fields are checked with BlankEmployeeFieldOk, using a new
                // CreateCompNameDataService call each time.
                return CountryFactoryDomainData.Instance.CreateCompNameDataService().BlankEmployeeFieldOk(fieldIdx);                
            }

            protected override bool BlankNameAlertMessage()
            {
                // Second string EMPSUM.
                return base.BlankNameAlertMessage("Ledlists", "EMPSUM");
            }
        }

        /// <summary>
        /// Project adapter: Title1 to Title5 map onto Jen1Def to Jen5Def; it differs from the
        /// others in how it builds its blank-name alert.
        /// </summary>
        private class AdtlInfoTitle4Project : AdditionalInfoTitle
        {
            public AdtlInfoTitle4Project(CompName compName)
                : base(compName)
            {
            }

            protected override string Title1
            {

                // Reads and writes go to Jen1Def through its setter and hooks.
                get { return CompName.Jen1Def; }
                set { CompName.Jen1Def = value; }

            }

            protected override string Title2
            {

                get { return CompName.Jen2Def; }
                set { CompName.Jen2Def = value; }

            }

            protected override string Title3
            {

                get { return CompName.Jen3Def; }
                set { CompName.Jen3Def = value; }

            }

            protected override string Title4
            {

                get { return CompName.Jen4Def; }
                set { CompName.Jen4Def = value; }

            }

            protected override string Title5
            {

                get { return CompName.Jen5Def; }
                set { CompName.Jen5Def = value; }

            }

            protected override bool BlankFieldOK(int fieldIdx)
            {
                // Project fields are checked with BlankProjectFieldOk, using a new
                // CreateCompNameDataService call each time.
                return CountryFactoryDomainData.Instance.CreateCompNameDataService().BlankProjectFieldOk(fieldIdx); ;
            }

            protected override bool BlankNameAlertMessage()
            {
                // Uses the one-string overload with the ProjectName of the CompNames entry for
                // SimplyLanguage.Instance, so the text comes from the active language's entry
                // rather than from this adapter's entity.
                return base.BlankNameAlertMessage(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
            }
        }
        #endregion

       
        /// <summary>
        /// Adapter caches, one per group, each null until its property is first read; nothing in
        /// this class clears them, not Load, Merge or ResetAsAddedInternal.
        /// </summary>
        private AdditionalInfoTitle m_accountTitles, m_vendorTitles, m_customerTitles, m_inventoryTitles, m_projectTitles, m_employeeTitles;

        /// <summary>
        /// Builds the account adapter on first access and returns that same object afterwards;
        /// because the adapter reads Gen1Def to Gen5Def on each access, it stays current after
        /// loads and merges.
        /// </summary>
        public AdditionalInfoTitle AccountTitles
        {
            get
            {
                if (m_accountTitles == null)
                {
                    m_accountTitles = new AdtlInfoTitle4Account(this);
                }
                return m_accountTitles;
            }
        }

        /// <summary>
        /// Lazily built vendor adapter over Ven1Def to Ven5Def, reused on later reads.
        /// </summary>
        public AdditionalInfoTitle VendorTitles
        {
            get
            {
                if (m_vendorTitles == null)
                {
                    m_vendorTitles = new AdtlInfoTitle4Vendor(this);
                }
                return m_vendorTitles;
            }
        }

        /// <summary>
        /// Lazily built customer adapter over Cen1Def to Cen5Def, reused on later reads.
        /// </summary>
        public AdditionalInfoTitle CustomerTitles
        {
            get
            {
                if (m_customerTitles == null)
                {
                    m_customerTitles = new AdtlInfoTitle4Customer(this);
                }
                return m_customerTitles;
            }
        }

        /// <summary>
        /// Lazily built inventory adapter over Inv1Def to Inv5Def, reused on later reads.
        /// </summary>
        public AdditionalInfoTitle InventoryTitles
        {
            get
            {
                if (m_inventoryTitles == null)
                {
                    m_inventoryTitles = new AdtlInfoTitle4Invt(this);
                }
                return m_inventoryTitles;
            }
        }

        /// <summary>
        /// Lazily built employee adapter over Men1Def to Men5Def, reused on later reads.
        /// </summary>
        public AdditionalInfoTitle EmployeeTitles
        {
            get
            {
                if (m_employeeTitles == null)
                {
                    m_employeeTitles = new AdtlInfoTitle4Employee(this);
                }
                return m_employeeTitles;
            }
        }

        /// <summary>
        /// Lazily built project adapter over Jen1Def to Jen5Def, reused on later reads.
        /// </summary>
        public AdditionalInfoTitle ProjectTitles
        {
            get
            {
                if (m_projectTitles == null)
                {
                    m_projectTitles = new AdtlInfoTitle4Project(this);
                }
                return m_projectTitles;
            }
        }
    }
}
