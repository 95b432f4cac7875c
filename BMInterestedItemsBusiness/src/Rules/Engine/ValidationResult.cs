/*
 * Outcome of one rule: a validity flag plus a message, with a shared Success instance and a
 * Failure factory.
 */
using System;

namespace BMInterestedItemsBusiness.Rules.Engine
{
    public class ValidationResult
    {
        public bool Valid
        { get; private set; }
        public string Msg
        { get; private set; }

        public ValidationResult(bool valid)
        {
            Valid = valid;
            // Failures built without a message get the generic text "Invalid"; a success leaves
            // Msg null.
            if(!Valid)
                Msg = "Invalid";
        }

        public ValidationResult(bool valid, string msg)
        {
            Valid = valid;
            Msg = msg;
        }

        public static ValidationResult Success = new ValidationResult(true);

        public static Func<string, ValidationResult> Failure = x => new ValidationResult(false, x);
    }
}
