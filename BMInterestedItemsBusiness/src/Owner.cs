/*
 * Basket owner whose name rule is a per-instance delegate field; the internal constructor limits
 * creation to this assembly.
 */
using System;
using BMInterestedItemsBusiness.Rules.Engine;

namespace BMInterestedItemsBusiness
{
    public class Owner
    {
        internal Owner()
        {
        }

        public string Name
        { get; set; }
        /// <summary>
        /// A null or empty name fails with the message below.
        /// </summary>
        public Func<Owner, ValidationResult> NotNullName = x => !string.IsNullOrEmpty(x.Name)?ValidationResult.Success:ValidationResult.Failure("The owner of the basket has no name!");
    }

}
