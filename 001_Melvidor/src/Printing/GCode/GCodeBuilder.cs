/*
 * Collects G-code into a CommandContext tree for one printer. Moves from AddMove and text from
 * Append(string) both become GCodeLine objects. Append(GCodeLine) tokenizes them against the
 * printer entry and passes the tokens to RootItem. The root context comes from either a supplied
 * header or the printer, and each new line takes its context from that root's header.
 */
using System;
using System.Collections.Generic;
using GCodeResources;
using Printing.PathTypes;

namespace Printing.GCode
{
    public class GCodeBuilder : IGCodeWriter, IDisposable
    {
        private readonly string[] separators;
        private PrinterEntry printerEntry;
        private CommandContext rootItem;
        private GCodeLine currentCommand;
        public CommandContext RootItem
        {
            get { return this.rootItem; }
            set { this.rootItem = value; }
        }
        public GCodeLine CurrentCommand
        {
            get { return this.currentCommand; }
            set { this.currentCommand = value; }
        }
        public GCodeBuilder(PrinterEntry printer, ItemHeader header, PrintOptions options, string source = null)
        {
            // Text passed to Append(string) is cut at either of these two resource strings.
            separators = new string[] {
                GCodeTemplates.GetString(30274),
                GCodeTemplates.GetString(35954) };
            printerEntry = printer;
            ParseContext context = new ParseContext();
            CommandContext root;
            // When a header is given, the root is built from the context alone; the printer entry
            // is then used only for tokenizing.
            if (header != null)
            {
                root = new CommandContext(context);
                root.Header = header;
            }
            else
            {
                root = new CommandContext(printer, context);
            }
            RootItem = root;
            CurrentCommand = new GCodeLine(RootItem.Header.CreateContext());
        }
        /// <summary>
        /// CurrentCommand is passed to GCodeLine.Create along with the move values; any parameter
        /// left out stays null.
        /// </summary>
        public void AddMove(int? command, double? x = default, double? y = default, double? z = default, int? tool = default, double? e = default, PathFeatureType featureType = PathFeatureType.Unknown, int? feed = default, double? i = default, double? j = default, double? k = default, byte? fan = default, int? temperature = default) => Append(GCodeLine.Create(command, CurrentCommand, x, y, z, tool, e, featureType, feed, i, j, k, fan, temperature));
        public void Append(string text)
        {
            // Empty pieces are dropped, so repeated or trailing separators add no lines: "a",
            // separator, separator, "b" yields two lines.
            foreach (var line in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                Append(new GCodeLine(RootItem.Header.CreateContext(), line));
            }
        }
        public void Append(GCodeLine line)
        {
            // A null line is ignored and is never tokenized.
            if (line == null)
            {
                return;
            }
            List<GCodeToken> tokens = GCodeToken.Tokenize(line, printerEntry);
            RootItem.AddTokens(tokens);
        }
        public void Dispose()
        {
         
        }
    }
}
