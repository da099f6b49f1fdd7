using System;
using System.Linq;

namespace ArgumentParsing
{
    /// <summary>
    /// Implements an argument parser.
    /// </summary>
    public class ArgumentReader : Lookups.ILookup
    {
        /// <summary>
        /// The command-line arguments.
        /// </summary>
        private readonly string[] _args;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ArgumentReader"/> class.
        /// </summary>
        /// <param name="args">The command-line arguments.</param>
        public ArgumentReader(string[] args)
        {
            Bootstrap.Bootstrap2.Initialize();
            _args = args;
        }

        /// <summary>
        /// Looks up the value that follows the given option in the command-line arguments.
        /// </summary>
        /// <param name="name">The option to look for.</param>
        /// <param name="value">The parsed value.</param>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <returns>Whether the argument was found.</returns>
        /// <exception cref="ArgumentException">Thrown if the arguments are invalid.</exception>
        public bool TryGetValue2<T>(string name, out T value)
        {
            value = default;
            if (!name.StartsWith(StringResources.StringTable.GetMessage(26380)))
            {
                throw new ArgumentException(StringResources.StringTable.GetMessage(26386));
            }

            for (var i = 0; i < _args.Length; i++)
            {
                // The short form is the first two characters of the name, so every option sharing
                // those two characters matches the same short form, and the first such argument
                // wins.
                if (_args[i] == name || _args[i] == name.Substring(0, 2))
                {
                    // An option that is last, or whose next argument starts with the option
                    // prefix, has no value and is rejected rather than skipped.
                    if (i + 1 >= _args.Length || _args[i + 1].StartsWith(StringResources.StringTable.GetMessage(26380)))
                    {
                        throw new ArgumentException(StringResources.StringTable.GetMessage(26434), name);
                    }
                    
                    // Convert.ChangeType throws on text that cannot be converted to T, so a
                    // malformed value surfaces as an exception, not a false return.
                    value = (T)Convert.ChangeType(_args[i + 1], typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                }
            }

            // Absence returns false with value left at default.
            return false;
        }
    }
}
