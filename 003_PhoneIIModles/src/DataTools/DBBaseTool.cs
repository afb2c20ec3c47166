/*
 * Abstract base that declares every IDataTool<T> operation as abstract, so a subclass must supply
 * all seven storage operations itself.
 */
using System.Collections.Generic;

namespace PhoneIIModles.DataTools
{
    public abstract class DBBaseTool<T> : IDataTool<T>
    {
        /// <summary>
        /// Empty; derived tools do their setup in their own constructors.
        /// </summary>
        public DBBaseTool()
        {
        }

        public abstract List<T> GetAll();

        public abstract List<T> GetByFilter(List<FilterInfo> filter);

        public abstract T GetFirstOrDefault(List<FilterInfo> filter);

        public abstract int GetCount(List<FilterInfo> filter);

        public abstract void Add(T item);

        public abstract void Remove(List<FilterInfo> filter);

        public abstract void Update(List<FilterInfo> filter, T item);
    }
}
