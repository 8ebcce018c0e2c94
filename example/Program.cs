/*
 * Runs both builders on four sample people: a Filter compiled into a delegate for LINQ to Objects,
 * and a QueryFilterable applied to an IQueryable.
 */
using System;
using System.Linq;
using GaltaZa.ExpressionBuilder;
using GaltaZa.ExpressionBuilder.Example;

var people = new[]
{
    new Person { Name = "Ann", Email = "ann@example.org" },
    new Person { Name = "Bob", Phone = "555-0100" },
    new Person { Name = "Cy" },
    new Person { Email = "anonymous@example.org", Phone = "555-0199" },
};

var filter = new Filter<Person>();
// Folds left to right into (Name && Email) || Phone, so Ann, Bob and the unnamed entry pass, and
// Cy does not.
filter.IsNotNull(p => p.Name).And().IsNotNull(p => p.Email).Or().IsNotNull("Phone");

Console.WriteLine(filter.BuildExpression());
foreach (Person person in people.Where(filter.BuildExpression().Compile()))
{
    Console.WriteLine($"{person.Name} {person.Email} {person.Phone}");
}

var query = new QueryFilterable(people.AsQueryable());
// Only the unnamed entry has both an Email and a Phone.
query.IsNotNull("Email").And().IsNotNull((Person p) => p.Phone);
foreach (Person person in query.BuildQuery())
{
    Console.WriteLine($"query: {person.Name} {person.Email} {person.Phone}");
}
