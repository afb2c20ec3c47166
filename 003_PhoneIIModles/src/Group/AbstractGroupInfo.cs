/*
 * Base data holder for a group: an Id, a Name and a RecordCount, each a plain get/set property
 * over a private field with no checks.
 */
using PhoneIIModles.DataTools;
using System;

namespace PhoneIIModles.Group
{
    public abstract class AbstractGroupInfo
    {
        private Guid _id;
        private string _name;
        private int _recordCount;

        public AbstractGroupInfo()
        {
        }

        /// <summary>
        /// Stores the three values as given; a null name or a negative count is accepted.
        /// </summary>
        public AbstractGroupInfo(Guid id, string name, int recordCount)
        {
            _id = id;
            _name = name;
            _recordCount = recordCount;
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int RecordCount
        {
            get { return _recordCount; }
            set { _recordCount = value; }
        }


    }


}
