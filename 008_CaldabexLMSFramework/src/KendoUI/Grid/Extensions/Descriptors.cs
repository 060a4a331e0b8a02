/*
 * Turns the grid's '~'-joined text into descriptor lists and back. GridDescriptorSerializer splits
 * the text and lets a new descriptor parse each part. Sort and group parts split at the last '-'
 * into member and direction, and aggregate parts split the same way into member and function name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Extensions
{
    /// <summary>
    /// Reads the grid's "~"-joined lists, e.g. "Name-asc~Age-desc" for sorts.
    /// </summary>
    public static class GridDescriptorSerializer
    {
        public static IList<T> Deserialize<T>(string from) where T : IDescriptor, new()
        {
            // Null or empty input yields an empty list, and empty parts between doubled '~' are
            // dropped.
            return (from ?? "").Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries).Select(part =>
            {
                var descriptor = new T();
                descriptor.Deserialize(part);
                return descriptor;
            }).ToList();
        }
    }

    /// <summary>
    /// "Member-asc" or "Member-desc".
    /// </summary>
    public class SortDescriptor : IDescriptor
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }

        public void Deserialize(string source)
        {
            // Splitting at the last '-' lets a member name itself contain '-'. A part with no '-'
            // sorts ascending, as does any suffix other than "desc".
            var i = source.LastIndexOf('-');
            Member = i < 0 ? source : source.Substring(0, i);
            SortDirection = i >= 0 && source.Substring(i + 1) == "desc" ? ListSortDirection.Descending : ListSortDirection.Ascending;
        }

        public string Serialize()
        {
            return Member + "-" + (SortDirection == ListSortDirection.Descending ? "desc" : "asc");
        }
    }

    public class GroupDescriptor : SortDescriptor
    {
    }

    /// <summary>
    /// "Member-function", e.g. "Price-sum".
    /// </summary>
    public class AggregateDescriptor : IDescriptor
    {
        public string Member { get; set; }
        public string Aggregate { get; set; }

        public void Deserialize(string source)
        {
            var i = source.LastIndexOf('-');
            // The part needs a '-': "Price-sum" gives Member "Price" and Aggregate "sum".
            Member = source.Substring(0, i);
            Aggregate = source.Substring(i + 1);
        }

        public string Serialize()
        {
            return Member + "-" + Aggregate;
        }
    }
}
