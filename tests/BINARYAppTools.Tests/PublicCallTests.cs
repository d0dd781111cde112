/*
 * Calls static helpers directly. It checks the demo-date tests on BIN and CSV files,
 * half-away-from-zero rounding, and the formula evaluator for precedence, functions and culture.
 */
using System.Globalization;
using System.IO;
using BINARYTools;
using Xunit;

namespace BINARYAppTools.Tests
{
    public class PublicCallTests
    {
        [Fact]
        public void BinDemoCheck_IsTrueOnlyForFirstOfJanuary()
        {
            // Only a record dated 1 January returns true; the default record, dated 29 August,
            // returns false.
            Assert.True(clsBINARYControl.BIN_DEMO_CHECK(TestSupport.WriteFile("newyear.BIN", TestSupport.Record(aMonth: 1, aDay: 1))));
            Assert.False(clsBINARYControl.BIN_DEMO_CHECK(TestSupport.WriteFile("august.BIN", TestSupport.Record())));
        }

        [Theory]
        [InlineData("2024/01/01 00:10,44132,12.3", true)]
        [InlineData("2024/08/29 14:30,44132,28.1", false)]
        [InlineData("地点,日時", false)]
        public void CsvDemoCheck_ReadsTheFirstLineDate(string aFirstLine, bool aDemo)
        {
            string path = Path.Combine(TestSupport.WorkRoot, "check.csv");
            // The file is written in code page 932, Shift_JIS. A first line with no readable date,
            // such as the header case, returns false.
            File.WriteAllText(path, aFirstLine + "\r\n2024/08/29 14:40,44132,28.0\r\n", System.Text.Encoding.GetEncoding(932));
            Assert.Equal(aDemo, clsBINARYControl.CSV_DEMO_CHECK(path));
        }

        [Fact]
        public void HalfAdjust_RoundsHalfAwayFromZero()
        {
            Assert.Equal(2.35, clsBINARYControl.To_Half_Adjust(2.345, 2));
            Assert.Equal(-2.35, clsBINARYControl.To_Half_Adjust(-2.345, 2));
            // NaN input gives 0 instead of NaN.
            Assert.Equal(0, clsBINARYControl.To_Half_Adjust(double.NaN, 2));
        }

        [Theory]
        [InlineData("2*x+1", 3, 7)]
        [InlineData("(1+2)*x^2", 2, 12)]
        [InlineData("1+2*3", 0, 7)]
        [InlineData("2^3", 0, 8)]
        [InlineData("Sin(x)", 0, 0)]
        [InlineData("Sqrt(x)*2", 9, 6)]
        public void Evaluacion_FollowsPrecedenceAndFunctions(string aFormula, double aX, double aResult)
        {
            // The evaluator follows precedence: "1+2*3" gives 7, not 9, and "(1+2)*x^2" at x = 2
            // gives 3 × 4 = 12.
            Assert.Equal(aResult, clsMathCalc.evaluacion(aFormula, aX), 9);
        }

        [Fact]
        public void Evaluacion_ReadsDecimalPoints_WhateverTheCulture()
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator, yet "0.25" must still parse as a
                // quarter: 1/4 + 0.25 = 0.5.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(0.5, clsMathCalc.evaluacion("x/4+0.25", 1), 9);
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }
    }
}
