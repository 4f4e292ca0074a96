/*
 * Lazily creates one shared factory that callers may replace through the Instance setter; the base
 * factory ignores handlerID and returns a new plain handler on each call.
 */
namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
	public class BusinessOperationHandlerFactory
	{
		private static BusinessOperationHandlerFactory s_Instance  = null;

		public virtual BaseBusinessOperationHandler GetBusinessOperationHandler(string handlerID)
		{
			return new BaseBusinessOperationHandler();			
		}

		public static BusinessOperationHandlerFactory Instance
		{
			get
			{
				if (s_Instance == null)
				{
					s_Instance = new BusinessOperationHandlerFactory();
				}

				return s_Instance;
			}
			set
			{
				s_Instance = value;
			}
		}
	}
}
