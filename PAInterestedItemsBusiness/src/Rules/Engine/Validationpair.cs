/*
 * Composes validation rules into a chain of delegates, each taking an input and returning a pair
 * of the current value and a shared error collector. Init pairs the input with a fresh
 * ValidationResults. Each Then wraps the previous delegate, either appending a failing rule's
 * message or projecting to a new value while keeping the same collector. No rule runs until the
 * final delegate is invoked, and each invocation starts a new collector.
 */
using System;
using System.Collections.Generic;

namespace PAInterestedItemsBusiness.Rules.Engine
{
    public interface IValidationPair<out V, out S>
    {
        V Val { get; }
        S State { get; }
    }
    
    
    public class ValidationPair<V, S> : IValidationPair<V, S>
    {
        private S _state;
        private V _val;
        
        public S State
        {
            get { return _state; }
            private set { _state = value; }
        }

        public V Val
        {
            get { return _val; }
            private set { _val = value; }
        }

        public ValidationPair(V val, S state)
        {
            Val = val;
            State = state;
        }

        V IValidationPair<V, S>.Val
        {
            get { return Val; }
        }

        S IValidationPair<V, S>.State
        {
            get { return State; }
        }
    }

    public static class ValidationPair
    {
        public delegate IValidationPair<V, ValidationResults> ToValidationPaired<in I, out V, out ValidationResults>(I i);

        public static ToValidationPaired<I, I, ValidationResults> Init<I>()
        {
            return (i) => new ValidationPair<I, ValidationResults>(i, new ValidationResults());
        }

        public static ToValidationPaired<I, V, ValidationResults> Then<I, V>(this ToValidationPaired<I, V, ValidationResults> pair, Func<V, ValidationResult> func)
        {
            return (i) =>
                {
                    var p = pair(i);

                    // A null value skips this rule silently, so rules after a null projection add
                    // no errors.
                    if (p.Val == null) return p;

                    var result = func(p.Val);

                    // A null result counts as a pass; only an invalid result adds its message.
                    if (result != null && !result.Valid)
                    {
                        p.State.Errors.Add(result.Msg);
                    }

                    return p;
                };
        }

        /// <summary>
        /// Projection overload: applies only while the value is still of the input type, replacing
        /// it and carrying the same error collector forward; a null value projects to default(V).
        /// </summary>
        public static ToValidationPaired<I, V, ValidationResults> Then<I, V>(this ToValidationPaired<I, I, ValidationResults> pair, Func<I, V> func)
        {
            return (i) =>
                {
                    var p = pair(i);

                    if (p.Val == null) return new ValidationPair<V, ValidationResults>(default(V), p.State);

                    return new ValidationPair<V, ValidationResults>(func(p.Val), p.State);
                };
        }

        /// <summary>
        /// The list function receives the original input, not the current value; func runs on every
        /// element and each failure appends its own message.
        /// </summary>
        public static ToValidationPaired<I, V, ValidationResults> Then<I, V, W>(this ToValidationPaired<I, V, ValidationResults> pair, Func<I, IEnumerable<W>> list, Func<W, ValidationResult> func)
        {
            return (i) =>
            {
                var p = pair(i);

                if (p.Val == null) return p;

                foreach (var v in list(i))
                {
                    var result = func(v);

                    if (result != null && !result.Valid)
                    {
                        p.State.Errors.Add(result.Msg);
                    }

                }


                return p;
            };
        }


        /// <summary>
        /// Runs the whole chain on the input and hands back its collected messages.
        /// </summary>
        public static IEnumerable<string> ReturnErrors<I, V>(this ToValidationPaired<I, V, ValidationResults> pair, I input)
        {
            return pair(input).State.TheErrors;
        }
    }

   
}
