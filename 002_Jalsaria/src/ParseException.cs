/*
 * Exception type carrying only a message, handed unchanged to Exception.
 */
using System;

public class ParseException : Exception
{
    public ParseException(string message) : base(message) { }
}
