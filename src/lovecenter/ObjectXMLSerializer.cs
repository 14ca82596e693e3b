using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

/// <summary>
/// 对象与 XML 字符串互转。XmlSerializer 不支持 Dictionary(婚礼计划的任务表是 List&lt;Dictionary&lt;string,string&gt;&gt;)，
/// 故用 DataContractSerializer。
/// </summary>
public static class ObjectXMLSerializer<T>
{
    public static string Serialize(T value)
    {
        StringBuilder sb = new StringBuilder();
        using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            new DataContractSerializer(typeof(T)).WriteObject(writer, value);
        return sb.ToString();
    }

    public static T Deserialize(string xml)
    {
        using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
    }
}
