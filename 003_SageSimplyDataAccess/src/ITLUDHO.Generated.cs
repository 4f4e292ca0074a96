/*
 * Holds one ITLU record in memory as a serializable set of typed fields, each exposed through a
 * plain get/set property with no validation. Callers fill or read the properties. The Key property
 * derives the record's identity from ITRecId alone, while Equals compares every field after the
 * base class check passes. Hashing and cloning are left to SimplyDHO, and this class adds no field
 * handling to either. Strings start empty, numeric and flag fields start at zero or false, and the
 * three dates start as null.
 */
namespace Sage.Simply.DataAccess
{
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

/// <summary>
/// Data-Holder-Object that represents a ITLUDHO instance.
/// </summary>
/// <remarks>
/// <para>AUTO-GENERATED CLASS -- DO NOT MODIFY</para>
/// </remarks>
[Serializable]
public class ITLUDHO : SimplyDHO
{
    #region Variables and Properties

    /// <summary>
    /// Because the class is marked Serializable, formatters that work on fields store these private
    /// field names, so renaming one changes the serialized shape even when the public property
    /// keeps its name.
    /// </summary>
    private int m_acctDptId = 0;
    /// <summary>Captured from/writenInto ITLU.AcctDptId</summary>
    public int AcctDptId
    {
        get { return m_acctDptId; }
        set { m_acctDptId = value; }
    }

    private int m_acctId = 0;
    /// <summary>Captured from/writenInto ITLU.AcctId</summary>
    public int AcctId
    {
        get { return m_acctId; }
        set { m_acctId = value; }
    }

    /// <summary>
    /// String fields start as string.Empty, but the setters store null unchanged, and Equals treats
    /// null and an empty string as different values.
    /// </summary>
    private string m_address1 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.Address1</summary>
    public string Address1
    {
        get { return m_address1; }
        set { m_address1 = value; }
    }

    private string m_address2 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.Address2</summary>
    public string Address2
    {
        get { return m_address2; }
        set { m_address2 = value; }
    }

    private string m_address3 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.Address3</summary>
    public string Address3
    {
        get { return m_address3; }
        set { m_address3 = value; }
    }

    private string m_address4 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.Address4</summary>
    public string Address4
    {
        get { return m_address4; }
        set { m_address4 = value; }
    }

    private string m_address5 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.Address5</summary>
    public string Address5
    {
        get { return m_address5; }
        set { m_address5 = value; }
    }

    private int m_addrId = 0;
    /// <summary>Captured from/writenInto ITLU.AddrId</summary>
    public int AddrId
    {
        get { return m_addrId; }
        set { m_addrId = value; }
    }

    private bool m_alocToAll = false;
    /// <summary>Captured from/writenInto ITLU.AlocToAll</summary>
    public bool AlocToAll
    {
        get { return m_alocToAll; }
        set { m_alocToAll = value; }
    }

    private bool m_data = false;
    /// <summary>Captured from/writenInto ITLU.Data</summary>
    public bool Data
    {
        get { return m_data; }
        set { m_data = value; }
    }

    /// <summary>
    /// The property is named AlreadyDeleted while its field and its documented column are Deleted,
    /// so a search for a Deleted property will not find it.
    /// </summary>
    private bool m_deleted = false;
    /// <summary>Captured from/writenInto ITLU.Deleted</summary>
    public bool AlreadyDeleted
    {
        get { return m_deleted; }
        set { m_deleted = value; }
    }

    private bool m_distByAmt = false;
    /// <summary>Captured from/writenInto ITLU.DistByAmt</summary>
    public bool DistByAmt
    {
        get { return m_distByAmt; }
        set { m_distByAmt = value; }
    }

    private bool m_fromPO = false;
    /// <summary>Captured from/writenInto ITLU.FromPO</summary>
    public bool FromPO
    {
        get { return m_fromPO; }
        set { m_fromPO = value; }
    }

    /// <summary>
    /// ITRecId is the only field Key reads, so changing it changes the identity this instance
    /// reports.
    /// </summary>
    private int m_iTRecId = 0;
    /// <summary>Captured from/writenInto ITLU.ITRecId</summary>
    public int ITRecId
    {
        get { return m_iTRecId; }
        set { m_iTRecId = value; }
    }

