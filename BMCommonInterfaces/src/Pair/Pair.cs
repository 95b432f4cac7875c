/*
 * Holds a value and an attached state together, set at construction and readable through this
 * class or the covariant IPair interface.
 */
using System;

namespace BMCommonInterfaces.Pair
{
    /*
     * A pair(Tuple) object that holds attached value (ie. pair object)
     */
    public class Pair<V,S> :IPair<V,S>
    {
        private S _state;
        private V _val;

        public S State
        {
            get { return _state; }
            // Setters are private, so only the constructor assigns them.
            private set { _state = value; }
        }

        public V Val
        {
            get { return _val; }
            private set { _val = value; }
        }
        public Pair(V val, S state)
        {
            Val = val;
            State = state;
        }

        /// <summary>
        /// Explicit implementations forward to the public properties.
        /// </summary>
        V IPair<V, S>.Val
        {
            get { return Val; }
        }

        S IPair<V, S>.State
        {
            get { return State; }
        }
    }
}
