/*
 * Insured item with an extra option string besides the base fields.
 */
using System;

namespace PAInterestedItemsBusiness
{
    public class SureItem : BaseInsuranceItem
    {
        public String ExtraOption { get; set; }
    }
}
