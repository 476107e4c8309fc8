/*
 * Turns query-building enums into SQL fragments through Compile extension methods: comparison
 * modes become a full "left op right" condition, join modes a JOIN keyword, logic modes AND or OR,
 * and sort directions ASC or DESC. Each method maps its enum value through a switch and falls back
 * to a default when the value has no case. Only the case-insensitive LIKE reaches outside this
 * class: it asks DataContext.ProviderFactory for a DbFormatter to get the provider's upper-case
 * function.
 */
namespace MiveRo.Framework.Data.Code
{
    internal static class CodeHelper
    {
        #region ConditionModes Extender

        public static string Compile(this ConditionModes eMode, string sLeftOperand, string sRightOperand)
        {
            // Any mode without a case keeps "=", so an unknown value compiles as an equality test.
            string sConditionOperator = "=";
            switch (eMode)
            {
                case ConditionModes.Equals:
                    sConditionOperator = "=";
                    break;
                case ConditionModes.Greater:
                    sConditionOperator = ">";
                    break;
                case ConditionModes.GreaterEquals:
                    sConditionOperator = ">=";
                    break;
                case ConditionModes.Less:
                    sConditionOperator = "<";
                    break;
                case ConditionModes.LessEquals:
                    sConditionOperator = "<=";
                    break;
                case ConditionModes.Like:
                    sConditionOperator = "LIKE";
                    break;
                case ConditionModes.InsensitiveLike:
                    sConditionOperator = "LIKE";
                    break;
                case ConditionModes.NotEquals:
                    sConditionOperator = "<>";
                    break;
                case ConditionModes.Is:
                    sConditionOperator = "IS";
                    break;
                case ConditionModes.IsNot:
                    sConditionOperator = "IS NOT";
                    break;
            }

            // Both sides are wrapped in the provider's upper function so the match ignores letter
            // case: with UpperFunc "UPPER", as SqlFormatter gives, (InsensitiveLike, "Name",
            // "@Name") becomes "UPPER(Name) LIKE UPPER(@Name)".
            if (eMode == ConditionModes.InsensitiveLike)
            {
                DbFormatter oFormatter = DbProivderExtender.CreateFormatter(DataContext.ProviderFactory);
                return string.Format("{3}({0}) {1} {3}({2})", sLeftOperand, sConditionOperator, sRightOperand, oFormatter.UpperFunc);
            }
            else
                return string.Format("{0} {1} {2}", sLeftOperand, sConditionOperator, sRightOperand);
        }

        #endregion
        #region JoinModes Extender

        public static string Compile(this JoinModes eJoinMode)
        {
            string sJoinString = string.Empty;
            switch (eJoinMode)
            {
                case JoinModes.Inner:
                    sJoinString = "INNER ";
                    break;
                case JoinModes.LeftOuter:
                    sJoinString = "LEFT OUTER ";
                    break;
                case JoinModes.RightOuter:
                    sJoinString = "RIGHT OUTER ";
                    break;
                case JoinModes.Full:
                    sJoinString = "FULL ";
                    break;
            }

            // A mode without a case leaves the prefix empty, giving a bare "JOIN"; LeftOuter gives
            // "LEFT OUTER JOIN".
            return sJoinString + "JOIN";
        }

        #endregion
        #region LogicModes Extender

        public static string Compile(this LogicModes eMode)
        {
            string sLogicString = string.Empty;
            switch (eMode)
            {
                case LogicModes.And:
                    sLogicString = "AND";
                    break;
                case LogicModes.Or:
                    sLogicString = "OR";
                    break;
            }

            // A mode other than And or Or yields an empty string.
            return sLogicString;
        }

        #endregion
        #region SortModes Extender

        public static string Compile(this SortDirection eDirection)
        {
            string sDirectionString = string.Empty;
            switch (eDirection)
            {
                case SortDirection.Ascending:
                    sDirectionString = "ASC";
                    break;
                case SortDirection.Descending:
                    sDirectionString = "DESC";
                    break;
            }

            // A direction other than Ascending or Descending yields an empty string.
            return sDirectionString;
        }

        #endregion
    }
}
