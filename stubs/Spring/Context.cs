// Stand-in for Spring.NET's object factory (the library is not used from a package here).
// Reads <object id=".." type="Ns.Class, Assembly"/> definitions from XML files and creates a new
// instance per GetObject call; GetResource opens a file named by a file:// or plain path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Spring.Core.IO
{
    public interface IResource
    {
        Stream InputStream { get; }
    }

    public class FileResource : IResource
    {
        private readonly string path;
        public FileResource(string uri)
        {
            path = uri.StartsWith("file://") ? uri.Substring(7) : uri;
            if (path.StartsWith("~/")) path = path.Substring(2);
            if (!Path.IsPathRooted(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
        public Stream InputStream { get { return File.OpenRead(path); } }
    }
}

namespace Spring.Objects.Factory
{
    public interface IObjectFactory
    {
        object GetObject(string name);
    }
}

namespace Spring.Context
{
    public interface IApplicationContext : Spring.Objects.Factory.IObjectFactory
    {
        Spring.Core.IO.IResource GetResource(string location);
    }
}

namespace Spring.Context.Support
{
    public class XmlApplicationContext : Spring.Context.IApplicationContext
    {
        private readonly Dictionary<string, string> types = new Dictionary<string, string>();

        public XmlApplicationContext(params string[] locations)
        {
            foreach (string location in locations)
            {
                XmlDocument doc = new XmlDocument();
                using (Stream s = GetResource(location).InputStream) doc.Load(s);
                foreach (XmlElement e in doc.GetElementsByTagName("object"))
                    types[e.GetAttribute("id")] = e.GetAttribute("type");
            }
        }

        public object GetObject(string name)
        {
            string type;
            if (name == null || !types.TryGetValue(name, out type)) return null;
            return Activator.CreateInstance(Type.GetType(type, true));
        }

        public Spring.Core.IO.IResource GetResource(string location)
        {
            return new Spring.Core.IO.FileResource(location);
        }
    }
}
