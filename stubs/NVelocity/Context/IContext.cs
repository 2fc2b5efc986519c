// Stand-in for the NVelocity library: only the members that NVelocityHelper and the stand-in's
// Template call.
namespace NVelocity.Context
{
    public interface IContext
    {
        void Put(string key, object value);

        object Get(string key);
    }
}
