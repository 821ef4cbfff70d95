using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace JalraLia.NET.Common.Utils.Clases
{
    /// <summary>
    /// String pairs exchanged with the bus service as one string. A value may itself be a saved
    /// map, so maps nest. The text is XML: &lt;map&gt;&lt;pair key="name" value="disk"/&gt;&lt;/map&gt;.
    /// </summary>
    public class SerializableMap
    {
        private readonly Dictionary<string, string> _pairs = new Dictionary<string, string>();

        /// <summary>
        /// A key added again takes the new value.
        /// </summary>
        public void AddPair(string key, string value)
        {
            _pairs[key] = value;
        }

        /// <summary>
        /// A missing key gives false and a null value.
        /// </summary>
        public bool GetValue(string key, out string value)
        {
            return _pairs.TryGetValue(key, out value);
        }

        public void SaveMap(out string map)
        {
            map = new XElement("map",
                _pairs.Select(p => new XElement("pair", new XAttribute("key", p.Key), new XAttribute("value", p.Value ?? string.Empty))))
                .ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Replaces the pairs with those of map. Empty or unreadable text leaves the map empty and
        /// gives false.
        /// </summary>
        public bool LoadMap(string map)
        {
            _pairs.Clear();
            if (string.IsNullOrEmpty(map))
                return false;

            try
            {
                foreach (var pair in XElement.Parse(map).Elements("pair"))
                    _pairs[(string)pair.Attribute("key")] = (string)pair.Attribute("value");
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
