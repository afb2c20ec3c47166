using System.Xml.Linq;

namespace PhoneIIModles.DataTools
{
    /// <summary>
    /// 映射成XML
    /// </summary>
    /// <typeparam name="T">要映射的类型</typeparam>
    /// <param name="t">要映射的对象</param>
    /// <returns>映射成的Xml对象</returns>
    public delegate XElement ToElement<T>(T t);

    /// <summary>
    /// 映射成最初对象
    /// </summary>
    /// <typeparam name="T">要映射的类型</typeparam>
    /// <param name="element">要映射成的xml对象</param>
    /// <returns>映射成的最初对象</returns>
    public delegate T ToObject<T>(XElement element);

}
