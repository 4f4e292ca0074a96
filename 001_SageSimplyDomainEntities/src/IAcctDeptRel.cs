/*
 * Declares one read-only member, the integer department id DeptIntId.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IAcctDeptRel {
    int DeptIntId { get; }
  }
}
