/*
 * Storage contract for records of type T: list, filter, count, add, remove and overwrite, with
 * records chosen by a list of FilterInfo.
 */
using System.Collections.Generic;

namespace PhoneIIModles.DataTools
{
    public interface IDataTool<T>
    {
        List<T> GetAll();
        List<T> GetByFilter(List<FilterInfo> filter);
        T GetFirstOrDefault(List<FilterInfo> filter);
        int GetCount(List<FilterInfo> filter);
        void Add(T item);
        void Remove(List<FilterInfo> filter);
        void Update(List<FilterInfo> filter, T item);
    }
}
