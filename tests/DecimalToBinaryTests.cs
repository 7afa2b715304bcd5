/*
 * Runs DecimalToBinary.exe under mono with a scripted console input. It checks that both language
 * choices print the binary form and that the language menu reappears the expected number of times
 * before a zero exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace IxraBex.Tests
{
    public class DecimalToBinaryTests
    {
        [Fact]
        public void ConvertsInBothLanguagesAndRedrawsMenu()
        {
            var startInfo = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DecimalToBinary.exe"));
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            // Sets a UTF-8 locale so the accented output decodes to the same text the asserts
            // compare.
            startInfo.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var process = Process.Start(startInfo))
            {
                // Choice 2 with 6 should print "Binary: 110", and choice 1 with 13 should print
                // "Bináris: 1101", because 13 is 8+4+1.
                process.StandardInput.Write("2\n6\n\n1\n13\n\n9\nx\n2\n\n");
                // Closing the input lets the program read end of input after the script instead of
                // waiting for more.
                process.StandardInput.Close();
                // Draining the error stream in the background keeps a full error pipe from
                // stalling the process while standard output is read to its end.
                process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Contains("Binary: 110", output);
                Assert.Contains("Bináris: 1101", output);
                // Menu at start, after each Enter, after the invalid choices 9 and x and after the
                // empty number; the end of the input ends the program.
                Assert.Equal(6, Regex.Matches(output, "Please select a language!").Count);
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
