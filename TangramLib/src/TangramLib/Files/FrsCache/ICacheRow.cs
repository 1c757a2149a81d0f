/*
 * Declares the row contract for the FrsCache namespace: a settable Rownum.
 */
namespace TangramLib.Files.FrsCache
{
    public interface ICacheRow
    {
        public int Rownum { get; set; }
    }
}
