using System;

namespace AlsaTec.Classes.General
{
    /// <summary>
    /// Turns an exception into one log line, inner exceptions included.
    /// </summary>
    public static class ExceptionReader
    {
        public static string GetExceptionMessage(Exception ex, string action)
        {
            string message = "Error " + action + ": " + ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                message += " -> " + inner.Message;
            return message;
        }
    }
}
