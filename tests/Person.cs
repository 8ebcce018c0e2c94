/*
 * Test element type; Parent supplies a nested member for dotted paths.
 */
namespace GaltaZa.ExpressionBuilder.Tests
{
    public class Person
    {
        public string? Name { get; set; }
        public string? Email { get; set; }
        public Person? Parent { get; set; }
    }
}
