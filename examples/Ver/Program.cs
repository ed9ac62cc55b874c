/*
 * Shows Ver comparison and equality, a single Range and a comma-separated Ranges list with
 * membership checks, and the exception a two-part version raises.
 */
using System;

namespace Ver.Example
{
    public static class Program
    {
        public static void Main()
        {
            Ver beta = new Ver("1.2.3-beta.1");
            Ver release = new Ver("1.2.3");
            Ver later = new Ver("2.0.1");
            // Per the tests, the pre-release tag is ignored, so this prints 0 and the next line
            // True.
            Console.WriteLine("{0} compared to {1}: {2}", beta, release, beta.CompareTo(release));
            Console.WriteLine("{0} equals {1}: {2}", beta, release, beta.Equals(release));
            Console.WriteLine("{0} <= {1}: {2}", later, release, later <= release);
            Console.WriteLine("{0} >= {1}: {2}", later, release, later >= release);

            Range range = new Range("1.2 - 1.5");
            Console.WriteLine("range \"1.2 - 1.5\": {0}", range);
            Console.WriteLine("{0} in {1}: {2}", release, range, range.In(release));
            // 2.0.1 lies above the widened upper bound 1.5.99, so this prints False.
            Console.WriteLine("{0} in {1}: {2}", later, range, range.In(later));

            Ranges ranges = new Ranges("1.0-1.2, 2");
            Console.WriteLine("ranges \"1.0-1.2, 2\": {0}", ranges);
            // 2.0.1 falls in the second range, 2.0.0 - 2.99.99, so this prints True.
            Console.WriteLine("{0} in {1}: {2}", later, ranges, ranges.In(later));

            try
            {
                new Ver("1.2");
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("version \"1.2\": ArgumentException: {0}", e.Message);
            }
        }
    }
}
