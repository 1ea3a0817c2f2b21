/*
 * Pairs a result flag with an optional message. Built from an exception, it holds false and that
 * exception's message, or null when the exception is null.
 */
using System;

namespace Common.Model.Internal
{
    [Serializable]
    public class BooleanResponse
    {
        public bool Result { get; set; }
        public string Message { get; set; }

        public BooleanResponse(bool result, string message = null)
        {
            Result = result;
            Message = message;
        }

        public BooleanResponse(Exception ex) : this(false, ex?.Message)
        {
        }
    }
}
