/*
 * Writes ten bytes to a file, rewinds the same stream and reads them back for printing.
 */
namespace FileStreamSample
{
    using System;
    using System.IO;
    internal class Program
    {
        private static void Main(string[] args)
        {
            byte[] data = new byte[] { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 };
            string path = @"D:\Testfile.txt";
            FileStream fileStream = new FileStream(path, FileMode.Create);
            fileStream.Write(data, 0, data.Length);
            byte[] result = new byte[data.Length];
            // Writing leaves the position at the end, so without this rewind Read returns 0 bytes
            // and result stays all zeros.
            fileStream.Seek(0, SeekOrigin.Begin);
            fileStream.Read(result, 0, result.Length);
            for (int i = 0; i < data.Length; i++)
                Console.WriteLine(result[i]);
            Console.ReadLine();
            fileStream.Close();
        }
    }
}
