namespace PublicUntility
{
    /// <summary>
    /// 键-值对 for list controls (DisplayMember "Value", ValueMember "Key").
    /// </summary>
    public class ListItem
    {
        public ListItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }
        public string Value { get; private set; }
    }
}