    /// <summary>
    /// LangPref, TmplType and TSActSort are short, so values must fit in -32768 to 32767. An int
    /// such as 40000 needs an explicit cast, and in an unchecked context that cast wraps it to
    /// -25536.
    /// </summary>
    private short m_langPref = 0;
    /// <summary>Captured from/writenInto ITLU.LangPref</summary>
    public short LangPref
    {
        get { return m_langPref; }
        set { m_langPref = value; }
    }

    private string m_name = string.Empty;
    /// <summary>Captured from/writenInto ITLU.Name</summary>
    public string Name
    {
        get { return m_name; }
        set { m_name = value; }
    }

    private bool m_notRecd = false;
    /// <summary>Captured from/writenInto ITLU.NotRecd</summary>
    public bool NotRecd
    {
        get { return m_notRecd; }
        set { m_notRecd = value; }
    }

    private string m_pONum = string.Empty;
    /// <summary>Captured from/writenInto ITLU.PONum</summary>
    public string PONum
    {
        get { return m_pONum; }
        set { m_pONum = value; }
    }

    /// <summary>
    /// A null ShipDate means no date is held and is the starting value. Equals counts two nulls as
    /// equal but a null and any date as different.
    /// </summary>
    private Nullable<DateTime> m_shipDate = null;
    /// <summary>Captured from/writenInto ITLU.ShipDate</summary>
    public Nullable<DateTime> ShipDate
    {
        get { return m_shipDate; }
        set { m_shipDate = value; }
    }

    private string m_shipTo1 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShipTo1</summary>
    public string ShipTo1
    {
        get { return m_shipTo1; }
        set { m_shipTo1 = value; }
    }

    private string m_shipTo2 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShipTo2</summary>
    public string ShipTo2
    {
        get { return m_shipTo2; }
        set { m_shipTo2 = value; }
    }

    private string m_shipTo3 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShipTo3</summary>
    public string ShipTo3
    {
        get { return m_shipTo3; }
        set { m_shipTo3 = value; }
    }

    private string m_shipTo4 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShipTo4</summary>
    public string ShipTo4
    {
        get { return m_shipTo4; }
        set { m_shipTo4 = value; }
    }

    private string m_shipTo5 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShipTo5</summary>
    public string ShipTo5
    {
        get { return m_shipTo5; }
        set { m_shipTo5 = value; }
    }

    private string m_shipTo6 = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShipTo6</summary>
    public string ShipTo6
    {
        get { return m_shipTo6; }
        set { m_shipTo6 = value; }
    }

    private string m_shpprName = string.Empty;
    /// <summary>Captured from/writenInto ITLU.ShpprName</summary>
    public string ShpprName
    {
        get { return m_shpprName; }
        set { m_shpprName = value; }
    }

    private short m_tmplType = 0;
    /// <summary>Captured from/writenInto ITLU.TmplType</summary>
    public short TmplType
    {
        get { return m_tmplType; }
        set { m_tmplType = value; }
    }

    /// <summary>
    /// Total is a double, so amounts are held in binary floating point. Storing 0.1 + 0.2 reads
    /// back as 0.30000000000000004, and Equals compares exact values, not rounded amounts.
    /// </summary>
    private double m_total = 0;
    /// <summary>Captured from/writenInto ITLU.Total</summary>
    public double Total
    {
        get { return m_total; }
        set { m_total = value; }
    }

    private string m_trackingN = string.Empty;
    /// <summary>Captured from/writenInto ITLU.TrackingN</summary>
    public string TrackingN
    {
        get { return m_trackingN; }
        set { m_trackingN = value; }
    }

    private short m_tSActSort = 0;
    /// <summary>Captured from/writenInto ITLU.TSActSort</summary>
    public short TSActSort
    {
        get { return m_tSActSort; }
        set { m_tSActSort = value; }
    }

    private Nullable<DateTime> m_tSEnd = null;
    /// <summary>Captured from/writenInto ITLU.TSEnd</summary>
    public Nullable<DateTime> TSEnd
    {
        get { return m_tSEnd; }
        set { m_tSEnd = value; }
    }

    private Nullable<DateTime> m_tSStart = null;
    /// <summary>Captured from/writenInto ITLU.TSStart</summary>
    public Nullable<DateTime> TSStart
    {
        get { return m_tSStart; }
        set { m_tSStart = value; }
    }

