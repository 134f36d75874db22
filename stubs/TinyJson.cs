// Stand-in for the TinyJson library, which no package registry serves: only the members that
// Form1 calls. Json.Parse hands the parsing on to Newtonsoft.Json; a JSON array becomes an
// ArrayValue and a JSON string, number, boolean or null becomes its plain .NET value.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace TinyJson
{
    public static class Json
    {
        public static object Parse(string json)
        {
            return Converta(JToken.Parse(json));
        }

        private static object Converta(JToken token)
        {
            JArray array = token as JArray;
            if (array != null)
                return new ArrayValue(array.Select(Converta).ToList());
            return ((JValue)token).Value;
        }
    }

    public class ArrayValue
    {
        public ArrayValue(List<object> value)
        {
            Value = value;
        }

        public List<object> Value { get; private set; }

        public object this[int index]
        {
            get { return Value[index]; }
        }
    }
}
