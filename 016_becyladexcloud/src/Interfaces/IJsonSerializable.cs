/*
 * Lets a type render itself as a JSON string.
 */
namespace be.cyladex.cloud.Interfaces
{
    public interface IJsonSerializable
    {
        string ConvertToJson();
    }
}
