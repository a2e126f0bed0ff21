/*
 * Runs a console menu over one text file whose path the user types first. The choices append a
 * typed line, print the file, reverse its line order, print its longest line, or shuffle its
 * lines. The rewriting choices read every line into an array, truncate the file and write the
 * array back. The locals at the top are shared by all branches, so the per-pass counters are reset
 * before each operation.
 */
using System;
using System.IO;

namespace Лабораторная_7._5
{
    class Program
    {
        static void Main(string[] args)
        {
            string path, line, temp;
            int choice, count, j, maxLength, index, length;
            // One generator serves every shuffle for the whole run.
            Random random = new Random();
            // Choice 6 jumps here, re-entering the outer loop to read a fresh path.
            next:
            while (true)
            {
                Console.WriteLine("Введите полное имя файла:");
                path = Console.ReadLine();
                while (true)
                {
                    Console.WriteLine("Для выхода из программы, наберите 0");
                    Console.WriteLine("Для записи информации в файл, наберите 1");
                    Console.WriteLine("Для просмотра информации содержащейся в файле, наберите 2");
                    Console.WriteLine("Для построчного считывания и записи строк задом наперед, наберите 3");
                    Console.WriteLine("Для вывода самой длинной строки, наберите 4");
                    Console.WriteLine("Для перемешивания строк в случайном порядке, наберите 5");
                    Console.WriteLine("Для смены пути, нажмите 6");
                    line = Console.ReadLine();
                    // TryParse leaves choice at 0 when it fails, so end of input (a null line)
                    // acts as choice 0 and exits, while other unparsable text becomes -1 and is
                    // rejected below.
                    if (!int.TryParse(line, out choice) && line != null)
                        choice = -1;
                    if (choice > 6 || choice < 0)
                    {
                        Console.WriteLine("Не правильный выбор!");
                        continue;
                    }
                    if (choice == 6)
                        goto next;
                    // count and maxLength accumulate inside the branches, so without this reset a
                    // second operation would add to the previous line count.
                    count = 0;
                    maxLength = 0;
                    if (choice == 0) return;
                    // Only choice 1 may run without an existing file, since File.AppendText
                    // creates it when absent.
                    if (choice > 1 && !File.Exists(path))
                    {
                        Console.WriteLine("Файл не найден!");
                        continue;
                    }
                    if (choice == 1)
                    {
                        using (StreamWriter sw = File.AppendText(path))
                        {
                            // Reads one more console line and appends it with a line terminator.
                            sw.WriteLine(Console.ReadLine());
                        }
                    }
                    if (choice == 2)
                    {
                        using (StreamReader sr = File.OpenText(path))
                        {
                            while ((line = sr.ReadLine()) != null)
                                Console.WriteLine(line);
                        }
                    }
                    // Prints the file as it is, then rewrites it in reverse line order; A, B, C
                    // becomes C, B, A.
                    if (choice == 3)
                    {
                        string[] lines;
                        using (StreamReader sr = File.OpenText(path))
                        {
                            while ((line = sr.ReadLine()) != null)
                                Console.WriteLine(line);
                        }
                        // The file is read once to count lines so the array can be sized, then
                        // again to fill it.
                        using (StreamReader sr = File.OpenText(path))
                        {
                            while ((line = sr.ReadLine()) != null)
                                count += 1;
                        }
                        lines = new string[count];
                        using (StreamReader sr = File.OpenText(path))
                        {
                            for (j = 0; j < count; j++)
                                lines[j] = sr.ReadLine();
                        }
                        // Truncating to zero length makes the following append write from the
                        // start, replacing the old contents.
                        using (FileStream fs = File.Open(path, FileMode.Open))
                        { fs.SetLength(0); }
                        using (StreamWriter sw = File.AppendText(path))
                        {
                            for (j = count - 1; j >= 0; j--)
                                sw.WriteLine(lines[j]);
                        }
                    }
                    if (choice == 4)
                    {
                        string[] lines;
                        using (StreamReader sr = File.OpenText(path))
                        {
                            while ((line = sr.ReadLine()) != null)
                                count += 1;
                        }
                        lines = new string[count];
                        using (StreamReader sr = File.OpenText(path))
                        {
                            for (j = 0; j < count; j++)
                                lines[j] = sr.ReadLine();
                        }
                        using (StreamReader sr = File.OpenText(path))
                        {
                            // The first line's length seeds the maximum, so index 0 already
                            // matches it; an empty file gives 0.
                            maxLength = (sr.ReadLine() ?? "").Length;
                        }
                        index = 0;
                        using (StreamReader sr = File.OpenText(path))
                        {
                            for (j = 0; j < count; j++)
                            {
                                // The strict greater-than keeps the earliest of equally long
                                // lines; for "ab", "xyz", "abc", index ends at 1 and "xyz" is
                                // printed.
                                if ((length = sr.ReadLine().Length) > maxLength)
                                {
                                    maxLength = length;
                                    index = j;
                                }
                            }
                        }
                        // With no lines the array is empty, so printing is skipped.
                        if (count > 0)
                            Console.WriteLine(lines[index]);
                    }
                    if (choice == 5)
                    {
                        string[] lines;
                        using (StreamReader sr = File.OpenText(path))
                        {
                            while ((line = sr.ReadLine()) != null)
                                count += 1;
                        }
                        lines = new string[count];
                        using (StreamReader sr = File.OpenText(path))
                        {
                            for (j = 0; j < count; j++)
                                lines[j] = sr.ReadLine();
                        }
                        
                        // Each position j is swapped with a position from 0 to count - 1, because
                        // the upper bound of Next is exclusive; a draw equal to j leaves that line
                        // in place.
                        for (j = 0; j < count; j++)
                        {
                            index = random.Next(0, count);
                            temp = lines[j];
                            lines[j] = lines[index];
                            lines[index] = temp;
                        }
                        using (FileStream fs = File.Open(path, FileMode.Open))
                        { fs.SetLength(0); }
                        using (StreamWriter sw = File.AppendText(path))
                        {
                            for (j = 0; j < count; j++)
                                sw.WriteLine(lines[j]);
                        }
                    }
                    // Shown after any of choices 1 to 5 finishes, and then the menu repeats for
                    // the same path.
                    Console.WriteLine("Операция успешно выполнена!");
                }
            }
        }
    }
}
