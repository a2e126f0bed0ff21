using System;
using System.IO;

namespace Лабораторная_7._5
{
    class Program
    {
        static void Main(string[] args)
        {
            string a, b, c;
            int p, i, j, l, n, m;
            Random random = new Random();
            next:
            while (true)
            {
                Console.WriteLine("Введите полное имя файла:");
                a = Console.ReadLine();
                while (true)
                {
                    Console.WriteLine("Для выхода из программы, наберите 0");
                    Console.WriteLine("Для записи информации в файл, наберите 1");
                    Console.WriteLine("Для просмотра информации содержащейся в файле, наберите 2");
                    Console.WriteLine("Для построчного считывания и записи строк задом наперед, наберите 3");
                    Console.WriteLine("Для вывода самой длинной строки, наберите 4");
                    Console.WriteLine("Для перемешивания строк в случайном порядке, наберите 5");
                    Console.WriteLine("Для смены пути, нажмите 6");
                    b = Console.ReadLine();
                    if (!int.TryParse(b, out p) && b != null)
                        p = -1;
                    if (p > 6 || p < 0)
                    {
                        Console.WriteLine("Не правильный выбор!");
                        continue;
                    }
                    if (p == 6)
                        goto next;
                    i = 0;
                    l = 0;
                    if (p == 0) return;
                    if (p > 1 && !File.Exists(a))
                    {
                        Console.WriteLine("Файл не найден!");
                        continue;
                    }
                    if (p == 1)
                    {
                        using (StreamWriter sw = File.AppendText(a))
                        {
                            sw.WriteLine(Console.ReadLine());
                        }
                    }
                    if (p == 2)
                    {
                        using (StreamReader sr = File.OpenText(a))
                        {
                            while ((b = sr.ReadLine()) != null)
                                Console.WriteLine(b);
                        }
                    }
                    if (p == 3)
                    {
                        string[] s;
                        using (StreamReader sr = File.OpenText(a))
                        {
                            while ((b = sr.ReadLine()) != null)
                                Console.WriteLine(b);
                        }
                        using (StreamReader sr = File.OpenText(a))
                        {
                            while ((b = sr.ReadLine()) != null)
                                i += 1;
                        }
                        s = new string[i];
                        using (StreamReader sr = File.OpenText(a))
                        {
                            for (j = 0; j < i; j++)
                                s[j] = sr.ReadLine();
                        }
                        using (FileStream sw = File.Open(a, FileMode.Open))
                        { sw.SetLength(0); }
                        using (StreamWriter sw = File.AppendText(a))
                        {
                            for (j = (i - 1); j >= 0; j--)
                                sw.WriteLine(Convert.ToString(s[j]));
                        }
                    }
                    if (p == 4)
                    {
                        string[] s;
                        using (StreamReader sr = File.OpenText(a))
                        {
                            while ((b = sr.ReadLine()) != null)
                                i += 1;
                        }
                        s = new string[i];
                        using (StreamReader sr = File.OpenText(a))
                        {
                            for (j = 0; j < i; j++)
                                s[j] = sr.ReadLine();
                        }
                        using (StreamReader sr = File.OpenText(a))
                        {
                            l = (sr.ReadLine() ?? "").Length;
                        }
                        n = 0;
                        using (StreamReader sr = File.OpenText(a))
                        {
                            for (j = 0; j < i; j++)
                            {
                                if ((m = sr.ReadLine().Length) > l)
                                {
                                    l = m;
                                    n = j;
                                }
                            }
                        }
                        if (i > 0)
                            Console.WriteLine(s[n]);
                    }
                    if (p == 5)
                    {
                        string[] s;
                        using (StreamReader sr = File.OpenText(a))
                        {
                            while ((b = sr.ReadLine()) != null)
                                i += 1;
                        }
                        s = new string[i];
                        using (StreamReader sr = File.OpenText(a))
                        {
                            for (j = 0; j < i; j++)
                                s[j] = sr.ReadLine();
                        }
                        
                        for (j = 0; j < i; j++)
                        {
                            n = random.Next(0, i);
                            c = s[j];
                            s[j] = s[n];
                            s[n] = c;
                        }
                        using (FileStream sw = File.Open(a, FileMode.Open))
                        { sw.SetLength(0); }
                        using (StreamWriter sw = File.AppendText(a))
                        {
                            for (j = 0; j < i; j++)
                                sw.WriteLine(Convert.ToString(s[j]));
                        }
                    }
                    Console.WriteLine("Операция успешно выполнена!");
                }
            }
        }
    }
}
