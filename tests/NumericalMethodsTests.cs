/*
 * Tests feed typed lines to the console program through Run and check the Russian text it prints:
 * a root interval rounded to the decimal places of e, the no-root message when the step h is
 * larger than the segment, and a menu that repeats on 1 and stops on an empty line.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace CydaNo.Tests
{
    public class NumericalMethodsTests
    {
        // Starts the program as Main does, with the given lines typed in, and returns what it prints.
        private static string Run(string input)
        {
            // The ru-RU culture makes "0,01" parse and print with a decimal comma.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            new NumericalMethods().StartText();
            return output.ToString();
        }

        [Fact]
        public void RootIntervalIsRoundedToThePlacesOfE()
        {
            // The answers are a = 1, b = 2, e = 0,01 and h = 0,123, so the interval 1 + 3·0,123 =
            // 1,369 to 1,492 prints with two places.
            string output = Run("1\n2\n0,01\n0,123\n\n");
            Assert.Contains("Корни данного уравнения лежат на отрезке [1,37 ; 1,49]", output);
            Assert.DoesNotContain("не имеет корней", output);
            // The last sub-interval, cut short at b, is tested too.
            Assert.Contains("Корни данного уравнения лежат на отрезке [1,3 ; 1,5]", Run("0,5\n1,5\n0,1\n0,4\n\n"));
        }

        [Fact]
        public void StepLargerThanSegmentFindsNoRoot()
        {
            // Here h = 5 against a segment of length 1.
            string output = Run("2\n3\n0,001\n5\n\n");
            Assert.Contains("Данное уравнение не имеет корней на отрезке [2 ; 3] (либо выбран слишком большой шаг h)", output);
        }

        [Fact]
        public void MenuStartsAnotherRoundWithOneAndEndsWithEnter()
        {
            string output = Run("1\n2\n0,01\n0,123\n1\n2\n3\n0,001\n0,1\n\n");
            Assert.Contains("[1,37 ; 1,49]", output);
            Assert.Contains("Данное уравнение не имеет корней на отрезке [2 ; 3]", output);
            // Exactly two "a = " prompts show that answering 1 started one more round and the
            // empty line ended the program.
            Assert.Equal(2, Regex.Matches(output, "a = ").Count);
        }
    }
}
