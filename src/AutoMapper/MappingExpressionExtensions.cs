using AutoMapper;

namespace CORE.BackOffice.UI.AutoMapper
{
    public static class MappingExpressionExtensions
    {
        /// <summary>
        /// Ignores every destination member that the map does not configure with ForMember.
        /// </summary>
        public static IMappingExpression<TSource, TDestination> IgnoreAllUnmapped<TSource, TDestination>(
            this IMappingExpression<TSource, TDestination> expression)
        {
            expression.ForAllOtherMembers(opt => opt.Ignore());
            return expression;
        }
    }
}
