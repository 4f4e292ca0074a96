using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads to-do notes.
    /// </summary>
    public class ToDoNoteAdapter : ListDataAdapter
    {
        protected ToDoNoteDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.ToDoNote.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            // Created lazily and then kept, so every call on the same adapter returns the same
            // DataSet.
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new ToDoNoteDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.ToDoNote };
        }
    }
}
