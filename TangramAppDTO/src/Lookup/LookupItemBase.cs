/*
 * Holds an Id and Name pair for lookup lists; both are init-only and set by the constructor.
 */
#nullable enable
namespace TangramAppDTO.Lookup
{

    public class LookupItemBase
    {
        public LookupItemBase(string Id, string Name)
        {
            this.Id = Id;
            this.Name = Name;
        }

        public string Id { get; init; }
        public string Name { get; init; }

        /// <summary>
        /// Id "A" with Name "B" gives "(A) B".
        /// </summary>
        public override string ToString() => "(" + Id + ") " + Name;
    }}
