/*
 * Three outcome values for an API call: success, fail and error.
 */
namespace WelvoLio
{
    enum Apistatus
    {
	    success,
        fail,
        error
    }
}
