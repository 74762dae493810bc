using System;

namespace CydaNo
{
    class NumericalMethods
    {
        public void StartText()
        {
            Console.WriteLine("Данное приложение позволяет найти корни уравнения sin2x-lnx=0\nна заданном пользователем отрезке с применением метода отделения корней.");
            Data();
        }
        private void Data()
        {
            Console.WriteLine("\nВведите координаты концов отрезка:");
            Console.Write("a = ");
            double a = Convert.ToDouble(Console.ReadLine());
            Console.Write("b = ");
            double b = Convert.ToDouble(Console.ReadLine());
            Console.WriteLine("Введите погрешность:");
            Console.Write("e = ");
            string e = Console.ReadLine();
            RootSeparation(a, b, e);
        }
        /// <summary>
        /// Choosing "1" re-enters Data recursively, so each repeated run deepens the call stack.
        /// </summary>
        private void Menu(double a, double b, string e)
        {
            Console.WriteLine("\n1 - решить другое уравнение\nEnter - выход\n");
            string m = Console.ReadLine();
            switch (m)
            {
                case "1":
                    Data();
                    break;
            }
        }
        private void RootSeparation(double a, double b, string e)
        {
            Console.WriteLine("\nВведите шаг разделения отрезка:");
            Console.Write("h = ");
            double h = Convert.ToDouble(Console.ReadLine());
            double x1 = a;
            double x2 = Math.Min(a + h, b);
            double fx1 = F(x1);
            // The last sub-interval ends at b; a zero or negative step gives an empty one and the
            // walk stops.
            while (x1 < x2)
            {
                double fx2 = F(x2);
                // A product of zero counts as a sign change, so a root exactly on a grid point is
                // reported.
                if ((fx1 * fx2) <= 0)
                {
                    // Decimal places for rounding are the characters after the first comma in e,
                    // or point, at most 15, so "0,001" gives 3; without either the whole string
                    // length is used.
                    Console.WriteLine("Корни данного уравнения лежат на отрезке [" + Math.Round(x1, Math.Min(e.Substring(e.IndexOfAny(new[] { ',', '.' }) + 1).Length, 15)) + " ; " + Math.Round(x2, Math.Min(e.Substring(e.IndexOfAny(new[] { ',', '.' }) + 1).Length, 15)) + "]");
                    break;
                }
                x1 = x2;
                x2 = Math.Min(x1 + h, b);
                fx1 = fx2;
            }
            // True only when the walk ended without a sign change.
            if (x2 <= x1)
            {
                Console.WriteLine("Данное уравнение не имеет корней на отрезке [" + a + " ; " + b + "] (либо выбран слишком большой шаг h)");
            }
            Menu(a, b, e);
        }
        private double F(double x)
        {
            // Math.Log yields NaN for negative x and -Infinity at zero.
            return Math.Sin(x * 2) - Math.Log(x);
        }
    }
}
