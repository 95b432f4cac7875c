/*
 * Collects the error messages from one run of a rule chain.
 */
using System.Collections.Generic;

namespace PAInterestedItemsBusiness.Rules.Engine
{
    public class ValidationResults
    {
        internal List<string> Errors { get; set; }
        public ValidationResults()
        {
            Errors = new List<string>();
        }

        /// <summary>
        /// Reading returns a copy and clears the list, so a second read straight after yields an
        /// empty list.
        /// </summary>
        public List<string> TheErrors
        {
            get
            {
                var val =new List<string>(Errors);
                Errors.Clear();
                return val;
            }
        }

    }
}
