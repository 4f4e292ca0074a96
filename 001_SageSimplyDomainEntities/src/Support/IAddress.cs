/*
 * Read-only address parts, plus CreateAddressLines, which returns the address as an array of
 * lines.
 */
namespace Sage.Simply.Domain.Entities.Support {
  public interface IAddress {

    string Contact { get; }
    string Street1 { get; }
    string Street2 { get; }
    string City { get; }
    string ProvState { get; }
    string Country { get; }
    string PostalZip { get; }

    string[] CreateAddressLines();
  }
}
