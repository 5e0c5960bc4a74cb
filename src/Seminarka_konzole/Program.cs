/*
 * Computes the fourth root of a non-negative number read from the console by bisection. Main reads
 * the number and a y/n choice, stores the choice in a static flag that the bisection reads, and
 * prints the root with a half-width error bound. Both input readers call themselves again after
 * each invalid entry until they get valid input.
 */
using System;

namespace Seminárka_konzole
{
    class Program
    {
        /// <summary>
        /// Set by Main before PulintervalovaMetoda runs. When true, every midpoint the bisection
        /// tries is printed.
        /// </summary>
        static bool vypis = false;

        static void Main(string[] args)
        {
            Console.Title = "Čtvrtá odmocnina pomocí půlení intervalů.";

            Console.WriteLine("Zadejte prosím číslo, které chcete odmocnit čtvrtou odmocninu.");
            double cislo = NahratCislo();

            Console.WriteLine();

            Console.WriteLine("Chcete výpis průběžných výsledků? (y/n)");
            vypis = NahratBool();

            Console.WriteLine();

            double odchylka;
            // C# evaluates arguments left to right, so the call assigns odchylka before odchylka
            // is read for placeholder {2}.
            Console.WriteLine("{1}^(1/4) = {0} +- {2}", PulintervalovaMetoda(cislo, out odchylka), cislo, odchylka);

            Console.WriteLine();

            Console.ForegroundColor = ConsoleColor.Blue;
            Console.WriteLine("Pro uzavření programu zmáčkni ENTER.");
            Console.ForegroundColor = ConsoleColor.White;

            Console.ReadLine();
        }

        static double NahratCislo()
        {
            string text = Console.ReadLine();
            double cislo;
            // Parsing uses the current culture, which is why the error hint suggests a decimal
            // comma.
            if (double.TryParse(text, out cislo))
            {
                if (cislo < 0)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Nejsem schopen odmocnit záporné číslo. Zadejte prosím kladné číslo.");
                    Console.ForegroundColor = ConsoleColor.White;

                    return NahratCislo();
                }
                else
                {
                    return cislo;
                }
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Prosím zadejte číslo (tip: použijte desetonou čárku).");
                Console.ForegroundColor = ConsoleColor.White;

                return NahratCislo();
            }
        }

        static bool NahratBool()
        {
            string text = Console.ReadLine();

            // Lower-casing lets "Y" and "N" count as answers too.
            switch (text.ToLower())
            {
                case "y":
                    return true;
                case "n":
                    return false;
                default:
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Zadejte pouze y (ano) nebo n (ne).");
                    Console.ForegroundColor = ConsoleColor.White;

                    return NahratBool();
            }
        }

        static double PulintervalovaMetoda(double cislo, out double odchylka)
        {
            double zkoumanyPocatek, zkoumanyKonec;
            // The interval must contain the root. For x > 1 the root lies between 1 and x; for 0
            // <= x <= 1 it lies between x and 1. For example, 16 gives [1, 16] and 0.0625 gives
            // [0.0625, 1].
            if (cislo > 1)
            {
                zkoumanyPocatek = 1;
                zkoumanyKonec = cislo;
            }
            else
            {
                zkoumanyPocatek = cislo;
                zkoumanyKonec = 1;
            }

            double stredZkoumanyInterval = (zkoumanyPocatek + zkoumanyKonec) / 2;

            if (vypis)
            {
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Mezivýsledky:");
            }

            Console.ForegroundColor = ConsoleColor.Green;
            do
            {
                if (vypis)
                {
                    Console.WriteLine(stredZkoumanyInterval);
                }

                // If mid^4 is larger than the input, the root is below mid. For 16, the first mid
                // is 8.5, so the end moves to 8.5.
                if (stredZkoumanyInterval * stredZkoumanyInterval * stredZkoumanyInterval * stredZkoumanyInterval > cislo)
                {
                    zkoumanyKonec = stredZkoumanyInterval;
                }
                else
                {
                    zkoumanyPocatek = stredZkoumanyInterval;
                }
                // The loop ends once the new midpoint equals an endpoint. At that point the
                // interval cannot be halved any further in double precision.
                stredZkoumanyInterval = (zkoumanyPocatek + zkoumanyKonec) / 2;
            } while (stredZkoumanyInterval != zkoumanyPocatek && stredZkoumanyInterval != zkoumanyKonec);

            // The error bound is half the width of the final interval.
            odchylka = (zkoumanyKonec - zkoumanyPocatek) / 2;

            Console.WriteLine();

            Console.ForegroundColor = ConsoleColor.White;
            return stredZkoumanyInterval;
        }
    }
}
