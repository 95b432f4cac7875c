/*
 * Accumulates the failure messages of one validation pass.
 */
using System.Collections.Generic;

namespace BMInterestedItemsBusiness.Rules.Engine
{
    public class ValidationResults
    {
        internal List<string> Errors
        { get; set; }

        public ValidationResults()
        {
            Errors = new List<string>();
        }

        public List<string> TheErrors
        {
            get
            {
                // Returns a copy and empties the list, so a second read yields nothing until new
                // errors are added.
                List<string> Res = new List<string>(Errors);
                Errors.Clear();
                return Res;
            }
        }
    }
}
