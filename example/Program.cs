/*
 * Reads four counts from the command line, parsed with the invariant culture so a dot is always
 * the decimal mark. It builds one CalculateExact from them and prints five of its results, one per
 * line.
 */
using System;
using System.Globalization;

namespace ExactTest
{
    /// <summary>
    /// Takes the four counts of a two-by-two table as arguments and prints its five statistics.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Fewer than four arguments throws IndexOutOfRangeException, and a non-numeric one
            // throws FormatException; neither is caught, so the program stops before printing
            // anything.
            CalculateExact calculate = new CalculateExact(
                double.Parse(args[0], CultureInfo.InvariantCulture),
                double.Parse(args[1], CultureInfo.InvariantCulture),
                double.Parse(args[2], CultureInfo.InvariantCulture),
                double.Parse(args[3], CultureInfo.InvariantCulture));
            Console.WriteLine("Mean cell count: " + calculate.ExactTest().ToString(CultureInfo.InvariantCulture));
            Console.WriteLine("Joint entropy H(A,B): " + calculate.InfoEntropy().ToString("F4", CultureInfo.InvariantCulture));
            Console.WriteLine("Mutual information I(A;B): " + calculate.MutualEntropy().ToString("F4", CultureInfo.InvariantCulture));
            Console.WriteLine("Outcome entropy H(B): " + calculate.OutcomeEntropy().ToString("F4", CultureInfo.InvariantCulture));
            Console.WriteLine("Conditional entropy H(B|A): " + calculate.ConditionalEntropy().ToString("F4", CultureInfo.InvariantCulture));
        }
    }
}
