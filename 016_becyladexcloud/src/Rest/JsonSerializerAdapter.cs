/*
 * Lets RestSharp serialize request bodies with Json.NET under the application/json content type.
 * RootElement, Namespace and DateFormat are stored but Serialize does not use them.
 */
using Newtonsoft.Json;
using RestSharp.Serializers;

namespace be.cyladex.cloud.Rest
{
    public class JsonSerializerAdapter : ISerializer
    {

        public JsonSerializerAdapter()
        {
            ContentType = "application/json";
        }

        public string RootElement { get; set; }
        public string Namespace { get; set; }
        public string DateFormat { get; set; }
        public string ContentType { get; set; }

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
