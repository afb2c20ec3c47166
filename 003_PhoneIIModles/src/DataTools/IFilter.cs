namespace PhoneIIModles.DataTools
{
    public delegate T ToObject<T>(System.Xml.Linq.XElement element);
    public delegate System.Xml.Linq.XElement ToElement<T>(T obj);
}
