/*
 * Outcome of one rule: whether it passed plus an optional message.
 */
using System;

namespace PAInterestedItemsBusiness.Rules.Engine
{
    public class ValidationResult
    {
        /// <summary>
        /// Success is one shared static instance; Failure builds a new invalid result for each
        /// message.
        /// </summary>
        public static ValidationResult Success = new ValidationResult(true);
        public static Func<String, ValidationResult> Failure = (x) => new ValidationResult(false, x);
       
        public bool Valid { get;private set; }

        public string Msg { get; private set; }

        public ValidationResult(bool valid)
        {
            Valid = valid;
            // An invalid result built without a message gets the default text; a valid one keeps
            // Msg null.
            if (!Valid) Msg = "Invalid";
        }
        public ValidationResult(bool valid,String msg)
        {
            Valid = valid;
            Msg = msg;
        }
    }
}
