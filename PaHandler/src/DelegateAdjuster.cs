/*
 * Adapts a handler that takes a derived type into an Action over the base type by compiling an
 * expression tree that casts the argument.
 */
using System;
using System.Linq.Expressions;

namespace PaHandler
{
    class DelegateAdjuster
    {
        public static Action<BaseT> CastArgument<BaseT, DerivedT>(Expression<Action<DerivedT>> source) where DerivedT : BaseT
        {
            if (typeof(DerivedT) == typeof(BaseT))
            {
                return (Action<BaseT>)(Delegate)source.Compile();
            }
            var sourceParameter = Expression.Parameter(typeof(BaseT), "source");
            // The Convert node throws InvalidCastException when the call runs if the argument is
            // not a DerivedT.
            var instanceExpression = Expression.Invoke(source, Expression.Convert(sourceParameter, typeof(DerivedT)));
            var result = Expression.Lambda<Action<BaseT>>(instanceExpression, sourceParameter);
            return result.Compile();
        }
    }
}
