/*
 * Runs a console loop that asks for a language, reads a whole number and prints it in binary with
 * Hungarian or English text. The two menu branches run the same conversion, differing only in
 * their wording. That conversion divides by two repeatedly, collects the remainders least
 * significant first, then reverses them and prefixes a minus sign if needed. After each result the
 * program waits for Enter, clears the screen and shows the menu again.
 */
using System;

namespace DecimalToBinary
{
    class Program
    {
        static void Main(string[] args)
        {
            while (true)
            {
                Console.WriteLine("Please select a language! / Válassz nyelvet!");
                Console.WriteLine("█████");
                Console.WriteLine("1) HU");
                Console.WriteLine("2) EN");
                Console.WriteLine("█████");
                Console.Write("= ");
                // Any value other than 1 or 2, or input that isn't a whole number, falls through to
                // the else branch, which redraws the menu. The program ends when the input ends.
                string choice = Console.ReadLine();
                if (choice == null)
                {
                    return;
                }
                int selecter;
                // When parsing fails, TryParse sets selecter to 0, which matches neither branch.
                int.TryParse(choice, out selecter);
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
                    // Only whole numbers in the int range are converted; other input returns to the
                    // menu.
                    int dec;
                    if (!int.TryParse(Console.ReadLine(), out dec))
                    {
                        Console.Clear();
                        continue;
                    }
                    Console.WriteLine("");
                    Console.WriteLine("");
                    int quotient = 0;
                    Console.WriteLine("████████████████");
                    Console.WriteLine("(2-es számrendszer) - Decimális: " + dec);
                    // A negative number gets a minus sign before the binary digits of its
                    // magnitude.
                    string sign = dec < 0 ? "-" : "";
                    // Zero needs its digit set here because the loop below never runs when dec is
                    // 0.
                    string bin = dec == 0 ? "0" : "";
                    // C# integer division truncates toward zero and the remainder keeps the
                    // dividend's sign, so Math.Abs turns -1 remainders into 1. For example, 6
                    // gives remainders 0, 1, 1 and -6 gives 0, -1, -1, so both build "011".
                    // Because dec is never negated, int.MinValue also converts without overflow.
                    while (dec != 0)
                    {
                        quotient = dec / 2;
                        bin = bin + Math.Abs(dec % 2);
                        dec = quotient;
                    }
                    string final = sign;
                    // Reverses the digits so the most significant comes first, e.g. "011" becomes
                    // "110", appended after the sign.
                    for (int i = bin.Length - 1; i >= 0; i--)
                    {
                        final = final + bin[i];
                    }
                    Console.WriteLine("Bináris: {0}", final);
                    Console.WriteLine("████████████████");
                    Console.WriteLine();
                    Console.WriteLine();
                    // Keeps the result on screen until Enter is pressed; the text read is
                    // discarded. If input ends here, the next menu read gets null and the program
                    // returns.
                    Console.ReadLine();
                    Console.Clear();
                    // The foreground colour stays green, so the menu is shown in green from the
                    // second round on.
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
                    int dec;
                    if (!int.TryParse(Console.ReadLine(), out dec))
                    {
                        Console.Clear();
                        continue;
                    }
                    Console.WriteLine("");
                    Console.WriteLine("");
                    int quotient = 0;
                    Console.WriteLine("████████████████");
                    Console.WriteLine("Decimal: " + dec);
                    // Same conversion as the Hungarian branch, so a change to one has to be made
                    // in the other as well.
                    string sign = dec < 0 ? "-" : "";
                    string bin = dec == 0 ? "0" : "";
                    while (dec != 0)
                    {
                        quotient = dec / 2;
                        bin = bin + Math.Abs(dec % 2);
                        dec = quotient;
                    }
                    string final = sign;
                    for (int i = bin.Length - 1; i >= 0; i--)
                    {
                        final = final + bin[i];
                    }
                    Console.WriteLine("Binary: {0}", final);
                    Console.WriteLine("████████████████");
                    Console.WriteLine();
                    Console.WriteLine();
                    Console.ReadLine();
                    Console.Clear();
                }
                else
                {
                    // Clears the screen before the next round shows the menu again.
                    Console.Clear();
                }
            }
        }
    }
}
