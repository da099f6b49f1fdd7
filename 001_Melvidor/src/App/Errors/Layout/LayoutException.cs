/*
 * Defines an exception type for layout failures, carrying no message.
 */
using System;

namespace App.Errors.Layout
{
    public class LayoutException : Exception
    {
        public LayoutException() { }
    }
}
