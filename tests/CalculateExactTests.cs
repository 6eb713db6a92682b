/*
 * Checks CalculateExact against hand-worked values for the table 10, 20, 30, 40, then its NaN
 * results for an all-zero table and a table with empty cells.
 */
using Xunit;

namespace ExactTest.Tests
{
    /// <summary>
    /// Each job on the uneven table 10, 20, 30, 40, against answers worked out by hand, then the
    /// NaN rules that the library's comments state.
    /// </summary>
    public class CalculateExactTests
    {
        private readonly CalculateExact calculate_ = new CalculateExact(10, 20, 30, 40);

        [Fact]
        public void ExactTestIsTheMeanCellCount()
        {
            Assert.Equal(25, calculate_.ExactTest());
        }

        [Fact]
        public void InfoEntropyIsTheJointEntropy()
        {
            // Cell shares 0.1 to 0.4 give 0.3322 + 0.4644 + 0.5211 + 0.5288 = 1.8464 bits; the
            // last argument compares to four decimals.
            Assert.Equal(1.8464, calculate_.InfoEntropy(), 4);
        }

        [Fact]
        public void MutualEntropyIsTheMutualInformation()
        {
            Assert.Equal(0.0058, calculate_.MutualEntropy(), 4);
        }

        [Fact]
        public void OutcomeEntropyIsTheEntropyOfB()
        {
            // B's counts are 10 + 30 = 40 and 20 + 40 = 60, which gives 0.9710 bits.
            Assert.Equal(0.9710, calculate_.OutcomeEntropy(), 4);
        }

        [Fact]
        public void ConditionalEntropyIsTheEntropyOfBGivenA()
        {
            // This is H(A,B) minus H(A); A's counts 30 and 70 give 0.8813, so 1.8464 - 0.8813 =
            // 0.9651.
            Assert.Equal(0.9651, calculate_.ConditionalEntropy(), 4);
        }

        [Fact]
        public void ZeroTotalAndEmptyCellGiveNaN()
        {
            CalculateExact empty = new CalculateExact(0, 0, 0, 0);
            Assert.True(double.IsNaN(empty.InfoEntropy()));
            Assert.True(double.IsNaN(empty.MutualEntropy()));
            Assert.True(double.IsNaN(empty.OutcomeEntropy()));
            Assert.True(double.IsNaN(empty.ConditionalEntropy()));

            // Empty cells make the joint entropy NaN, yet B's counts of 10 and 10 still give
            // exactly 1 bit.
            CalculateExact diagonal = new CalculateExact(10, 0, 0, 10);
            Assert.True(double.IsNaN(diagonal.InfoEntropy()));
            Assert.Equal(1, diagonal.OutcomeEntropy());
        }
    }
}
