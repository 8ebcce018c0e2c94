/*
 * Sample element type whose nullable string properties the example filters by null checks.
 */
namespace GaltaZa.ExpressionBuilder.Example
{
    public class Person
    {
        public string? Name { get; set; }
        public string? Email { get; set; }
        public string? Phone { get; set; }
    }
}
