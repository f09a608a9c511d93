/*
 * Carries one member's ID, name, address and age, and only the constructor sets them.
 */
namespace MemberLib
{
    public class Member
    {
        public string ID { get; private set; }
        public string Name { get; private set; }
        public string Address { get; private set; }
        public int Age { get; private set; }

        /// <summary>
        /// Stores the arguments as given, with no checks for null, empty or negative values.
        /// </summary>
        public Member( string id, string name, string addr, int age )
        {
            ID = id;
            Name = name;
            Address = addr;
            Age = age;
        }
    }
}
