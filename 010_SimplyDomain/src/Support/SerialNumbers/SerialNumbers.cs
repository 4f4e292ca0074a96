/*
 * Three enums list sort choices, and their members take implicit values counting up from zero in
 * declaration order.
 */
namespace Simply.Domain.Support.SerialNumbers
{
	public enum SELECTWINDOW_SORTBY
	{
		SW_SERIALNUMBER,
		SW_AVAILABLESINCE
	};

	public enum ENTERWINDOW_SORTBY
	{
		EW_SERIALNUMBER,
		EW_STATUS
	};

	public enum SELECTEDWINDOW_SORTBY
	{
		AS_SEL_NOTASS,
		AS_SERIALNUM,
		AS_SELECTED,
		AS_AVAILABLESINCE
	};
}
