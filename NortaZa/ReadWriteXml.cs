/*
 * Reads values from the engine's XML files and writes single settings back, turning every failure
 * into an empty or false result instead of an exception. Paths under the engine folder start from
 * CommonData.sEngineHttp plus "fenreza/engine", while the list and table readers can also take a
 * full path. Every document is loaded with XmlResolver set to null, so external DTDs and entities
 * are not fetched. GetVersion parses a string, not a file. XMLToTree and GetCountXml let failures
 * through as exceptions, which their callers catch.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

public class ReadWriteXml
{
    public string ReadXml(string args, string element)
    {
        XmlDocument document;
        string value;
        string enginePath = null;
        value = null;
        document = null;
        XmlNode firstChild = null;
        enginePath = CommonData.sEngineHttp + "fenreza/engine";
        value = "";
        try
        {
            // Example: args x reads fenreza/engine\engine\x.xml under the sEngineHttp prefix; a
            // missing file returns an empty string without loading.
            if (File.Exists(enginePath + @"\engine\" + args + ".xml"))
            {
                document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(enginePath + @"\engine\" + args + ".xml");
                // FirstChild is the first node in the file, so the root element must come first;
                // after an XML declaration the lookup finds nothing, the access throws and the
                // result stays empty.
                firstChild = document.FirstChild;
                value = firstChild[element].InnerText;
            }
        }
        catch (Exception)
        {
        }
        return value;
    }
    /// <summary>
    /// 读取XML某些相同节点形成的列表
    /// </summary>
    /// <param name="path"></param>
    /// <param name="element"></param>
    /// <returns></returns>
    public IList ReadXmlLst(string path, string element)
    {
        int i;
        XmlNodeList pNodeLst;
        XmlDocument pXmlDoc;
        IList lst = null;
        pXmlDoc = null;
        pNodeLst = null;
        lst = new System.Collections.ArrayList();
        int pNodeCount = 0;
        try
        {
            pXmlDoc = new XmlDocument();
            pXmlDoc.XmlResolver = null;
            pXmlDoc.Load(path);
            // Matches every element with that tag at any depth, in document order; a load failure
            // leaves the list empty.
            pNodeLst = pXmlDoc.GetElementsByTagName(element);
            pNodeCount = pNodeLst.Count;
            for (i = 0; i < pNodeCount; i++)
            {
                lst.Add(pNodeLst[i].InnerText);
            }
        }
        catch (System.Exception)
        {
        }
        return lst;
    }
    /// <summary>
    /// 读取XML根节点下的子节点形成的列表
    /// </summary>
    /// <param name="engineName"></param>
    /// <param name="args"></param>
    /// <param name="element"></param>
    /// <returns></returns>
    public IList ReadXmlLst(string engineName, string args, string element)
    {
        int i;
        XmlNode root;
        XmlDocument pXmlDoc;
        IList lst;
        int pNodeCount;
        string enginePath = null;
        lst = null;
        pXmlDoc = null;
        root = null;
        enginePath = CommonData.sEngineHttp + "fenreza/engine";
        lst = new System.Collections.ArrayList();
        pNodeCount = 0;
        try
        {
            pXmlDoc = new XmlDocument();
            pXmlDoc.XmlResolver = null;
            pXmlDoc.Load(enginePath + @"/engine" + engineName + @"/" + args + ".xml");
            root = pXmlDoc.FirstChild;
            pNodeCount = root.ChildNodes.Count;
            for (i = 0; i < pNodeCount; i++)
            {
                lst.Add(root.ChildNodes[i].InnerText);
            }
        }
        catch (System.Exception)
        {
        }
        return lst;
    }
    public bool WriteUpdateXml(string args, string element, string value)
    {
        XmlTextWriter writer;
        string path = null;
        XmlDocument doc = null;
        XmlNode node = null;
        writer = null;
        path = CommonData.sEngineHttp + "fenreza/engine";
        // Settings live in the config folder: args m gives fenreza/engine\config\m.xml under the
        // prefix.
        path = path + @"\config\" + args + ".xml";
        try
        {
            if (File.Exists(path))
            {
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                // Takes the first element with that name at any depth; if there is none, setting
                // its text throws and the method returns false without saving.
                node = doc.SelectSingleNode("//" + element);
                node.InnerText = value;
                doc.Save(path);
            }
            else
            {
                // A missing file is created as a rootMail element holding one element with the
                // value, each on its own line and with no XML declaration; a missing config folder
                // makes this throw and return false.
                writer = new XmlTextWriter(path, null);
                writer.WriteStartElement("rootMail");
                writer.WriteWhitespace("\r\n");
                writer.WriteElementString(element, value);
                writer.WriteWhitespace("\r\n");
                writer.WriteEndElement();
                writer.Close();
            }
            // Reached after either branch, so true means the value was saved or the new file was
            // written.
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// 读取XML根节点下的子节点，以节点名为键
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public Hashtable ReadXmlTable(string path)
    {
        int i;
        XmlNode root;
        XmlDocument pXmlDoc;
        Hashtable lst = null;
        pXmlDoc = null;
        root = null;
        lst = new Hashtable();
        int pNodeCount = 0;
        try
        {
            pXmlDoc = new XmlDocument();
            pXmlDoc.XmlResolver = null;
            pXmlDoc.Load(path);
            root = pXmlDoc.FirstChild;
            pNodeCount = root.ChildNodes.Count;
            for (i = 0; i < pNodeCount; i++)
            {
                // Hashtable.Add throws on a repeated element name, so a file with two children of
                // the same name yields only the entries read before the second one.
                lst.Add(root.ChildNodes[i].Name, root.ChildNodes[i].InnerText);
            }
        }
        catch (System.Exception)
        {
        }
        return lst;
    }
    /// <summary>
    /// 获取当前引擎版本
    /// </summary>
    /// <returns></returns>
    public string GetVersion(string str)
    {
        string version;
        XmlDocument doc = null;
        version = null;
        doc = new XmlDocument();
        doc.XmlResolver = null;
        version = "";
        try
        {
            // 将字符串加载到XML文档中
            doc.LoadXml(str.Trim());
            // Takes the first version element at any depth and trims it; null input or a missing
            // version element ends in the catch and returns an empty string.
            version = doc.GetElementsByTagName("version")[0].InnerText.Trim();
        }
        catch (Exception)
        {
        }
        return version;
    }
    /// <summary>
    /// 由站点XML生成树：每个元素为一个节点，name 属性为节点文字，domain 属性(站点域名)放在 Tag 中，
    /// 如 &lt;netMedia&gt;&lt;kind name="门户"&gt;&lt;site name="某新闻" domain="news.example.com"/&gt;&lt;/kind&gt;&lt;/netMedia&gt;。
    /// 读取失败时抛出异常，由调用者处理。
    /// </summary>
    public void XMLToTree(string url, TreeView theTreeView)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(url);
        AddTreeNodes(doc.DocumentElement, theTreeView.Nodes);
    }

    private void AddTreeNodes(XmlNode xmlNode, TreeNodeCollection nodes)
    {
        foreach (XmlNode child in xmlNode.ChildNodes)
        {
            if (child.NodeType == XmlNodeType.Element)
            {
                TreeNode tn = nodes.Add(child.Attributes["name"].Value);
                if (child.Attributes["domain"] != null)
                {
                    tn.Tag = child.Attributes["domain"].Value;
                }
                AddTreeNodes(child, tn.Nodes);
            }
        }
    }

    /// <summary>
    /// 取搜索次数：服务器回复 &lt;poodusearch&gt;&lt;count&gt;N&lt;/count&gt;&lt;/poodusearch&gt; 中的 N。
    /// 回复不是这种格式时抛出异常，由调用者处理。
    /// </summary>
    public int GetCountXml(ValueType user, string str)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(str.Trim());
        return int.Parse(doc.GetElementsByTagName("count")[0].InnerText.Trim());
    }
}
