namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// The prototype used for TransactionCommittedEvents and TransactionRolledBackEvents
    /// </summary>
    public delegate void TransactionMethod();

    /// <summary>
    /// This method prototype can be passed as an argument to the InvokeAndProcessList and InvokeAndProcessList generic method
    /// which provides a way to invoke every item of the list with the same parameter.
    /// </summary>
    /// <param name="param">Parameter to pass to webservice so it can figur out what method/function to be performed. Most of the 
    /// time it is a transaction coordinate.</param>
    public delegate void TransactionMethodWithParam(object param);
}
