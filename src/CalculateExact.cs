/*
 * Takes the four cell counts of a two-by-two table, derives the row, column and total counts and
 * their proportions in the constructor, and reports base-2 entropies from them. The constructor
 * fixes the marginal entropies, while InfoEntropy, MutualEntropy and ConditionalEntropy recompute
 * and store their own fields on every call. A zero cell gives 0 times negative infinity, so the
 * entropy that uses it comes out NaN.
 */
using System;

namespace ExactTest
{
    public class CalculateExact
    {
        private double A1B1_ = 0;
        private double A1B2_ = 0;
        private double A2B1_ = 0;
        private double A2B2_ = 0;
        private double A1_ = 0;
        private double A2_ = 0;
        private double B1_ = 0;
        private double B2_ = 0;
        private double SUM_ = 0;
        private double Average_ = 0;
        private double PA1_ = 0;
        private double PA2_ = 0;
        private double PB1_ = 0;
        private double PB2_ = 0;
        ///For Information Entropy
        private double HA_ = 0;
        private double HB_ = 0;
        private double TAB_ = 0;
        private double IAB_ = 0;
        ///For Conditional Entropy
        private double PA1B1_ = 0;
        private double PA1B2_ = 0;
        private double PA2B1_ = 0;
        private double PA2B2_ = 0;
        private double Pa1B1_ = 0;
        private double Pa1B2_ = 0;
        private double Pa2B1_ = 0;
        private double Pa2B2_ = 0;
        private double HAB_ = 0;
        private double HBA_ = 0;
        private double HA1B1_ = 0;
        private double HA1B2_ = 0;
        private double HA2B1_ = 0;
        private double HA2B2_ = 0;

        public CalculateExact(double countFactor11, double countFactor12, double countFactor21, double countFactor22)
        {
            //Count the values
            A1B1_ = countFactor11;
            A1B2_ = countFactor12;
            A2B1_ = countFactor21;
            A2B2_ = countFactor22;
            // Row totals for A and column totals for B; for counts 1,1,1,1 each total is 2 and
            // SUM_ is 4.
            A1_ = A1B1_ + A1B2_;
            A2_ = A2B1_ + A2B2_;
            B1_ = A1B1_ + A2B1_;
            B2_ = A1B2_ + A2B2_;
            SUM_ = A1_ + A2_;
            PA1_ = A1_ / SUM_;
            PA2_ = A2_ / SUM_;
            PB1_ = B1_ / SUM_;
            PB2_ = B2_ / SUM_;
            PA1B1_ = A1B1_ / SUM_;
            PA1B2_ = A1B2_ / SUM_;
            PA2B1_ = A2B1_ / SUM_;
            PA2B2_ = A2B2_ / SUM_;
            //For Information Entropy
            HA_ = -PA1_ * Math.Log(PA1_, 2) - PA2_ * Math.Log(PA2_, 2);
            HB_ = -PB1_ * Math.Log(PB1_, 2) - PB2_ * Math.Log(PB2_, 2);
        }

        public double ExactTest()
        {
            // Plain mean of the four cell counts, kept in Average_ as well as returned.
            this.Average_ = (this.A1B1_ + this.A1B2_ + this.A2B1_ + this.A2B2_) / 4;
            return Average_;
        }

        public double InfoEntropy()
        {
            // Joint entropy over the four cells; with counts 1,1,1,1 each proportion is 0.25 and
            // the result is 2.
            TAB_ = -PA1B1_ * Math.Log(PA1B1_, 2) - PA1B2_ * Math.Log(PA1B2_, 2) - PA2B1_ * Math.Log(PA2B1_, 2) - PA2B2_ * Math.Log(PA2B2_, 2);
            return TAB_;
        }

        public double MutualEntropy()
        {
            TAB_ = -PA1B1_ * Math.Log(PA1B1_, 2) - PA1B2_ * Math.Log(PA1B2_, 2) - PA2B1_ * Math.Log(PA2B1_, 2) - PA2B2_ * Math.Log(PA2B2_, 2);
            // Sum of the marginal entropies minus the joint entropy; for counts 1,1,1,1 this is 1
            // + 1 - 2 = 0.
            IAB_ = HA_ + HB_ - TAB_;
            return IAB_;
        }

        public double OutcomeEntropy()
        {
            return HB_;
        }

        public double ConditionalEntropy()
        {
            // Proportions within each A row, so each row's pair sums to 1.
            Pa1B1_ = A1B1_ / A1_;
            Pa1B2_ = A1B2_ / A1_;
            Pa2B1_ = A2B1_ / A2_;
            Pa2B2_ = A2B2_ / A2_;
            HA1B1_ = Pa1B1_ * Math.Log(Pa1B1_, 2);
            HA1B2_ = Pa1B2_ * Math.Log(Pa1B2_, 2);
            HA2B1_ = Pa2B1_ * Math.Log(Pa2B1_, 2);
            HA2B2_ = Pa2B2_ * Math.Log(Pa2B2_, 2);
            // Weights each row's entropy by that row's share of the total count.
            HAB_ = -PA1_ * (HA1B1_ + HA1B2_) - PA2_ * (HA2B1_ + HA2B2_);
            return HAB_;
        }
 
    }
}
