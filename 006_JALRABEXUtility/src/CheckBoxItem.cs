namespace JALRABEX.Utility
{
    /// <summary>
    /// A list item that shows DisplayValue and carries HiddenValue. ToString returns an empty
    /// string when DisplayValue is null.
    /// </summary>
    public class CheckBoxItem<K, V>
    {
        public CheckBoxItem(K displayValue, V hiddenValue)
        {
            this.DisplayValue = displayValue;
            this.HiddenValue = hiddenValue;
        }

        public K DisplayValue { get; private set; }

        public V HiddenValue { get; private set; }

        public override string ToString()
        {
            return DisplayValue == null ? "" : DisplayValue.ToString();
        }
    }
}
