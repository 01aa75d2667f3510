/*
 * Validates a value against a regular expression given to the attribute. Only strings are checked,
 * and any other value, null included, passes. ErrorMessage is cleared on each call and set again
 * only when a string fails to match.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

// MSDN - System.ComponentModel.DataAnnotations.ValidationAttribute (abstract)
// MSDN - System.ComponentModel.DataAnnotations.RegularExpressionAttribute

namespace JALRABEX.Utility
{
    public class PatternRuleAttribute : RuleBaseAttribute
    {
        private readonly string _pattern;

        public PatternRuleAttribute(string pattern)
        {
            this._pattern = pattern;
        }

        public override bool IsValid(object dataObject)
        {
            this.ErrorMessage = string.Empty;

            if (dataObject is string)
            {
                string stringExpression = (string)dataObject;
                // Regex.IsMatch succeeds if the pattern matches anywhere in the string, so a
                // full-string check needs ^ and $ in the pattern.
                if (Regex.IsMatch(stringExpression, this._pattern))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            this.ErrorMessage = string.Format("Property value is not valid!", dataObject);
            return false;
        }
    }
}
