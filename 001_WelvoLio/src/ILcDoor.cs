/*
 * Door contract that offers only lock and unlock commands, with no state or result.
 */
namespace WelvoLio
{
    public interface ILcDoor
    {
        void Lock();

        void UnLock();
    }
}
