namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// Allows a more flexible TransactionMethod that can pass back true or false
    /// Most objects will still handle their own transactional actions and raise the transactional
    /// events for lifecycle operations, but this is a snippet to use when an object implements
    /// limited functionality and a full transactional support is not warrented in the object 
    /// it's self.
    /// </summary>
    /// <returns>True if the action taken was supposed to succeed, assuming the procedural code worked.  False, if 
    /// the work this item was supposed to do could not be done, because perhaps of side effects but not
    /// to the particular item being called.</returns>
    public delegate bool BoolTransactionMethod();

    /// <summary>
    /// This delegate can be passed to a BusinessList so it will execute the transaction on each item in the list.
    /// </summary>
    /// <param name="param">any parameter that the client needs to execute the transaction</param>
    /// <returns>returns a bool value whether or not the transaction was successfull.</returns>
    public delegate bool BoolTransactionMethodWithParam(object param);
}
