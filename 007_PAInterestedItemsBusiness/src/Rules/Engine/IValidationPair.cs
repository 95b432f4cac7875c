namespace PAInterestedItemsBusiness.Rules.Engine
{
}
