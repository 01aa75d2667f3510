/*
 * Abstract base for validation attributes placed on fields or properties. A subclass decides
 * validity in IsValid and may set ErrorMessage for callers to read.
 */
using System;

namespace JALRABEX.Utility
{
    /// <summary>
    /// This will be base for the attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public abstract class RuleBaseAttribute : Attribute
    {
        private string _errorMessage;
        public abstract Boolean IsValid(object dataObject);

        public string ErrorMessage
        {
            get { return _errorMessage; }
            // Only subclasses can set the message; others can read it.
            protected set { _errorMessage = value; }
        }
    }
}
