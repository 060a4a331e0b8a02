/*
 * Turns the grid's filter text into descriptors that build LINQ expressions. Tokenize splits the
 * text into words, parentheses and typed literals. A recursive-descent parser then walks the
 * tokens with a shared position: ParseOr calls ParseAnd, which calls ParsePrimary, which recurses
 * into ParseOr for a parenthesized group. Create requires every token to be consumed. Each
 * descriptor later turns into a comparison, or an &&/|| join, over a given item expression.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering;
using Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Extensions
{
    /// <summary>
    /// Parses the grid's filter text, e.g. "(Name~startswith~'a'~or~Age~gt~5)~and~IsActive~eq~true";
    /// "and" binds tighter than "or". Values: 'text' ('' for a quote), numbers, true/false and
    /// datetime'yyyy-MM-ddTHH-mm-ss'.
    /// </summary>
    public static class FilterDescriptorFactory
    {
        /// <summary>
        /// Keys match exactly, with case, under the default comparer, so "EQ" is reported as an
        /// unknown operator.
        /// </summary>
        private static readonly Dictionary<string, FilterOperator> Operators = new Dictionary<string, FilterOperator>
        {
            { "eq", FilterOperator.IsEqualTo }, { "neq", FilterOperator.IsNotEqualTo },
            { "lt", FilterOperator.IsLessThan }, { "lte", FilterOperator.IsLessThanOrEqualTo },
            { "gt", FilterOperator.IsGreaterThan }, { "gte", FilterOperator.IsGreaterThanOrEqualTo },
            { "startswith", FilterOperator.StartsWith }, { "endswith", FilterOperator.EndsWith },
            { "contains", FilterOperator.Contains }, { "doesnotcontain", FilterOperator.DoesNotContain }
        };

        /// <summary>
        /// Empty text gives no tokens, so ParsePrimary throws "Filter ends too early". Otherwise
        /// the list holds exactly one descriptor, possibly a nested composite.
        /// </summary>
        public static IList<IFilterDescriptor> Create(string input)
        {
            var tokens = Tokenize(input);
            var position = 0;
            var filter = ParseOr(tokens, ref position);
            // Catches text the grammar stops short of. For "a~eq~1~)", ParseOr returns after three
            // tokens because ')' is not "or", so position 3 differs from count 4 and the ')' is
            // reported.
            if (position != tokens.Count)
                throw new FormatException("Unexpected '" + tokens[position].Text + "' in filter.");
            return new List<IFilterDescriptor> { filter };
        }

        /// <summary>
        /// Folds left, so "a~eq~1~or~b~eq~2~or~c~eq~3" becomes Or(Or(a, b), c) of two-child
        /// composites.
        /// </summary>
        private static IFilterDescriptor ParseOr(List<Token> tokens, ref int position)
        {
            var left = ParseAnd(tokens, ref position);
            while (Accept(tokens, ref position, "or"))
                left = new CompositeFilterDescriptor(FilterCompositionLogicalOperator.Or, left, ParseAnd(tokens, ref position));
            return left;
        }

        /// <summary>
        /// ParseOr takes its operands from here, so "a~eq~1~or~b~eq~2~and~c~eq~3" groups as Or(a,
        /// And(b, c)).
        /// </summary>
        private static IFilterDescriptor ParseAnd(List<Token> tokens, ref int position)
        {
            var left = ParsePrimary(tokens, ref position);
            while (Accept(tokens, ref position, "and"))
                left = new CompositeFilterDescriptor(FilterCompositionLogicalOperator.And, left, ParsePrimary(tokens, ref position));
            return left;
        }

        private static bool Accept(List<Token> tokens, ref int position, string text)
        {
            if (position >= tokens.Count || tokens[position].Text != text)
                return false;
            position++;
            return true;
        }

        private static IFilterDescriptor ParsePrimary(List<Token> tokens, ref int position)
        {
            // Unless '(' is next, a comparison needs three tokens from position. With tokens
            // [Name, eq] at position 0, 0 + 2 >= 2 throws before tokens[2] is read.
            if (position + 2 >= tokens.Count && !(position < tokens.Count && tokens[position].Text == "("))
                throw new FormatException("Filter ends too early.");
            if (Accept(tokens, ref position, "("))
            {
                var inner = ParseOr(tokens, ref position);
                if (!Accept(tokens, ref position, ")"))
                    throw new FormatException("Missing ')' in filter.");
                return inner;
            }
            FilterOperator op;
            if (!Operators.TryGetValue(tokens[position + 1].Text, out op))
                throw new FormatException("Unknown filter operator '" + tokens[position + 1].Text + "'.");
            // Value is the literal Tokenize parsed: quoted text, decimal, bool, null, DateTime, or
            // the raw word when nothing else fits.
            var filter = new FilterDescriptor { Member = tokens[position].Text, Operator = op, Value = tokens[position + 2].Value };
            position += 3;
            return filter;
        }

        private class Token
        {
            public string Text;
            public object Value;
        }

        private static List<Token> Tokenize(string input)
        {
            var tokens = new List<Token>();
            var i = 0;
            while (i < input.Length)
            {
                var c = input[i];
                if (c == '~' || c == ' ') { i++; continue; }
                if (c == '(' || c == ')') { tokens.Add(new Token { Text = c.ToString() }); i++; continue; }
                var isDate = string.Compare(input, i, "datetime'", 0, 9, StringComparison.Ordinal) == 0;
                if (c == '\'' || isDate)
                {
                    i += isDate ? 9 : 1;
                    var text = new StringBuilder();
                    while (true)
                    {
                        if (i >= input.Length) throw new FormatException("Unclosed quote in filter.");
                        // A doubled quote is an escaped one. In 'O''Brien' the first quote of the
                        // pair is skipped and the second appended, giving O'Brien; a lone quote
                        // closes the literal.
                        if (input[i] == '\'' && !(i + 1 < input.Length && input[i + 1] == '\'')) { i++; break; }
                        if (input[i] == '\'') i++;
                        text.Append(input[i++]);
                    }
                    // Dashes separate the time parts too. Text not in exactly this form makes
                    // ParseExact throw FormatException.
                    var value = isDate
                        ? (object)DateTime.ParseExact(text.ToString(), "yyyy-MM-ddTHH-mm-ss", CultureInfo.InvariantCulture)
                        : text.ToString();
                    tokens.Add(new Token { Text = text.ToString(), Value = value });
                    continue;
                }
                var start = i;
                while (i < input.Length && input[i] != '~' && input[i] != '(' && input[i] != ')') i++;
                // A word ends only at '~', '(' or ')', so spaces inside or after it stay part of
                // the word.
                var word = input.Substring(start, i - start);
                decimal number;
                // The order matters: true/false first, then an invariant decimal such as "5" or
                // "-1.5e2", then null. "1,000" fails the number parse and stays text.
                object literal = word == "true" || word == "false" ? (object)(word == "true")
                    : decimal.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number
                    : word == "null" ? null : word;
                tokens.Add(new Token { Text = word, Value = literal });
            }
            return tokens;
        }
    }

    /// <summary>
    /// Member Operator Value, as a predicate over the item type.
    /// </summary>
    public class FilterDescriptor : IFilterDescriptor
    {
        public string Member { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }

        public Expression CreateFilterExpression(Expression instance)
        {
            // A dotted Member such as "Address.City" walks nested properties or fields from the
            // item.
            Expression member = Member.Split('.').Aggregate(instance, Expression.PropertyOrField);
            var type = Nullable.GetUnderlyingType(member.Type) ?? member.Type;
            // Converting to the underlying type lets a parsed decimal meet an int or int? member;
            // Convert rounds to even, so 2.5 becomes 2. Typing the constant as member.Type keeps
            // both operand types equal.
            var value = Expression.Constant(Value == null ? null : Convert.ChangeType(Value, type, CultureInfo.InvariantCulture), member.Type);
            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return Expression.Equal(member, value);
                case FilterOperator.IsNotEqualTo: return Expression.NotEqual(member, value);
                case FilterOperator.IsLessThan: return Expression.LessThan(member, value);
                case FilterOperator.IsLessThanOrEqualTo: return Expression.LessThanOrEqual(member, value);
                case FilterOperator.IsGreaterThan: return Expression.GreaterThan(member, value);
                case FilterOperator.IsGreaterThanOrEqualTo: return Expression.GreaterThanOrEqual(member, value);
                case FilterOperator.DoesNotContain: return Expression.Not(StringCall(member, "Contains", value));
                // StartsWith, EndsWith and Contains arrive here, and their enum names double as
                // the string method names StringCall looks up.
                default: return StringCall(member, Operator.ToString(), value);
            }
        }

        private static Expression StringCall(Expression member, string method, Expression value)
        {
            // Picks the overload with one string parameter, so the member must be a string.
            return Expression.Call(member, typeof(string).GetMethod(method, new[] { typeof(string) }), value);
        }
    }

    /// <summary>
    /// Two filters joined by and/or.
    /// </summary>
    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public CompositeFilterDescriptor(FilterCompositionLogicalOperator logicalOperator, params IFilterDescriptor[] filters)
        {
            LogicalOperator = logicalOperator;
            FilterDescriptors = filters.ToList();
        }

        public FilterCompositionLogicalOperator LogicalOperator { get; }
        public IList<IFilterDescriptor> FilterDescriptors { get; }

        public Expression CreateFilterExpression(Expression instance)
        {
            // Folds left, so f1, f2, f3 give (f1 && f2) && f3 with short-circuit operators.
            // Aggregate throws InvalidOperationException on an empty list.
            return FilterDescriptors.Select(f => f.CreateFilterExpression(instance)).Aggregate((left, right) =>
                LogicalOperator == FilterCompositionLogicalOperator.And ? Expression.AndAlso(left, right) : Expression.OrElse(left, right));
        }
    }
}
