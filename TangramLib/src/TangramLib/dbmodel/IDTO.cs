/*
 * Declares Normalize with an empty default body, which InsertAsync calls before binding.
 */
namespace TangramLib.dbmodel;

public interface IDTO
{
  void Normalize() { }
}
