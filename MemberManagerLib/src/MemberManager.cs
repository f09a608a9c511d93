/*
 * Stores members in a dictionary keyed by id and lets callers add or remove them, filter them with
 * a predicate delegate, or run an action on each one. Adding a duplicate id is refused.
 */
using System.Collections.Generic;
using MemberLib;

namespace MemberManagerLib
{
    public delegate bool CompareDele(Member member);
    public delegate void DoItMember( Member member );

    public class MemberManager
    {
        private Dictionary<string, Member> mdic = new Dictionary<string, Member>();

        public bool AddMember( string id, string name, string addr, int age )
        {
            // An existing id returns false and leaves the stored member unchanged.
            if (mdic.ContainsKey(id))
            {
                return false;
            }
            else
            {
                mdic[id] = new Member(id, name, addr, age);
                return true;
            }

        }
        public bool RemoveMember( string id )
        {
            if (mdic.ContainsKey(id))
            {
                mdic.Remove(id);
                return true;
            }
            else
                return false;
        }
        public List<Member> SearchMember( CompareDele cdele )
        {
            // An empty list comes back when no member matches.
            List<Member> t = new List<Member>();
            foreach( Member m in mdic.Values )
            {
                if(cdele(m))
                {
                    t.Add(m);
                }
            }
            return t;
        }
        public void DoItAll( DoItMember doitmember )
        {
            foreach( Member m in mdic.Values )
            {
                // The callback must not add or remove members, because changing the dictionary
                // during enumeration throws InvalidOperationException.
                doitmember(m);  
            }
        }


    }
}
