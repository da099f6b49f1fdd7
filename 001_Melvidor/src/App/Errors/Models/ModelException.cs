/*
 * Defines an exception type for model failures, carrying no message.
 */
using System;

namespace App.Errors.Models
{
    public class ModelException : Exception
    {
        public ModelException() { }
    }
}
