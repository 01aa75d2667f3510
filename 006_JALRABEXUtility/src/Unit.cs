using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Variable which stores Unit.
    /// </summary>
    [TypeConverter(typeof(UnitConverter))]
    public struct Unit
    {
        /// <summary>
        /// A length in one of the UnitTypes, with pixels as the common base for every conversion.
        /// </summary>
        private decimal _value;
        private UnitTypes _type;

        /// <summary>
        /// Constructor: Create a new instance of this class.
        /// </summary>
        public Unit(decimal value, UnitTypes type)
        {
            _value = value;
            _type = type;
        }

        /// <summary>
        /// Get and set the value of the Unit.
        /// </summary>
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Get and set the type of the Unit.
        /// </summary>
        public UnitTypes Type
        {
            get { return _type; }
            set
            {
                // Changing Type converts the stored value so the physical length stays the same.
                // For example, 1 In set to Cm becomes 2.54.
                Value = To(value).Value;//Conver to and store value for new unit type.
                _type = value;
            }
        }

        /// <summary>
        /// Get number of pixel per Unit in form ( numberOfPixel / OneUnit ).
        /// </summary>
        /// <param name="unitType">UnitTypes</param>
        /// <returns>Return number of pixel per Unit.</returns>
        public decimal GetPixelPer(UnitTypes unitType)
        {
            // Pixels per unit assume 96 pixels per inch. Cm gives 96 / 2.54 ≈ 37.8, Mm gives ≈
            // 3.78, and any other type, including Px, counts as 1.
            switch (unitType)
            {
                case UnitTypes.Cm:
                    return this.GetPixelPer(UnitTypes.In) / 2.54M;
                case UnitTypes.In:
                    return 96;
                case UnitTypes.Mm:
                    return this.GetPixelPer(UnitTypes.Cm) / 10;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Convert Unit value with respect to provided type.
        /// </summary>
        /// <param name="unitType">UnitTypes</param>
        /// <returns>Unit of new UnitTypes.</returns>
        public Unit To(UnitTypes unitType)
        {
            // Converts through pixels. For example, 10 Mm is 10 × 3.78 ≈ 37.8 px, and dividing by
            // 96 gives ≈ 0.3937 In.
            return new Unit(this.Value * this.GetPixelPer(this.Type) / this.GetPixelPer(unitType), unitType);
        }

        /// <summary>
        /// Override ToString function of the class.
        /// </summary>
        /// <returns>Value of Unit.</returns>
        public override string ToString()
        {
            return string.Format("{0}", this.Value.ToString());
        }

        public Unit UnitConvertTo(decimal aValue, UnitTypes aFromUnit, UnitTypes aToUnit)
        {
            Unit unit = new Unit(aValue, aFromUnit);
            return unit.To(aToUnit);
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 gives 2. A value outside the int range throws
        /// OverflowException.
        /// </summary>
        public int ToInt32()
        {
            return (int)Value;
        }
    }

    /// <summary>
    /// Type converter to convert properties.
    /// </summary>
    public class UnitConverter : TypeConverter
    {

        /// <summary>
        /// Determine if we can convert from Type = string.
        /// </summary>
        /// <returns>true for Type = string.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;

            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>
        /// Determine if we can convert to Type = string.
        /// </summary>
        /// <returns>true for Type = string.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string)) return true;

            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// Convert value to type dpecified in . (Type require to save the value.)
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string stringValue = value as string;
                decimal dValue = -1;

                // Expects a number followed by a two-letter unit suffix, for example "12.5Cm". The
                // suffix is matched case-insensitively. A string shorter than 2 characters throws
                // from Remove.
                if (decimal.TryParse(stringValue.Remove(stringValue.Length - 2, 2), out dValue))
                    return new Unit(dValue, (UnitTypes)System.Enum.Parse(typeof(UnitTypes), stringValue.Substring(stringValue.Length - 2, 2), true));
                throw new Exception("Property value is not correct. ( { ±5.0 × 10-324 to ±1.7 × 10308 } { Cm | Px | In | Mm } )");
            }

            return base.ConvertFrom(context, culture, value);
        }
        /// <summary>
        /// Convert value to type dpecified in . (Type require to show the value.)
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Writes the number through Unit.ToString followed by the unit suffix, so a round
            // trip through ConvertFrom reads it back.
            if (destinationType == typeof(string)) return value is Unit ? value.ToString() + ((Unit)value).Type.ToString() : value.ToString();

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
