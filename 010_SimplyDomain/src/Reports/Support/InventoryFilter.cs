/*
 * Maps the inventory type radio button chosen in report options to the filter value set on the
 * inventory category.
 */
namespace Simply.Domain.Reports.Support
{
	public class InventoryFilter
	{
		#region Public Constants
		public const short MERCHAN_ALLITEMS = 1;
		public const short MERCHAN_INVENT = 2;
		public const short MERCHAN_SERVICE = 3;
		public const short MERCHAN_ACTIVITIES = 4;
		public const short MERCHAN_SERVICEACTS = 5;
		#endregion
		

		
		public static short GetFilterFromRadioButton(short radioButtonID)
		{
			// Buttons 1 to 5 each return a fixed value, so button 5 gives 6, and any other ID gets
			// the same value as button 1.
			switch (radioButtonID)
			{
				case 1 : 
					return 7;
				
				case 2 : 
					return 1;
				
				case 3 : 
					return 2;
                    
                case 4 :
                    return 4;

                case 5 :
                    return 6;

				default:
					return 7;
			}
		}
	}
}
