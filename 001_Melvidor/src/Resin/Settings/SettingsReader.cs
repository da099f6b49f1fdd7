/*
 * Reads typed values from command-line arguments given as a flag followed by its value, matching
 * the flag by its full text or its first two characters.
 */
using System;
using System.Globalization;

namespace Resin.Settings
{
	public class SettingsReader : ConfigurationReaders.ConfigurationReaderBase
	{
		public SettingsReader(string[] args)
		{
			this.arguments = args;
		}

		public bool TryGetSetting<T>(string valueCommandLine, out T value)
		{
			value = default(T);
			if (!valueCommandLine.StartsWith("-"))
			{
				throw new ArgumentException("valueCommandLine argument must be preceded by '-'");
			}
			for (int i = 0; i < this.arguments.Length; i++)
			{
				// For the key "-threads", both "-threads" and "-t" match; the first matching
				// argument wins.
				bool noMatch = this.arguments[i] != valueCommandLine && this.arguments[i] != valueCommandLine.Substring(0, 2);
				if (!noMatch)
				{
					// A following argument that starts with '-', including a negative number,
					// counts as missing and throws.
					if (i + 1 >= this.arguments.Length || this.arguments[i + 1].StartsWith("-"))
					{
						throw new ArgumentException("Missing value for command line", valueCommandLine);
					}
					// Conversion uses the invariant culture, and a value that does not fit T throws
					// instead of returning false.
					value = (T)Convert.ChangeType(this.arguments[i + 1], typeof(T), CultureInfo.InvariantCulture);
					return true;
				}
			}
			// Reached only when no argument matches; value stays default(T).
			return false;
		}

		private readonly string[] arguments;
	}
}
