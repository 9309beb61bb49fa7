/*
 * Links a patron id to a customer id, both held as strings.
 */
namespace MiveZo.Core.Models
{
    public class PatronMapping
    {
        public string PatronId { get; set; }
        public string CustomerId { get; set; }
    }
}
