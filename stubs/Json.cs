// Stand-in for the MiniJSON script: parses JSON through LitJson into plain values
// (an object becomes Dictionary<string, object>, an array List<object>, numbers long or double).
using System.Collections.Generic;
using LitJson;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>
        /// A null string throws here through LitJson's reader, whereas MiniJSON's Deserialize
        /// returns null for null input.
        /// </summary>
        public static object Deserialize(string json)
        {
            return ToPlain(JsonMapper.ToObject(json));
        }

        static object ToPlain(JsonData data)
        {
            if (data == null)
            {
                return null;
            }
            if (data.IsObject)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                foreach (string key in data.Keys)
                {
                    dic[key] = ToPlain(data[key]);
                }
                return dic;
            }
            if (data.IsArray)
            {
                List<object> list = new List<object>();
                foreach (JsonData item in data)
                {
                    list.Add(ToPlain(item));
                }
                return list;
            }
            if (data.IsString)
            {
                return (string)data;
            }
            if (data.IsBoolean)
            {
                return (bool)data;
            }
            if (data.IsDouble)
            {
                return (double)data;
            }
            return (long)data;
        }
    }
}
