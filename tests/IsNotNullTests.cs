/*
 * xUnit tests that drive the IsNotNull helpers through each filter interface over four fixture
 * people and check which ones a compiled filter keeps. They also pin the empty filter, the
 * left-to-right join, an unnamed connector value acting as OR, nested paths and the error for an
 * unknown member.
 */
using System;
using System.Linq;
using GaltaZa.ExpressionBuilder.Api;
using Xunit;

namespace GaltaZa.ExpressionBuilder.Tests
{
    public class IsNotNullTests
    {
        /// <summary>
        /// Fixtures cover each Name and Email combination; EmailOnly's parent has an Email and
        /// Neither's parent does not, for the nested-path test.
        /// </summary>
        private static readonly Person Both = new() { Name = "Ann", Email = "ann@example.org" };
        private static readonly Person NameOnly = new() { Name = "Bob" };
        private static readonly Person EmailOnly = new() { Email = "cy@example.org", Parent = Both };
        private static readonly Person Neither = new() { Parent = NameOnly };
        private static readonly Person[] People = { Both, NameOnly, EmailOnly, Neither };

        /// <summary>
        /// Where keeps fixture order, so expected arrays list people in that order.
        /// </summary>
        private static Person[] Kept(Filter<Person> filter)
        {
            return People.Where(filter.BuildExpression().Compile()).ToArray();
        }

        [Fact]
        public void IFilterOfTClassJob()
        {
            var filter = new Filter<Person>();
            // Expects Email || Name, which keeps everyone but Neither.
            filter.IsNotNull<Person, string?>("Email", Connector.OrConnector).IsNotNull(p => p.Name);
            Assert.Equal(new[] { Both, NameOnly, EmailOnly }, Kept(filter));
        }

        [Fact]
        public void IFilterJob()
        {
            var filter = new Filter<Person>();
            // Name && Email leaves only Both.
            filter.IsNotNull("Name", Connector.AndConnector).IsNotNull("Email");
            Assert.Equal(new[] { Both }, Kept(filter));
        }

        [Fact]
        public void IFilterableOfTClassJob()
        {
            var filter = new Filter<Person>();
            IFilterable<Person> filterable = filter;
            filterable.IsNotNull<Person, string?>("Name", Connector.OrConnector).IsNotNull(p => p.Email);
            Assert.Equal(new[] { Both, NameOnly, EmailOnly }, Kept(filter));
        }

        [Fact]
        public void IFilterableJob()
        {
            var filter = new Filter<Person>();
            IFilterable filterable = filter;
            // The lambda declares Person because an untyped lambda gives the untyped interface no
            // way to infer TClass.
            filterable.IsNotNull((Person p) => p.Email, Connector.AndConnector).IsNotNull("Name");
            Assert.Equal(new[] { Both }, Kept(filter));
        }

        [Fact]
        public void IQueryFilterableJob()
        {
            var filter = new QueryFilterable(People.AsQueryable());
            filter.IsNotNull("Name", Connector.AndConnector).IsNotNull((Person p) => p.Email);
            // BuildQuery returns a non-generic IQueryable, hence Cast.
            Assert.Equal(new[] { Both }, filter.BuildQuery().Cast<Person>());
        }

        [Fact]
        public void StatementsJoinLeftToRight()
        {
            // No statements: every person passes.
            Assert.Equal(People, Kept(new Filter<Person>()));

            var filter = new Filter<Person>();
            // Reads as (Name || Email) && Parent, so only EmailOnly passes; the trailing And()
            // changes nothing.
            filter.IsNotNull(p => p.Name).Or().IsNotNull(p => p.Email).And().IsNotNull(p => p.Parent).And();
            Assert.Equal(new[] { EmailOnly }, Kept(filter));
        }

        [Theory]
        [InlineData(Connector.AndConnector, 1)]
        [InlineData(Connector.OrConnector, 3)]
        [InlineData((Connector)2, 3)]
        public void OptionsOverloadJoinsAsConnectorOverload(Connector connector, int count)
        {
            var withOptions = new Filter<Person>();
            withOptions.IsNotNull(p => p.Name, null, connector).IsNotNull("Email");
            var withConnector = new Filter<Person>();
            withConnector.IsNotNull(p => p.Name, connector).IsNotNull("Email");

            Assert.Equal(count, Kept(withOptions).Length);
            Assert.Equal(Kept(withOptions), Kept(withConnector));
        }

        [Fact]
        public void NestedPathFromLambdaOrName()
        {
            var byLambda = new Filter<Person>();
            byLambda.IsNotNull(p => p.Parent!.Email);
            var byName = new Filter<Person>();
            byName.IsNotNull("Parent.Email");

            // Both children have a Parent because the built chain reads Parent.Email without null
            // checks.
            var children = new[] { EmailOnly, Neither };
            Assert.Equal(new[] { EmailOnly }, children.Where(byLambda.BuildExpression().Compile()));
            Assert.Equal(new[] { EmailOnly }, children.Where(byName.BuildExpression().Compile()));
        }

        [Fact]
        public void UnknownNameFails()
        {
            var filter = new Filter<Person>();
            // Add accepts the unknown name; PropertyOrField throws the ArgumentException when
            // BuildExpression runs.
            filter.IsNotNull("Age");
            Assert.Contains("Age", Assert.Throws<ArgumentException>(() => filter.BuildExpression()).Message);
        }
    }
}
