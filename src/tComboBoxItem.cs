namespace BioLogViewer
{
    /// <summary>
    /// A filter entry of a combo box: the record types it lists, its filter expression and the
    /// text it shows.
    /// </summary>
    public class tComboBoxItem
    {
        public int[] IntValues;
        public string Filter;
        public string Text;

        public tComboBoxItem(int[] AIntValues, string AFilter, string AText)
        {
            IntValues = AIntValues;
            Filter = AFilter;
            Text = AText;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
