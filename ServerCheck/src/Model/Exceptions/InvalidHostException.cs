/*
 * Exception type carrying no message or extra data of its own.
 */
using System;
using ServerCheck.Plugin;

namespace ServerCheck.Model.Exceptions
{
    internal class InvalidHostException : Exception
    {
        public InvalidHostException() { 
        }
    }
}
