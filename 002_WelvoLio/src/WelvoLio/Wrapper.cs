/*
 * Holds one untyped Driverdata object with a public getter and setter.
 */
namespace WelvoLio
{
    public class Wrapper
    {
        public object Driverdata {get;set;}
        public Wrapper()
        {
          

        }

        
        

    }
}
