using PrintLayout;
using SliceData;
using System;
using System.Collections.Generic;
using System.Text;
using Naming.Models;
using Pipelines.Chains;
using PrinterModelMapping;
using Printing.Commands;
using Printing.Enums;
using PrintTimeEstimationFactory;
using Validation.Models;
using Melvidor.Printers.Enums;

namespace CommandRecording
{
  /// <summary>
  /// Records printer commands into the print file and keeps a text log of every line written,
  /// formatted or plain.
  /// </summary>
  public class CommandRecorder : IPrintCommands
  {
    // This list of strings contains all the possible line breaks which could be used in raw toolpath file - our G-CODE.
    private readonly string[] _possibleLineBreaks = new string[] { "\r\n", "\n" };
    private PrintDimensions _dimensions;
    private PrintFile _document;
    private GCodeCommand _baseCommand;
    private double? _bufferTimeInSeconds;
    private StringBuilder _linesBuffer;

    public PrintFile Document
    {
      get { return _document; }
      set { _document = value; }
    }

    public GCodeCommand BaseCommand
    {
      get { return _baseCommand; }
      set { _baseCommand = value; }
    }

    /// <summary>
    /// When a header is given it replaces the one the print file would build from the dimensions;
    /// the header must be set before BaseCommand reads its format flag.
    /// </summary>
    public CommandRecorder(PrintDimensions dimensions, DocumentHeader header, HardwareVersion hardwareVersion, string layerSeparator = null)
    {
      _dimensions = dimensions;
      IChain estimator = EstimatorFactory.Create(HardwareVersionExtensions.ToPrinterModel(hardwareVersion));

      PrintFile printFile;
      if (header != null)
      {
        printFile = new PrintFile(estimator);
        printFile.Header = header;
      }
      else
      {
        printFile = new PrintFile(dimensions, estimator);
      }

      Document = printFile;
      BaseCommand = new GCodeCommand(Document.Header.IsCompatibleHardware());
      // Starts the log buffer and the running time counter at zero, so WriteCommand records from
      // the first command on.
      InitializeRealTimeDataTransportation();
    }

    public void ApplyProfile(int? code, double? x = null, double? y = null, double? z = null, int? feedRate = null, double? extrusion = null, ContourType contourType = ContourType.Unknown, int? parameterH = null, double? offsetI = null, double? offsetJ = null, double? offsetK = null, byte? parameterL = null, int? parameterM = null)
    {
      SetLabel(GCodeCommand.Create(code, BaseCommand, x, y, z, feedRate, extrusion, contourType, parameterH, offsetI, offsetJ, offsetK, parameterL, parameterM));
    }

    /// <summary>
    /// Splits the given G-CODE into lines and records each of them as a command.
    /// </summary>
    /// <param name="lines">G-CODE</param>
    public void SetLabel(string lines)
    {
      // Both "\r\n" and "\n" separators are accepted, and blank lines are dropped, so an empty
      // string records nothing.
      foreach (string line in lines.Split(_possibleLineBreaks, StringSplitOptions.RemoveEmptyEntries))
      {
        SetLabel(new GCodeCommand(Document.Header.IsCompatibleHardware(), line));
      }
    }

    /// <summary>
    /// Writes the command into the buffer and adds its elements to the document.
    /// </summary>
    /// <param name="command">Single command</param>
    public void SetLabel(GCodeCommand command)
    {
      // A null command is ignored and neither logged nor added to the document.
      if (command == null) { return; }
      // The line is logged before its elements are added, so the log holds the command even if
      // building the layer elements throws.
      WriteCommand(command, Document.Header.IsCompatibleHardware());
      List<GCodeCommands.GCodeCommand> commands = GCodeCommands.GCodeCommand.CreateCommands(command, _dimensions);
      Document.AddLayerElements(commands);
    }

    /// <summary>
    /// Starts printing process simulation.
    /// </summary>
    private void InitializeRealTimeDataTransportation()
    {
      _linesBuffer = new StringBuilder();
      _bufferTimeInSeconds = 0;
    }

    /// <summary>
    /// Writes a single command into the buffer.
    /// </summary>
    /// <param name="command">Single command</param>
    /// <param name="formatted">Formatting flag</param>
    public void WriteCommand(GCodeCommand command, bool formatted)
    {
      // With no buffer nothing is written and the call returns quietly.
      if (_linesBuffer == null)
      {
        return;
      }

      try
      {
        if (formatted)
        {
          // FormatCommand may advance the running time counter, which is then checked against the
          // limit.
          _linesBuffer.AppendLine(command.FormatCommand(ref _bufferTimeInSeconds));

          // Once the counter passes 1000 it is reset to zero and a code 92 command with extrusion
          // 0 is appended after the command that crossed the limit.
          if (_bufferTimeInSeconds > 1000)
          {
            _bufferTimeInSeconds = 0;
            _linesBuffer.AppendLine(new GCodeCommand(true, 92, null, null, null, null, 0d, ContourType.Unknown, null, null, null, null, null, null, null, null).ToString());
          }
        }
        else
        {
          _linesBuffer.AppendLine(command.ToString());
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <returns>Buffered lines in string</returns>
    public string GetLog()
    {
      // Throws if the buffer was never created; the constructor always creates it.
      return _linesBuffer.ToString();
    }
  }
}
