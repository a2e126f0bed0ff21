/*
 * Tests drive a console menu program from another assembly by redirecting standard input and
 * output, then check both the printed text and the file on disk. Each script sends the file path
 * first, then menu choices with their arguments, and ends with 0. Console redirection is
 * process-wide, so every call to Run replaces what earlier tests set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    static string Run(string input)
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        // The entry point is static, so the target is null; its one parameter receives an empty
        // argument array.
        Assembly.Load("Лабораторная_7._5").EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString();
    }

    [Fact]
    public void AppendsTypedLinesAndPrintsThem()
    {
        string file = Path.GetTempFileName();
        // Deleting the temp file makes the program start on a missing file, which must print the
        // not-found message.
        File.Delete(file);
        // Script: path, 2 (print), 1 with "first", 1 with "second", 2 (print again), 0.
        string output = Run(file + "\n2\n1\nfirst\n1\nsecond\n2\n0\n");
        Assert.Contains("Файл не найден!", output);
        Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(file));
        // Removing carriage returns lets the check pass with Windows line endings too.
        Assert.Contains("first\nsecond\n", output.Replace("\r", ""));
        File.Delete(file);
    }

    [Fact]
    public void ReversesLines()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "a", "b", "c" });
        Run(file + "\n3\n0\n");
        Assert.Equal(new[] { "c", "b", "a" }, File.ReadAllLines(file));
        File.Delete(file);
    }

    [Fact]
    public void PrintsLongestLine()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "ab", "longest", "abc" });
        string output = Run(file + "\n4\n0\n");
        Assert.Contains("longest", output);
        Assert.DoesNotContain("abc", output);
        // An empty file under choice 4 must still report success.
        File.WriteAllText(file, "");
        Assert.Contains("Операция успешно выполнена!", Run(file + "\n4\n0\n"));
        File.Delete(file);
    }

    [Fact]
    public void ShuffleKeepsLinesAndDrawsEveryOrder()
    {
        string file = Path.GetTempFileName();
        HashSet<string> orders = new HashSet<string>();
        // With a fair shuffle, 20 runs all give one order with chance 2 × 0.5^20, about one in
        // 524288.
        for (int k = 0; k < 20; k++)
        {
            File.WriteAllLines(file, new[] { "a", "b" });
            Run(file + "\n5\n0\n");
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(new[] { "a", "b" }, new SortedSet<string>(lines));
            orders.Add(string.Join(",", lines));
        }
        Assert.Equal(2, orders.Count);
        File.Delete(file);
    }

    [Fact]
    public void ChangesFile()
    {
        string first = Path.GetTempFileName();
        string second = Path.GetTempFileName();
        File.WriteAllLines(first, new[] { "one" });
        File.WriteAllLines(second, new[] { "two" });
        // Choice 6 reads a new path, so the following 2 prints the second file only.
        string output = Run(first + "\n6\n" + second + "\n2\n0\n");
        Assert.Contains("two", output);
        Assert.DoesNotContain("one", output);
        File.Delete(first);
        File.Delete(second);
    }

    [Fact]
    public void WrongChoiceIsReportedAndMenuGoesOn()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "content" });
        string output = Run(file + "\n9\nx\n2\n0\n");
        // Split gives one more piece than matches, so 3 pieces means both "9" and "x" were
        // rejected.
        Assert.Equal(3, output.Split("Не правильный выбор!").Length);
        Assert.Equal(2, output.Split("Операция успешно выполнена!").Length);
        Assert.Contains("content", output);
        File.Delete(file);
    }
}
