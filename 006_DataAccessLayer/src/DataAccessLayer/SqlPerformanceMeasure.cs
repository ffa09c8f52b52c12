/*
 * Accumulates timing per procedure in a static list and renders it as an HTML table.
 * AddPerformanceEntry matches names case-insensitively, storing them lowercase, adds the
 * milliseconds, increments the count and recomputes the average. ToHtml sorts the list by name and
 * writes one row per procedure with name, total ms, count and average.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccessLayer
{
    public static class SqlPerformanceMeasure
    {
        private class PerformanceMeasuereElement
        {
            public string ProcedureName = string.Empty;
            public int Count = 0;
            public double TotalMs = 0;
            public double Average = 0;
        }
        static List<PerformanceMeasuereElement> list = new List<PerformanceMeasuereElement>();
        public static string ToHtml()
        {
            // Replaces the stored list with a copy sorted by name, so later additions append after
            // the sorted entries.
            list = list.OrderBy(x => x.ProcedureName).ToList();
            string result = string.Empty;
            result = result + "<table>";
            foreach (PerformanceMeasuereElement p in list)
            {
                result = result + string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><tr/>", p.ProcedureName, p.TotalMs, p.Count, p.Average);

            }

            result = result + "</table>";
            return result;
        }

        public static void AddPerformanceEntry(string procedureName, double totalMs)
        {
            // Matches names case-insensitively, so "ProcA" and "proca" share one entry.
            var jj = list.Where(x => x.ProcedureName.ToLower() == procedureName.ToLower()).FirstOrDefault();
            if (jj == null)
            {
                jj = new PerformanceMeasuereElement() { ProcedureName = procedureName.ToLower() };
                list.Add(jj);
            }
            jj.TotalMs = jj.TotalMs + totalMs;
            jj.Count = jj.Count + 1;
            // For example, entries of 10 ms and 30 ms give a total of 40, a count of 2 and an
            // average of 20.
            jj.Average = jj.TotalMs / jj.Count;
        }
    }
}
