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
            double x2 = a + h;
            double FirstX1 = F(x1);
            // A zero step never advances, and a negative one moves away from b.
            while (x2 < b)
            {
                double SecondX1 = F(x2);
                // A product of zero counts as a sign change, so a root exactly on a grid point is
                // reported.
                if ((FirstX1 * SecondX1) <= 0)
                {
                    // Decimal places for rounding are the characters after the first comma in e,
                    // so "0,001" gives 3; without a comma IndexOf returns -1 and the whole string
                    // length is used.
                    Console.WriteLine("Корни данного уравнения лежат на отрезке [" + Math.Round(x1, e.Substring(e.IndexOf(",") + 1).Length) + " ; " + Math.Round(x2, e.Substring(e.IndexOf(",") + 1).Length) + "]");
                    break;
                }
                x1 = x2;
                x2 = x1 + h;
                FirstX1 = SecondX1;
            }
            // Also true when the loop breaks on a last step whose x2 reached or passed b.
            if (x2 >= b)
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
