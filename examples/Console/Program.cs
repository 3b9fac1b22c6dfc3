/*
 * Converts all standard input with Texy and prints the result.
 */
using System;

namespace Fennelio.TexyNet.Examples
{
	public static class Program
	{
		public static void Main()
		{
			Console.WriteLine(Texy.Process(Console.In.ReadToEnd()));
		}
	}
}
