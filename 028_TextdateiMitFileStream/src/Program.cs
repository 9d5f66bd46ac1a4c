/*
 * Prompts for a path, reads that file's bytes through a FileStream and prints them decoded as
 * UTF-8, or reports that the file is missing.
 */
using System;
using System.IO;

namespace TextdateiMitFileStream
{
	class Program
	{
		static void Main(string[] args)
		{
			Console.Write("Geben Sie die zu öffnende Datei an: ");
			string FilePath = Console.ReadLine();
			if (File.Exists(FilePath) == false)
			{
				Console.WriteLine("Die Datei {0} existiert nicht!", FilePath);
				Console.ReadLine();
			}
			else
			{
				FileStream Fs;
				Fs = File.Open(FilePath, FileMode.Open);
				// The buffer is sized to the file's full length so a single Read call can take the
				// whole content.
				byte[] myByteArray = new byte[Fs.Length];
				Fs.Read(myByteArray, 0, (int)Fs.Length);
				Fs.Close();
				Console.Write(System.Text.Encoding.UTF8.GetString(myByteArray));
				Console.ReadLine();
			}
		}
	}
}
