namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// Handles a call from a BusinessCommand to the Business Layer
    /// </summary>
    /// <param name="param">any parameter that the client needs to execute the transaction</param>
    public delegate void BusinessCommandEventHandler(object param);
}
