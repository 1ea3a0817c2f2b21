/*
 * Builds combined predicate expressions by merging two lambdas into one body that uses the first
 * lambda's parameters, giving a single expression tree rather than two delegates.
 * ParameterRebinder performs the substitution by walking the second body and swapping each mapped
 * parameter.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Common.Helper
{
    public static class DBUtility
    {
        public static Expression<T> Compose<T>(this Expression<T> first, Expression<T> second,
            Func<Expression, Expression, Expression> merge)
        {
            // Pairs parameters by position, mapping the second lambda's i-th parameter to the
            // first's, so the second lambda needs at least as many parameters as the first. For x
            // => x.A > 1 and y => y.B < 5 joined with AndAlso, the result is x => x.A > 1 && x.B <
            // 5.
            var map = first.Parameters
                .Select((f, i) => new {f, s = second.Parameters[i]})
                .ToDictionary(p => p.s, p => p.f);
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }

        public static Expression<Func<T, bool>> AndAlso<T>(this Expression<Func<T, bool>> first,
            Expression<Func<T, bool>> second, bool isOrElse = false)
        {
            // isOrElse switches the join from && to ||.
            return isOrElse
                ? first.Compose(second, Expression.OrElse)
                : first.Compose(second, Expression.AndAlso);
        }

        public static Expression<Func<T, bool>> OrElse<T>(this Expression<Func<T, bool>> first,
            Expression<Func<T, bool>> second, bool isOrElse = false)
        {
            return first.Compose(second, Expression.OrElse);
        }
    }

    public class ParameterRebinder : ExpressionVisitor
    {
        private readonly System.Collections.Generic.Dictionary<ParameterExpression, ParameterExpression> map;

        public ParameterRebinder(System.Collections.Generic.Dictionary<ParameterExpression, ParameterExpression> map)
        {
            this.map = map ?? new System.Collections.Generic.Dictionary<ParameterExpression, ParameterExpression>();
        }

        public static Expression ReplaceParameters(System.Collections.Generic.Dictionary<ParameterExpression, ParameterExpression> map, Expression exp)
        {
            return new ParameterRebinder(map).Visit(exp);
        }

        protected override Expression VisitParameter(ParameterExpression p)
        {
            ParameterExpression replacement;
            // Parameters absent from the map are visited unchanged, and so is every parameter when
            // the map was null.
            if (map.TryGetValue(p, out replacement))
            {
                p = replacement;
            }
            return base.VisitParameter(p);
        }
    }
}
