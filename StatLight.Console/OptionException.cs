/*
 * Defines a sealed exception whose only state is the message it hands to Exception.
 */
using System;

namespace StatLight.Console
{
    public sealed class OptionException : Exception
    {
        public OptionException(string message)
            : base(message)
        {
        }
    }
}
