using System;

namespace DecimalToBinary
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Please select a language! / Válassz nyelvet!");
            Console.WriteLine("█████");
            Console.WriteLine("1) HU");
            Console.WriteLine("2) EN");
            Console.WriteLine("█████");
            Console.Write("= ");
            // int.Parse throws on non-numeric or empty input, and nothing here catches it. Any
            // value other than 1 or 2 falls through to the else branch, which redraws the menu.
            int selecter = int.Parse(Console.ReadLine());
            if(selecter == 1)
            {
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine("███████████████████████████████████████████████████████████████");
                Console.WriteLine("█Decimális - Bináris szám konvertáló v1.6  -   Sample Studio█");
                Console.WriteLine("███████████████████████████████████████████████████████████████");
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine();
                Console.Write("(10-es számrendszer) - Decimális szám= ");
                // Only whole numbers in the int range are accepted.
                int dec = int.Parse(Console.ReadLine());
                Console.WriteLine("");
                Console.WriteLine("");
                int maradek = 0;
                Console.WriteLine("████████████████");
                Console.WriteLine("(2-es számrendszer) - Decimális: " + dec);
                string bin = "";
                // For 0 or a negative number this loop never runs, so the binary output is printed
                // empty.
                while (dec >= 1)
                {
                    maradek = dec / 2;
                    // Digits are appended least significant first, so 6 gives "0", then "01", then
                    // "011". The loop below reverses them.
                    bin = bin + (dec % 2);
                    dec = maradek;
                }
                string final = "";
                // This reads the digits backwards into the usual order, so 6 ends up as "110".
                for (int i = bin.Length - 1; i >= 0; i--)
                {
                    final = final + bin[i];
                }
                Console.WriteLine("Bináris: {0}", final);
                Console.WriteLine("████████████████");
                Console.WriteLine();
                Console.WriteLine();
                // This waits for Enter, not for any key, before the screen is cleared.
                Console.ReadLine();
                Console.Clear();
                // Each new round calls Main again and never returns. The foreground colour stays
                // green, so the menu is shown in green from the second round on.
                Main(args);
            }
            else if (selecter == 2)
            {
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine("███████████████████████████████████████████████████████████████");
                Console.WriteLine("█Decimal - Binary Converter v1.6  -   Sample Studio█");
                Console.WriteLine("███████████████████████████████████████████████████████████████");
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine();
                Console.Write("Decimal number = ");
                int dec = int.Parse(Console.ReadLine());
                Console.WriteLine("");
                Console.WriteLine("");
                int maradek = 0;
                Console.WriteLine("████████████████");
                Console.WriteLine("Decimal: " + dec);
                string bin = "";
                while (dec >= 1)
                {
                    maradek = dec / 2;
                    bin = bin + (dec % 2);
                    dec = maradek;
                }
                string final = "";
                for (int i = bin.Length - 1; i >= 0; i--)
                {
                    final = final + bin[i];
                }
                Console.WriteLine("Binary: {0}", final);
                Console.WriteLine("████████████████");
                Console.WriteLine();
                Console.WriteLine();
                // This waits for Enter, not for any key, before the screen is cleared.
                Console.ReadLine();
                Console.Clear();
                Main(args);
            }
            else
            {
                Console.Clear();
                Main(args);
            }
        }
    }
}
