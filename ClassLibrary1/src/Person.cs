/*
 * Defines a class holding one publicly writable name field.
 */
namespace ClassLibrary1
{
    public class Person
    {
        /// <summary>
        /// Stays null until assigned; the constructor sets nothing.
        /// </summary>
        public string Name;

        public Person()
        {
        }
    }
}