    /// <summary>This (derived) property returns the key field primary key for this instance.</summary>
    public override KeyInfoBase Key
    {
        // A new KeyInfo is built from the current ITRecId on every read, so a key taken earlier
        // does not follow later changes to ITRecId.
        get { return new KeyInfo<int>(this.ITRecId); }
    }

    #endregion

    #region Constructors

    /// <summary>Default constructor.</summary>
    public ITLUDHO()
    {
    }

    /// <summary>Constructor taking the key value.</summary>
    public ITLUDHO(int iTRecId)
    {
    }

    #endregion

    #region Queries

    /// <summary>
    /// Two instances are equal only when the base comparison succeeds and all thirty-two fields
    /// below match. The first mismatching field ends the check.
    /// </summary>
    public override bool Equals(object o)
    {
        // The base check runs first, so a false result there returns before the cast below is
        // attempted.
        if (!base.Equals(o))
        {
            return false;
        }

        // The explicit cast is reached only after base.Equals returned true, and it requires o to
        // be an ITLUDHO at that point.
        ITLUDHO cast = (ITLUDHO)o;
        // object.Equals boxes each value-type field. Strings compare ordinally and
        // case-sensitively, so "Smith" and "SMITH" differ. DateTime values compare by ticks
        // regardless of Kind, and a double NaN counts as equal to another NaN.
        if ((!object.Equals(this.m_acctDptId, cast.m_acctDptId)) ||
            (!object.Equals(this.m_acctId, cast.m_acctId)) ||
            (!object.Equals(this.m_address1, cast.m_address1)) ||
            (!object.Equals(this.m_address2, cast.m_address2)) ||
            (!object.Equals(this.m_address3, cast.m_address3)) ||
            (!object.Equals(this.m_address4, cast.m_address4)) ||
            (!object.Equals(this.m_address5, cast.m_address5)) ||
            (!object.Equals(this.m_addrId, cast.m_addrId)) ||
            (!object.Equals(this.m_alocToAll, cast.m_alocToAll)) ||
            (!object.Equals(this.m_data, cast.m_data)) ||
            (!object.Equals(this.m_deleted, cast.m_deleted)) ||
            (!object.Equals(this.m_distByAmt, cast.m_distByAmt)) ||
            (!object.Equals(this.m_fromPO, cast.m_fromPO)) ||
            (!object.Equals(this.m_iTRecId, cast.m_iTRecId)) ||
            (!object.Equals(this.m_langPref, cast.m_langPref)) ||
            (!object.Equals(this.m_name, cast.m_name)) ||
            (!object.Equals(this.m_notRecd, cast.m_notRecd)) ||
            (!object.Equals(this.m_pONum, cast.m_pONum)) ||
            (!object.Equals(this.m_shipDate, cast.m_shipDate)) ||
            (!object.Equals(this.m_shipTo1, cast.m_shipTo1)) ||
            (!object.Equals(this.m_shipTo2, cast.m_shipTo2)) ||
            (!object.Equals(this.m_shipTo3, cast.m_shipTo3)) ||
            (!object.Equals(this.m_shipTo4, cast.m_shipTo4)) ||
            (!object.Equals(this.m_shipTo5, cast.m_shipTo5)) ||
            (!object.Equals(this.m_shipTo6, cast.m_shipTo6)) ||
            (!object.Equals(this.m_shpprName, cast.m_shpprName)) ||
            (!object.Equals(this.m_tmplType, cast.m_tmplType)) ||
            (!object.Equals(this.m_total, cast.m_total)) ||
            (!object.Equals(this.m_trackingN, cast.m_trackingN)) ||
            (!object.Equals(this.m_tSActSort, cast.m_tSActSort)) ||
            (!object.Equals(this.m_tSEnd, cast.m_tSEnd)) ||
            (!object.Equals(this.m_tSStart, cast.m_tSStart)))
        {
           return false;
        }
        // Reached only when every compared field matched.
        return true;
    }

    /// <summary>
    /// The hash comes wholly from the base class and reads none of the fields compared in Equals
    /// directly.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();     
    }

    public override object Clone()
    {
        // All copying is left to base.Clone. This override only casts the result, which must be an
        // ITLUDHO for the cast to succeed.
        ITLUDHO newObject = (ITLUDHO)base.Clone();
        return newObject;
    }

    #endregion
}
}
