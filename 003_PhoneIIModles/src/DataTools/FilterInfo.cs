/*
 * A mutable name-value pair that the factories build to pick records; the name is a property name
 * taken with nameof, and the value is boxed as object.
 */
namespace PhoneIIModles.DataTools
{
    public class FilterInfo
    {
        private string _filterName;
        private object _filterValue;

        public FilterInfo(string filterName, object filterValue)
        {
            _filterName = filterName;
            _filterValue = filterValue;
        }

        public string FilterName
        {
            get { return _filterName; }
            set { _filterName = value; }
        }

        public object FilterValue
        {
            get { return _filterValue; }
            set { _filterValue = value; }
        }

    }
}
