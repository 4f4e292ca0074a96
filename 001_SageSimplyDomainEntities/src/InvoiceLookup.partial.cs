namespace Sage.Simply.Domain.Entities
{
}
