namespace BMCommonInterfaces.Pair
{
    /// <summary>
    /// Represents a pair (anonymous variable pair)
    /// </summary>
    public interface IPair<out V,out S>
    {
        /// <summary>
        /// Both parameters are covariant, so an IPair&lt;string,string&gt; can be used as an
        /// IPair&lt;object,object&gt;.
        /// </summary>
        V Val { get; }
        S State { get; }
    }
}
