/*
 * Declares a class with no state and a constructor that does nothing.
 */
namespace ClassLibrary1
{
    public class PlaceholderClass
    {
        public PlaceholderClass()
        {
        }
    }
}
