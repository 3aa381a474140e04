/*
 * Gives an implementer a settable InstanceId string.
 */
namespace WelvoLio
{
    public interface IDriverContext
    {
        string InstanceId { get; set; }
    }
}
