/*
 * Adds a single IsServerClient flag to the members inherited from Models.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class TokenModel : Models
    {
        public bool IsServerClient { get; set; }
    }
}
