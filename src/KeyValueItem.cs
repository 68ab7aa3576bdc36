/*
 * Value-type pair of two strings, a key and its value.
 */
namespace RetouchHelper
{
    public struct KeyValueItem
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
