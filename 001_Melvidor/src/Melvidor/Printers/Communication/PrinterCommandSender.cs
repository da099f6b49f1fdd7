/*
 * Turns G-code, given as text or as command objects, into block messages and appends them to a
 * single ZCodeContainer created in the constructor. The constructor picks a printer profile from
 * the hardware version. It then either assigns a supplied header or lets the container build from
 * the configuration. That header's version seeds every GCodeCommand made here, including the
 * session state passed to status commands. Every sending path ends in SendLines(GCodeCommand),
 * which converts through MessageBase.FromGCode using the stored configuration.
 */
using System;
using System.Collections.Generic;
using Melvidor.Printers.Enums;

namespace Melvidor.Printers.Communication
{
    public class PrinterCommandSender : IGCodeSender, IDisposable
    {
        private readonly string[] lineSeparators;
        private PrinterConfiguration configuration;
        private ZCodeContainer rootNode;
        private GCode2.GCodeCommand sessionState;

        public ZCodeContainer GetRootNode()
        {
            return rootNode;
        }

        public void SetRootNode( ZCodeContainer value )
        {
            rootNode = value;
        }

        public GCode2.GCodeCommand GetSessionState()
        {
            return sessionState;
        }

        public void SetSessionState( GCode2.GCodeCommand value )
        {
            sessionState = value;
        }

        public PrinterCommandSender( PrinterConfiguration configuration, ZCodeHeader header, HardwareVersion hardwareVersion, string description = null )
        {
            lineSeparators = new string[] { "\r\n", "\n" };
            this.configuration = configuration;
            PrinterProfile profile = PrinterModelResolver.GetProfile( PrinterModelCatalog.GetModel( hardwareVersion ) );

            ZCodeContainer container;
            // A supplied header is assigned to a container built from the profile alone. Without
            // one, the configuration is handed to the container instead.
            if ( header != null )
            {
                container = new ZCodeContainer( profile );
                container.Header = header;
            }
            else
            {
                container = new ZCodeContainer( configuration, profile );
            }

            SetRootNode( container );
            SetSessionState( new GCode2.GCodeCommand( GetRootNode().Header.GetVersion() ) );
        }

        public void SendStatusCommand( int? code, double? x = null, double? y = null, double? z = null, int? speed = null,
            double? extrusion = null, Printing2.ExtrusionType extrusionType = Printing2.ExtrusionType.Unknown,
            int? intValue = null, double? doubleValue1 = null, double? doubleValue2 = null, double? doubleValue3 = null,
            byte? byteValue = null, int? intValue2 = null )
        {
            SendLines( GCode2.GCodeCommand.CreateStatusCommand( code, GetSessionState(), x, y, z, speed, extrusion, extrusionType,
                intValue, doubleValue1, doubleValue2, doubleValue3, byteValue, intValue2 ) );
        }

        public void SendLines( string text )
        {
            // Splits on CRLF or LF and drops empty entries, so "G1 X1\r\n\nG1 X2" yields two
            // commands; a bare CR does not split a line.
            foreach ( string line in text.Split( lineSeparators, StringSplitOptions.RemoveEmptyEntries ) )
            {
                SendLines( new GCode2.GCodeCommand( GetRootNode().Header.GetVersion(), line ) );
            }
        }

        public void SendLines( GCode2.GCodeCommand command )
        {
            // A null command adds nothing and raises no error.
            if ( command == null )
                return;

            List<MessageBase> messages = MessageBase.FromGCode( command, configuration );
            GetRootNode().AddMessages( messages );
        }

        public void Dispose()
        {
        }
    }
}
