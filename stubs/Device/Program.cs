// The stand-in phone as a program: `dotnet run --project stubs/Device -- <activity class>` starts
// the activity, prints the screen, and then runs one command a line from standard input, printing
// the screen after each (see README.md for the commands).
using System;
using Stubs;

class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: Device <activity class, e.g. SydeVia.MainActivity>");
			return 2;
		}
		using (var phone = new Phone())
		{
			Console.WriteLine(phone.Start(args[0]));
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim() == "quit") break;
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				Console.WriteLine("> " + line.Trim());
				Console.WriteLine(phone.Do(line));
			}
		}
		return 0;
	}
}
