/*
 * Validates one property against another property of the same object. It passes only when the
 * first is strictly less than or strictly greater than the second, as the chosen ValueComparison
 * says. IsValid finds the other property by name through reflection, then branches on the runtime
 * type of the value to compare DateTimeOffset, DateTime, long or int. A null on either side counts
 * as success, so presence is checked only by [Required]. Any other value type fails with "Unknown
 * value type".
 */
namespace Server.Helmets.Inspections.SDK.Models.Validations
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Server.Helmets.Inspections.SDK.Enums;

    /// <summary>
    /// Allowed on properties only. The request models put it on the later bound and name the
    /// earlier bound.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataCompareAttribute : ValidationAttribute
    {
        /// <summary>
        /// Fixed at construction from the attribute arguments, for example nameof(From) and
        /// IsGreaterThan.
        /// </summary>
        private string CompareToFieldName { get; set; }
        private ValueComparison ComparisonOperator { get; set; }

        public DataCompareAttribute(string compareToFieldName, ValueComparison comparisonOperator)
        {
            this.CompareToFieldName = compareToFieldName;
            this.ComparisonOperator = comparisonOperator;
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success;
            }
            
            // GetProperty finds only a public property. A missing name makes compareField null,
            // the ?. then yields null, and validation passes.
            var compareField = validationContext.ObjectType.GetProperty(this.CompareToFieldName);
            var compareFieldValue = compareField?.GetValue(validationContext.ObjectInstance, null);
            
            if (compareFieldValue == null)
            {
                return ValidationResult.Success;
            }
            
            // For an int? or long? property, the boxed value's type is the underlying int or long,
            // so nullable members reach those branches.
            var valueType = value.GetType();

            if (valueType == typeof (DateTimeOffset))
            {
                var entityInstanceValue = (DateTimeOffset) value;
                // The unboxing cast requires the compared property to hold the same type; for
                // example, a DateTimeOffset compared to a DateTime would throw
                // InvalidCastException.
                var compareFromFieldValue = (DateTimeOffset)compareFieldValue;

                // Guarded cases come first. IsGreaterThan fails when the value is at or below the
                // other (for example, To equal to From), and IsLessThan fails when it is at or
                // above. The unguarded cases then return success.
                switch (ComparisonOperator)
                {
                    case ValueComparison.IsLessThan when entityInstanceValue >= compareFromFieldValue:
                    case ValueComparison.IsGreaterThan when entityInstanceValue <= compareFromFieldValue:
                        return new ValidationResult(this.ErrorMessage);
                    case ValueComparison.IsLessThan:
                    case ValueComparison.IsGreaterThan:
                        return ValidationResult.Success;
                }
            }

            if (valueType == typeof (DateTime))
            {
                var entityInstanceValue = (DateTime) value;
                var compareFromFieldValue = (DateTime) compareFieldValue;

                switch (ComparisonOperator)
                {
                    case ValueComparison.IsLessThan when entityInstanceValue >= compareFromFieldValue:
                    case ValueComparison.IsGreaterThan when entityInstanceValue <= compareFromFieldValue:
                        return new ValidationResult(this.ErrorMessage);
                    case ValueComparison.IsLessThan:
                    case ValueComparison.IsGreaterThan:
                        return ValidationResult.Success;
                }
            }

            if (valueType == typeof (long))
            {
                var entityInstanceValue = (long) value;
                var compareFromFieldValue = (long)compareFieldValue;

                switch (ComparisonOperator)
                {
                    case ValueComparison.IsLessThan when entityInstanceValue >= compareFromFieldValue:
                    case ValueComparison.IsGreaterThan when entityInstanceValue <= compareFromFieldValue:
                        return new ValidationResult(this.ErrorMessage);
                    case ValueComparison.IsLessThan:
                    case ValueComparison.IsGreaterThan:
                        return ValidationResult.Success;
                }
            }

            if (valueType == typeof (int))
            {
                var entityInstanceValue = (int) value;
                var compareFromFieldValue = (int)compareFieldValue;

                switch (ComparisonOperator)
                {
                    case ValueComparison.IsLessThan when entityInstanceValue >= compareFromFieldValue:
                    case ValueComparison.IsGreaterThan when entityInstanceValue <= compareFromFieldValue:
                        return new ValidationResult(this.ErrorMessage);
                    case ValueComparison.IsLessThan:
                    case ValueComparison.IsGreaterThan:
                        return ValidationResult.Success;
                }
            }

            // Reached for types outside the four branches, such as string or decimal, and returns
            // a failed result rather than throwing.
            return new ValidationResult("Unknown value type");
        }
    }
}
