/*
 * Extension helpers for API descriptions: one reads an action's area route value, the other the
 * entry assembly's file version.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApiExplorer;

namespace Api.Utility
{
    public static class Assistant
    {
        public static List<string> GetAreaName(this ApiDescription description)
        {
            // The list always holds exactly one entry, the area value, even when that value is
            // null or empty.
            var area = description.ActionDescriptor.RouteValues["Area"];
            var areaList = new List<string>();
            areaList.Add(area);
            if (!string.IsNullOrEmpty(area))
            {
                // A null RelativePath is replaced by an empty string only when the area is
                // non-empty.
                description.RelativePath = description.RelativePath ?? "";
            }

            return areaList;
        }
        
        /// <summary>
        /// Reads AssemblyFileVersionAttribute from the entry assembly each time the property is
        /// accessed, with no caching.
        /// </summary>
        public static string GetAssemblyFileVersion => Assembly.GetEntryAssembly()
            .GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
        
    }
}
