
/*
 * Empty model type deriving from GenericModel that adds no members of its own.
 */
namespace Simply.Domain.Setup.ReportFormPrintOptions
{
    public class ReportFormPrintOptionsModel : GenericModel
    {
       

    }
}
