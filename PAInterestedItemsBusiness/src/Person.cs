/*
 * Holds a basket holder's name plus NotNullName, a delegate field the add-item rule chain calls;
 * it returns Success for a non-empty name and a failure message otherwise.
 */
using PAInterestedItemsBusiness.Rules.Engine;
using System;

namespace PAInterestedItemsBusiness
{
    public class Person
    {
        public String Name { get; set; }
        internal Person() { }

        public Func<Person, ValidationResult> NotNullName = (x) =>
        {
            if (!String.IsNullOrEmpty(x.Name)) 
                return ValidationResult.Success;
            else
                return ValidationResult.Failure("ga iets fout met naam");
        };
    }
}
