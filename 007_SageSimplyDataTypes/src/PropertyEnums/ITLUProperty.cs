/*
 * Names properties numbered 0 to 31 in written order. Address1 to Address5 take 2 to 6 and ShipTo1
 * to ShipTo6 take 19 to 24. ITRecId, which the ITLULi and ITLUToT enums place first, is 13 here.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ITLUProperty
    {
        AcctDptId,
        AcctId,
        Address1,
        Address2,
        Address3,
        Address4,
        Address5,
        AddrId,
        AlocToAll,
        Data,
        AlreadyDeleted,
        DistByAmt,
        FromPO,
        ITRecId,
        LangPref,
        Name,
        NotRecd,
        PONum,
        ShipDate,
        ShipTo1,
        ShipTo2,
        ShipTo3,
        ShipTo4,
        ShipTo5,
        ShipTo6,
        ShpprName,
        TmplType,
        Total,
        TrackingN,
        TSActSort,
        TSEnd,
        TSStart,
    }
}
