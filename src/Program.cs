/*
 * Starts the console root search; the program ends once its menu receives anything but "1".
 */
namespace CydaNo
{
    class Program
    {
        static void Main(string[] args)
        {
            NumericalMethods method = new NumericalMethods();
            method.StartText();
        }
    }
}
