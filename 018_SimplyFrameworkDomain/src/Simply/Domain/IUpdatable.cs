/*
 * Lets a caller ask an object to refresh its form through UpdateForm.
 */
namespace Simply.Domain
{
    public interface IUpdatable
    {
        void UpdateForm();
    }
}
