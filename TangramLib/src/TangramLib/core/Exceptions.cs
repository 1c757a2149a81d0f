/*
 * Flattens an exception and its inner exceptions into text, one message per line, outermost first.
 */
using System;
using System.Text;

namespace TangramLib.core {
    public class Exceptions {

        public static string FormatMessage(Exception ex)
        {
            // Null yields an empty string rather than throwing.
            if (ex == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            Exception current = ex;
            while (current != null)
            {
                sb.AppendLine(current.Message);
                current = current.InnerException;
            }
            return sb.ToString();
        }

    }
}
