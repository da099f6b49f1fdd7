/*
 * Carries a failed print job and the exception behind it to event handlers; the error is set after
 * construction with SetError and read back with GetError.
 */
using System;

namespace Events.Args
{
    public class PrintErrorEventArgs : EventArgs
    {
        private Exception error;
        public Validation.Models.PrintFile Job;

        public Exception GetError()
        {
            return error;
        }
        public void SetError(Exception exception)
        {
            error = exception;
        }
        public PrintErrorEventArgs()
        {
        }
        public PrintErrorEventArgs(Validation.Models.PrintFile job)
        {
            Job = job;
        }
    }
}
