/*
 * Holds one stored set of report options as plain fields. These include Int32 fields named for a
 * user, a report type, a report and a report group, along with a name. There are numbered slots of
 * nullable dates, Int16 radio values, Int32 combo values, strings and doubles, plus a
 * TemplateType, footer strings and bool flags. Every property is a direct get and set over one
 * field with no validation, and nothing else happens on set. Key wraps ReportOptionsID, so that
 * field alone identifies the row. Equals adds all 46 fields to the base check, while GetHashCode
 * and Clone defer entirely to the base.
 */
using System;
using System.Diagnostics;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public class ReportOptionsDataDHO : SimplyDHO
    {
        #region Member Variables
        /// <summary>
        /// Integer and Int16 fields start at 0, bools at false, strings at empty rather than null,
        /// and nullable dates at null. Two newly constructed instances therefore agree on every
        /// field that Equals compares.
        /// </summary>
        private Int32 m_id = default(Int32);
        private Int32 m_userId = default(Int32);
        private Int32 m_rptType = default(Int32);
        private bool m_lastUsed = default(bool);
        private Int32 m_reportId = default(Int32);
        /// <summary>
        /// Name, CheckOptions, Text1, Text2 and both footers start as empty strings, but their
        /// setters accept null.
        /// </summary>
        private string m_name = string.Empty;
        private Int32 m_rptGrpId = default(Int32);
        private bool m_custCols = default(bool);
        private string m_chkOptn = string.Empty;
        /// <summary>
        /// Date1 to Date4, and Date5 to Date8 below, are nullable, so an unset date is null rather
        /// than DateTime.MinValue.
        /// </summary>
        private DateTime? m_date1 = default(DateTime?);
        private DateTime? m_date2 = default(DateTime?);
        private DateTime? m_date3 = default(DateTime?);
        private DateTime? m_date4 = default(DateTime?);
        /// <summary>
        /// The Int16 range is -32768 to 32767. Assigning an int needs an explicit cast, which wraps
        /// out-of-range values in an unchecked context: (Int16)40000 gives -25536.
        /// </summary>
        private Int16 m_radioBtn1 = default(Int16);
        private Int16 m_radioBtn2 = default(Int16);
        private Int16 m_radioBtn3 = default(Int16);
        private Int16 m_radioBtn4 = default(Int16);
        /// <summary>
        /// ComboBox1 to ComboBox8, and further down ComboBox9 and ComboBx10 to ComboBx16, form
        /// sixteen Int32 slots under two spellings, so code must use the exact member names.
        /// </summary>
        private Int32 m_comboBox1 = default(Int32);
        private Int32 m_comboBox2 = default(Int32);
        private Int32 m_comboBox3 = default(Int32);
        private Int32 m_comboBox4 = default(Int32);
        private Int32 m_comboBox5 = default(Int32);
        private Int32 m_comboBox6 = default(Int32);
        private Int32 m_comboBox7 = default(Int32);
        private Int32 m_comboBox8 = default(Int32);
        private string m_text1 = string.Empty;
        private string m_text2 = string.Empty;
        /// <summary>
        /// MiscOpt1 to MiscOpt3 can hold NaN or infinities, and no range is enforced on them.
        /// </summary>
        private double m_miscOpt1 = default(double);
        private double m_miscOpt2 = default(double);
        private double m_miscOpt3 = default(double);
        /// <summary>
        /// default(TemplateType) is the enum value zero, whether or not TemplateType names a member
        /// for it.
        /// </summary>
        private TemplateType m_tmplType = default(TemplateType);
        private DateTime? m_date5 = default(DateTime?);
        private DateTime? m_date6 = default(DateTime?);
        private DateTime? m_date7 = default(DateTime?);
        private DateTime? m_date8 = default(DateTime?);
        private Int32 m_comboBox9 = default(Int32);
        private Int32 m_comboBx10 = default(Int32);
        private Int32 m_comboBx11 = default(Int32);
        private Int32 m_comboBx12 = default(Int32);
        private Int32 m_comboBx13 = default(Int32);
        private Int32 m_comboBx14 = default(Int32);
        private Int32 m_comboBx15 = default(Int32);
        private string m_pgFooter = string.Empty;
        private string m_rptFooter = string.Empty;
        /// <summary>
        /// Starts false, like LastUsed and CustomizedColumns.
        /// </summary>
        private bool m_drillDown = default(bool);
        private Int32 m_comboBx16 = default(Int32);

        #endregion Member Variables

        #region Construction
        /// <summary>
        /// Leaves every field at its default, including ReportOptionsID 0, so Key is
        /// KeyInfo&lt;int&gt;(0) until an id is set.
        /// </summary>
        public ReportOptionsDataDHO ()
        {}

        /// <summary>
        /// The id argument is stored as ReportOptionsID.
        /// </summary>
        public ReportOptionsDataDHO (Int32 id)
        {
            m_id = id;
        }

        #endregion Construction

        #region Public Properties

        /// <summary>
        /// The only field that Key uses, so changing it changes which row this object identifies.
        /// </summary>
        public Int32 ReportOptionsID
        {
          // DebuggerStepThrough makes the debugger step over this accessor, and every accessor in
          // this class carries it.
          [DebuggerStepThrough()]
          get { return m_id; }
          [DebuggerStepThrough()]
          set { m_id = value;}
        }

        public Int32 UserID
        {
          [DebuggerStepThrough()]
          get { return m_userId; }
          [DebuggerStepThrough()]
          set { m_userId = value;}
        }

        /// <summary>
        /// A plain Int32 with no link to TemplateType or any other type checked here.
        /// </summary>
        public Int32 ReportTypeID
        {
          [DebuggerStepThrough()]
          get { return m_rptType; }
          [DebuggerStepThrough()]
          set { m_rptType = value;}
        }

        public bool LastUsed
        {
          [DebuggerStepThrough()]
          get { return m_lastUsed; }
          [DebuggerStepThrough()]
          set { m_lastUsed = value;}
        }

        public Int32 ReportID
        {
          [DebuggerStepThrough()]
          get { return m_reportId; }
          [DebuggerStepThrough()]
          set { m_reportId = value;}
        }

        public string Name
        {
          [DebuggerStepThrough()]
          get { return m_name; }
          [DebuggerStepThrough()]
          set { m_name = value;}
        }

        public Int32 ReportGroupID
        {
          [DebuggerStepThrough()]
          get { return m_rptGrpId; }
          [DebuggerStepThrough()]
          set { m_rptGrpId = value;}
        }

        public bool CustomizedColumns
        {
          [DebuggerStepThrough()]
          get { return m_custCols; }
          [DebuggerStepThrough()]
          set { m_custCols = value;}
        }

        /// <summary>
        /// No format is enforced on this string. If null is assigned, Equals treats it as different
        /// from an empty string.
        /// </summary>
        public string CheckOptions
        {
          [DebuggerStepThrough()]
          get { return m_chkOptn; }
          [DebuggerStepThrough()]
          set { m_chkOptn = value;}
        }

        /// <summary>
        /// Each DateTime? property passes null through unchanged. Reading .Value on a null result
        /// throws InvalidOperationException, so HasValue tells set from unset.
        /// </summary>
        public DateTime? Date1
        {
          [DebuggerStepThrough()]
          get { return m_date1; }
          [DebuggerStepThrough()]
          set { m_date1 = value;}
        }

        public DateTime? Date2
        {
          [DebuggerStepThrough()]
          get { return m_date2; }
          [DebuggerStepThrough()]
          set { m_date2 = value;}
        }

        public DateTime? Date3
        {
          [DebuggerStepThrough()]
          get { return m_date3; }
          [DebuggerStepThrough()]
          set { m_date3 = value;}
        }

        public DateTime? Date4
        {
          [DebuggerStepThrough()]
          get { return m_date4; }
          [DebuggerStepThrough()]
          set { m_date4 = value;}
        }

        /// <summary>
        /// The RadioBtn properties carry the Int16 range and cast rules of their fields.
        /// </summary>
        public Int16 RadioBtn1
        {
          [DebuggerStepThrough()]
          get { return m_radioBtn1; }
          [DebuggerStepThrough()]
          set { m_radioBtn1 = value;}
        }

        public Int16 RadioBtn2
        {
          [DebuggerStepThrough()]
          get { return m_radioBtn2; }
          [DebuggerStepThrough()]
          set { m_radioBtn2 = value;}
        }

        public Int16 RadioBtn3
        {
          [DebuggerStepThrough()]
          get { return m_radioBtn3; }
          [DebuggerStepThrough()]
          set { m_radioBtn3 = value;}
        }

        public Int16 RadioBtn4
        {
          [DebuggerStepThrough()]
          get { return m_radioBtn4; }
          [DebuggerStepThrough()]
          set { m_radioBtn4 = value;}
        }

        public Int32 ComboBox1
        {
          [DebuggerStepThrough()]
          get { return m_comboBox1; }
          [DebuggerStepThrough()]
          set { m_comboBox1 = value;}
        }

        public Int32 ComboBox2
        {
          [DebuggerStepThrough()]
          get { return m_comboBox2; }
          [DebuggerStepThrough()]
          set { m_comboBox2 = value;}
        }

        public Int32 ComboBox3
        {
          [DebuggerStepThrough()]
          get { return m_comboBox3; }
          [DebuggerStepThrough()]
          set { m_comboBox3 = value;}
        }

        public Int32 ComboBox4
        {
          [DebuggerStepThrough()]
          get { return m_comboBox4; }
          [DebuggerStepThrough()]
          set { m_comboBox4 = value;}
        }

        public Int32 ComboBox5
        {
          [DebuggerStepThrough()]
          get { return m_comboBox5; }
          [DebuggerStepThrough()]
          set { m_comboBox5 = value;}
        }

        public Int32 ComboBox6
        {
          [DebuggerStepThrough()]
          get { return m_comboBox6; }
          [DebuggerStepThrough()]
          set { m_comboBox6 = value;}
        }

        public Int32 ComboBox7
        {
          [DebuggerStepThrough()]
          get { return m_comboBox7; }
          [DebuggerStepThrough()]
          set { m_comboBox7 = value;}
        }

        public Int32 ComboBox8
        {
          [DebuggerStepThrough()]
          get { return m_comboBox8; }
          [DebuggerStepThrough()]
          set { m_comboBox8 = value;}
        }

        /// <summary>
        /// Text1 and Text2 are stored as given, with no trimming or length limit.
        /// </summary>
        public string Text1
        {
          [DebuggerStepThrough()]
          get { return m_text1; }
          [DebuggerStepThrough()]
          set { m_text1 = value;}
        }

        public string Text2
        {
          [DebuggerStepThrough()]
          get { return m_text2; }
          [DebuggerStepThrough()]
          set { m_text2 = value;}
        }

        public double MiscOpt1
        {
          [DebuggerStepThrough()]
          get { return m_miscOpt1; }
          [DebuggerStepThrough()]
          set { m_miscOpt1 = value;}
        }

        public double MiscOpt2
        {
          [DebuggerStepThrough()]
          get { return m_miscOpt2; }
          [DebuggerStepThrough()]
          set { m_miscOpt2 = value;}
        }

        public double MiscOpt3
        {
          [DebuggerStepThrough()]
          get { return m_miscOpt3; }
          [DebuggerStepThrough()]
          set { m_miscOpt3 = value;}
        }

        /// <summary>
        /// Any TemplateType value is accepted, including numbers cast to the enum that name no
        /// member, since no check is made.
        /// </summary>
        public TemplateType TmplType
        {
          [DebuggerStepThrough()]
          get { return m_tmplType; }
          [DebuggerStepThrough()]
          set { m_tmplType = value;}
        }

        public DateTime? Date5
        {
          [DebuggerStepThrough()]
          get { return m_date5; }
          [DebuggerStepThrough()]
          set { m_date5 = value;}
        }

        public DateTime? Date6
        {
          [DebuggerStepThrough()]
          get { return m_date6; }
          [DebuggerStepThrough()]
          set { m_date6 = value;}
        }

        public DateTime? Date7
        {
          [DebuggerStepThrough()]
          get { return m_date7; }
          [DebuggerStepThrough()]
          set { m_date7 = value;}
        }

        public DateTime? Date8
        {
          [DebuggerStepThrough()]
          get { return m_date8; }
          [DebuggerStepThrough()]
          set { m_date8 = value;}
        }

        public Int32 ComboBox9
        {
          [DebuggerStepThrough()]
          get { return m_comboBox9; }
          [DebuggerStepThrough()]
          set { m_comboBox9 = value;}
        }

        public Int32 ComboBx10
        {
          [DebuggerStepThrough()]
          get { return m_comboBx10; }
          [DebuggerStepThrough()]
          set { m_comboBx10 = value;}
        }

        public Int32 ComboBx11
        {
          [DebuggerStepThrough()]
          get { return m_comboBx11; }
          [DebuggerStepThrough()]
          set { m_comboBx11 = value;}
        }

        public Int32 ComboBx12
        {
          [DebuggerStepThrough()]
          get { return m_comboBx12; }
          [DebuggerStepThrough()]
          set { m_comboBx12 = value;}
        }

        public Int32 ComboBx13
        {
          [DebuggerStepThrough()]
          get { return m_comboBx13; }
          [DebuggerStepThrough()]
          set { m_comboBx13 = value;}
        }

        public Int32 ComboBx14
        {
          [DebuggerStepThrough()]
          get { return m_comboBx14; }
          [DebuggerStepThrough()]
          set { m_comboBx14 = value;}
        }

        public Int32 ComboBx15
        {
          [DebuggerStepThrough()]
          get { return m_comboBx15; }
          [DebuggerStepThrough()]
          set { m_comboBx15 = value;}
        }

        /// <summary>
        /// PageFooter and ReportFooter are unbounded strings stored as given.
        /// </summary>
        public string PageFooter
        {
          [DebuggerStepThrough()]
          get { return m_pgFooter; }
          [DebuggerStepThrough()]
          set { m_pgFooter = value;}
        }

        public string ReportFooter
        {
          [DebuggerStepThrough()]
          get { return m_rptFooter; }
          [DebuggerStepThrough()]
          set { m_rptFooter = value;}
        }

        /// <summary>
        /// Exposes m_drillDown under the name IsDrillDown. There is no other logic.
        /// </summary>
        public bool IsDrillDown
        {
          [DebuggerStepThrough()]
          get { return m_drillDown; }
          [DebuggerStepThrough()]
          set { m_drillDown = value;}
        }

        public Int32 ComboBx16
        {
          [DebuggerStepThrough()]
          get { return m_comboBx16; }
          [DebuggerStepThrough()]
          set { m_comboBx16 = value;}
        }

        #endregion Public Properties

        #region EntityDHO Members

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key {
            // A new KeyInfo<int> is built on each read from the current ReportOptionsID.
            get { return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(ReportOptionsID); }
        }

        #endregion EntityDHO Members

        #region Comparison and Cloning

        public override bool Equals(object o)
        {
            // The cast below assumes base.Equals returns true only for another
            // ReportOptionsDataDHO; for any other type it would throw InvalidCastException.
            if (!base.Equals(o)) { return false; }
            ReportOptionsDataDHO other = (ReportOptionsDataDHO)o;

            // The id is compared too, so two option sets with identical settings but different
            // ReportOptionsID values are unequal.
            if (!object.Equals(this.m_id, other.m_id)) { return false; }

            if (!object.Equals(this.m_userId, other.m_userId)) { return false; }

            if (!object.Equals(this.m_rptType, other.m_rptType)) { return false; }

            // Bools are boxed and compared by value, like every value-type field here.
            if (!object.Equals(this.m_lastUsed, other.m_lastUsed)) { return false; }

            if (!object.Equals(this.m_reportId, other.m_reportId)) { return false; }

            // Strings compare through String.Equals, which is ordinal and case-sensitive, and null
            // equals only null.
            if (!object.Equals(this.m_name, other.m_name)) { return false; }

            if (!object.Equals(this.m_rptGrpId, other.m_rptGrpId)) { return false; }

            if (!object.Equals(this.m_custCols, other.m_custCols)) { return false; }

            if (!object.Equals(this.m_chkOptn, other.m_chkOptn)) { return false; }

            // For nullable dates, null equals null and never equals a value. Two values match on
            // equal tick counts, even when their DateTimeKind differs.
            if (!object.Equals(this.m_date1, other.m_date1)) { return false; }

            if (!object.Equals(this.m_date2, other.m_date2)) { return false; }

            if (!object.Equals(this.m_date3, other.m_date3)) { return false; }

            if (!object.Equals(this.m_date4, other.m_date4)) { return false; }

            // Each Int16 is boxed and compared as Int16, so the same number stored in an Int32
            // would not match.
            if (!object.Equals(this.m_radioBtn1, other.m_radioBtn1)) { return false; }

            if (!object.Equals(this.m_radioBtn2, other.m_radioBtn2)) { return false; }

            if (!object.Equals(this.m_radioBtn3, other.m_radioBtn3)) { return false; }

            if (!object.Equals(this.m_radioBtn4, other.m_radioBtn4)) { return false; }

            if (!object.Equals(this.m_comboBox1, other.m_comboBox1)) { return false; }

            if (!object.Equals(this.m_comboBox2, other.m_comboBox2)) { return false; }

            if (!object.Equals(this.m_comboBox3, other.m_comboBox3)) { return false; }

            if (!object.Equals(this.m_comboBox4, other.m_comboBox4)) { return false; }

            if (!object.Equals(this.m_comboBox5, other.m_comboBox5)) { return false; }

            if (!object.Equals(this.m_comboBox6, other.m_comboBox6)) { return false; }

            if (!object.Equals(this.m_comboBox7, other.m_comboBox7)) { return false; }

            if (!object.Equals(this.m_comboBox8, other.m_comboBox8)) { return false; }

            if (!object.Equals(this.m_text1, other.m_text1)) { return false; }

            if (!object.Equals(this.m_text2, other.m_text2)) { return false; }

            // Boxed doubles compare with Double.Equals, which treats NaN as equal to NaN, unlike
            // ==. 0.0 and -0.0 also compare equal.
            if (!object.Equals(this.m_miscOpt1, other.m_miscOpt1)) { return false; }

            if (!object.Equals(this.m_miscOpt2, other.m_miscOpt2)) { return false; }

            if (!object.Equals(this.m_miscOpt3, other.m_miscOpt3)) { return false; }

            // Enum values match when both the type and the underlying number agree.
            if (!object.Equals(this.m_tmplType, other.m_tmplType)) { return false; }

            if (!object.Equals(this.m_date5, other.m_date5)) { return false; }

            if (!object.Equals(this.m_date6, other.m_date6)) { return false; }

            if (!object.Equals(this.m_date7, other.m_date7)) { return false; }

            if (!object.Equals(this.m_date8, other.m_date8)) { return false; }

            if (!object.Equals(this.m_comboBox9, other.m_comboBox9)) { return false; }

            if (!object.Equals(this.m_comboBx10, other.m_comboBx10)) { return false; }

            if (!object.Equals(this.m_comboBx11, other.m_comboBx11)) { return false; }

            if (!object.Equals(this.m_comboBx12, other.m_comboBx12)) { return false; }

            if (!object.Equals(this.m_comboBx13, other.m_comboBx13)) { return false; }

            if (!object.Equals(this.m_comboBx14, other.m_comboBx14)) { return false; }

            if (!object.Equals(this.m_comboBx15, other.m_comboBx15)) { return false; }

            // The footer strings follow the same ordinal, case-sensitive rule as the other
            // strings.
            if (!object.Equals(this.m_pgFooter, other.m_pgFooter)) { return false; }

            if (!object.Equals(this.m_rptFooter, other.m_rptFooter)) { return false; }

            if (!object.Equals(this.m_drillDown, other.m_drillDown)) { return false; }

            if (!object.Equals(this.m_comboBx16, other.m_comboBx16)) { return false; }

            // Reached only after the base check and all 46 field checks have agreed.
            return true;
        }

        public override int GetHashCode()
        {
            // The hash comes from the base alone and does not use any of the fields compared
            // above.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // No field is copied here. The result is whatever base.Clone returns, and the cast
            // throws InvalidCastException if that is not a ReportOptionsDataDHO.
            ReportOptionsDataDHO newDHO = (ReportOptionsDataDHO)base.Clone();

            return newDHO;
        }
        #endregion Comparison and Cloning
    }
}
