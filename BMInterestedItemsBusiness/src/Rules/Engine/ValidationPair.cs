/*
 * Builds validation pipelines as functions from an input to a pair of the current value and an
 * error accumulator. Init pairs the input with fresh state. Each Bind wraps the previous step to
 * either record a rule failure or switch the value being checked. Return turns the chain into a
 * function that yields the collected messages.
 */
using System;
using System.Collections.Generic;
using BMCommonInterfaces.Pair;

namespace BMInterestedItemsBusiness.Rules.Engine
{
    public static class ValidationPair
    {
		
        public delegate IPair<V, ValidationResults> ToValidationPaired<in I, out V, out ValidationResults>(I i);

        /// <summary>
        /// createState runs on every call of the resulting function, so each validation starts with
        /// an empty error list.
        /// </summary>
        public static ToValidationPaired<I, I, ValidationResults> Init<I>(Func<ValidationResults> createState)
        {
            return i => new Pair<I, ValidationResults>(i, createState());
        }

		#region Bind order

		public static ToValidationPaired<I, V, ValidationResults> Bind<I, V>(this ToValidationPaired<I, V, ValidationResults> pair, Func<V, ValidationResult> func)
		{
			return i =>
			{
				IPair<V, ValidationResults> res = pair(i);

				// A null current value skips the rule and passes the pair on unchanged.
				if (res.Val == null)
				{
					return res;
				}

				ValidationResult rules = func(res.Val);
				// A null result counts as passing; only invalid results add their message.
				if (rules != null && !rules.Valid)
					res.State.Errors.Add(rules.Msg);
				return res;
			};
		}

		public static ToValidationPaired<I, V, ValidationResults> Bind<I, V>(this ToValidationPaired<I, I, ValidationResults> pair, Func<I, V> func)
		{
			return i =>
			       	{
			       		IPair<I, ValidationResults> res = pair(i);

			       		if (res.Val == null)
			       			return new Pair<V, ValidationResults>(default(V), res.State);
			       		// Moves the pipeline to a derived value while keeping the same error
			       		// state. A null value becomes default(V), so later rule steps skip.
			       		return new Pair<V, ValidationResults>(func(res.Val), res.State);
			       	};
		}

		public static ToValidationPaired<I, V, ValidationResults> Bind<I, V, W>(this ToValidationPaired<I, V, ValidationResults> pair, Func<I, IEnumerable<W>> list, Func<W, ValidationResult> func)
		{
			return i =>
			{
				IPair<V, ValidationResults> res = pair(i);

				if (res.Val == null)
				{
					return res;
				}

				// The list comes from the original input, not the current value, and a failure is
				// recorded for every failing item.
				foreach (W item in list(i))
				{
					ValidationResult x = func(item);
					if (x != null && !x.Valid)
						res.State.Errors.Add(x.Msg);
				}
				return res;
			};
		}
		#endregion Bind order

		public static Func<I, IEnumerable<string>> Return<I, V>(this ToValidationPaired<I, V, ValidationResults> pair)
        {
           // Reading TheErrors clears the state, but each call builds its own state, so messages
           // do not carry over between calls.
           return i => pair(i).State.TheErrors;
        }
 
    }
}
