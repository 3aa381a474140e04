/*
 * The nullable bool gives implementers three inputs: true, false or null.
 */
namespace WelvoLio
{
    public interface IHomeTile
    {
        void SetHometile(bool? boolTileSet);
    }
}
