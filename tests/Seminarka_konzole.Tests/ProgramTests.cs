/*
 * Runs the console program end to end: each test feeds typed answers through Spustit, which
 * redirects console input and output and calls the assembly's entry point, then checks the printed
 * text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;

namespace Seminárka_konzole.Tests
{
    public class ProgramTests
    {
        // Runs the program's own Main on the typed lines and returns what it printed.
        static string Spustit(params string[] radky)
        {
            // The invariant culture makes decimals print with a dot, so expected strings such as
            // "0.0625" and "8.5" match.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var vystup = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", radky) + "\n\n"));
            Console.SetOut(vystup);
            // The entry point receives an empty argument array, so all input comes from the
            // redirected reader.
            Assembly.Load("Seminarka_konzole").EntryPoint.Invoke(null, new object[] { new string[0] });
            return vystup.ToString();
        }

        [Fact]
        public void OdmocninaZVetsihoIMensihoNezJedna()
        {
            string vetsi = Spustit("16", "n");
            Assert.Contains("16^(1/4) = 2 +- ", vetsi);
            Assert.DoesNotContain("Mezivýsledky:", vetsi);
            Assert.Contains("0.0625^(1/4) = 0.5 +- ", Spustit("0.0625", "n"));
        }

        [Fact]
        public void VypisMezivysledkuPredVysledkem()
        {
            string vystup = Spustit("16", "y");
            // The intermediate list must start with "8.5" on its own line, and it must come before
            // the result line.
            int mezivysledky = vystup.IndexOf("Mezivýsledky:" + Environment.NewLine + "8.5" + Environment.NewLine);
            Assert.True(mezivysledky >= 0);
            Assert.True(mezivysledky < vystup.IndexOf("16^(1/4) = 2 +- "));
        }

        [Fact]
        public void ZnovuSePtaNaChybnyVstup()
        {
            string vystup = Spustit("abc", "-5", "81", "maybe", "n");
            foreach (string chyba in new[] { "Prosím zadejte číslo", "Nejsem schopen odmocnit záporné číslo", "Zadejte pouze y (ano) nebo n (ne)." })
                Assert.Equal(2, vystup.Split(chyba).Length);
            Assert.Contains("81^(1/4) = 3 +- ", vystup);
        }
    }
}
