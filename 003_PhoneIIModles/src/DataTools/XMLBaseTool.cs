/*
 * A generic record store kept in one XML file. The constructor loads the whole file into an
 * in-memory tree, and each direct child of the root counts as one record. The two delegates passed
 * in convert between records and elements. Queries keep the children that pass IsRight, which
 * needs every filter to equal one child element's text. Add, Remove and Update change the tree and
 * then write the whole tree back to the same path, so the file matches after each call. AddFile
 * makes an empty file for a later instance to load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PhoneIIModles.DataTools
{
    /// <summary>
    /// xml数据存储工具的基类（不与具体类耦合）
    /// </summary>
    /// <typeparam name="T">要获取的类型</typeparam>
    public class XMLBaseTool<T> : IDataTool<T>
    {       
        /// <summary>
        /// 文件路径
        /// </summary>
        private string _path;     

        /// <summary>
        /// xml文件的根
        /// </summary>
        private XElement _root;

        /// <summary>
        /// 映射成对象的方法
        /// </summary>
        private ToObject<T> _toObject;

        /// <summary>
        /// 映射成xml的方法
        /// </summary>
        private ToElement<T> _toElement;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="toObject">映射成对象的方法</param>
        /// <param name="toElement">映射成xml的方法</param>
        public XMLBaseTool(string path, ToObject<T> toObject, ToElement<T> toElement)
        {
            _path = path;
            // The file is parsed once, here. Later reads use this tree and do not see changes
            // another instance saves to the same path. XElement.Load throws if the file is missing
            // or is not well-formed XML, so the file must already exist, for example from AddFile.
            _root = XElement.Load(path);
            _toObject = toObject;
            _toElement = toElement;
        }

        /// <summary>
        /// 获取文件的根
        /// </summary>
        /// <returns>文件的根</returns>
        public XElement GetRoot()
        {
            // This returns the live tree, not a copy. Edits made through it change what later
            // queries see, but they reach the file only at the next Save from a method that
            // changes data.
            return _root;
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns>获取到的所有集合</returns>
        public virtual List<T> GetAll()
        {
            List<T> list = new List<T>();
            IEnumerable<XElement> elements = new List<XElement>();
            if (_root != null)
            {
                // Only direct children of the root are records; their own children are the fields
                // that _toObject reads. Records come back in document order.
                elements = _root.Elements();
                foreach (XElement item in elements)
                {
                    list.Add(_toObject(item));
                }
            }
            return list;
        }

        /// <summary>
        ///  获取所有（通过筛选器）
        /// </summary>
        /// <param name="filter">筛选器</param>
        /// <returns>获取到的所有集合</returns>
        public virtual List<T> GetByFilter(List<FilterInfo> filter)
        {
            List<T> list = new List<T>();
            IEnumerable<XElement> elements = new List<XElement>();
            if (_root != null)
            {
                // The query is lazy, so IsRight runs on each child as the foreach pulls it. With
                // an empty filter list every child passes, which gives the same result as GetAll.
                elements = from element in _root.Elements() where IsRight(element, filter) select element;
                foreach (XElement item in elements)
                {
                    list.Add(_toObject(item));
                }
            }
            return list;
        }

        /// <summary>
        /// 得到第一个对象（通过筛选器）
        /// </summary>
        /// <param name="filter">筛选器</param>
        /// <returns>得到的对象</returns>
        public virtual T GetFirstOrDefault(List<FilterInfo> filter)
        {
            T t = default(T);
            XElement element;
            if (_root != null)
            {
                // FirstOrDefault stops at the first match. When nothing matches, t stays
                // default(T), which is null for a class such as RecordInfo.
                element = (from e in _root.Elements() where IsRight(e, filter) select e).FirstOrDefault();
                if (element != null)
                {
                    t = _toObject(element);
                }
            }
            return t;
        }

        /// <summary>
        /// 得到符合要求的对象数（通过筛选器）
        /// </summary>
        /// <param name="filter">筛选器</param>
        /// <returns>得到的个数</returns>
        public virtual int GetCount(List<FilterInfo> filter)
        {
            int count = 0;
            if (_root != null)
            {
                // This counts matches with the same filter test but never calls _toObject, so no
                // objects are built.
                count = (from element in _root.Elements() where IsRight(element, filter) select element).Count();
            }
            return count;
        }

        /// <summary>
        /// 判断是否符合过滤器的规定
        /// </summary>
        /// <param name="element">判断的对象</param>
        /// <param name="filters">过滤器</param>
        /// <returns>是否符合过滤器的规定</returns>
        private bool IsRight(XElement element,List<FilterInfo> filters)
        {
            // Starting at true makes the test an AND over all filters, and an empty list matches
            // everything. Example: filters Name=Li and QQ=1 pass only elements where both texts
            // are equal.
            bool res = true;
            foreach (var filter in filters)
            {
                // Because of &&, the lookups for later filters are skipped once one filter fails.
                // The comparison is exact, case-sensitive string equality. Each filter name that
                // gets tested must be a child of the element, or Element returns null before Value
                // is read.
                res = res && (element.Element(filter.FilterName).Value == filter.FilterValue.ToString());
            }
            return res;
        }

        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="item">添加的对象</param>
        public virtual void Add(T item)
        {
            if (_root != null)
            {
                // The new element goes after the existing children. There is no check for
                // duplicates, so adding the same record twice stores two copies.
                _root.Add(_toElement(item));
            }
            Save();
        }

        /// <summary>
        /// 批量添加对象
        /// </summary>
        /// <param name="itemList">添加的对象集合</param>
        public virtual void Add(List<T> itemList)
        {
            if (_root != null)
            {
                // All items are appended first, then Save runs once, so the file is written once
                // for the whole batch.
                foreach (var item in itemList)
                {
                    _root.Add(_toElement(item));
                }
            }
            Save();
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="filterList">筛选器</param>
        public virtual void Remove(List<FilterInfo> filterList)
        {
            if (_root != null)
            {
                var elements = from element in _root.Elements() where IsRight(element, filterList) select element;
                // The Remove extension over the query detaches every matching element. With an
                // empty filter list, that means every record.
                elements.Remove();
                Save();
            }
        }

        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="filterList">筛选器</param>
        /// <param name="model">要修改为的对象</param>
        public virtual void Update(List<FilterInfo> filterList, T model)
        {
            if (_root != null)
            {
                // ToList fixes the set of matches before anything is replaced, because ReplaceWith
                // changes the same child list the lazy query would still be walking.
                var elements = (from element in _root.Elements() where IsRight(element, filterList) select element).ToList();

                foreach (var item in elements)
                {
                    // Each match is replaced in place, so its position in the file is kept. When
                    // several elements match, all of them become copies of model, including its
                    // Id.
                    item.ReplaceWith(_toElement(model));
                }
                Save();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            // This overwrites the file at _path with the full tree.
            _root.Save(_path);
        }

        /// <summary>
        /// 添加一个空白数据库
        /// </summary>
        /// <param name="rootName">根名（类名）</param>
        /// <param name="filePath">文件路径</param>
        public static void AddFile(string rootName, string filePath)
        {
            // The new file holds only an empty root named rootName, so GetAll on it returns an
            // empty list. XElement.Save overwrites any file already at filePath.
            XElement root = new XElement(rootName);
            root.Save(filePath);
        }

    }
}
