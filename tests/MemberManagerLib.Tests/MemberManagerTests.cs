/*
 * Tests MemberManager through its public calls, each on a fresh instance: a duplicate ID is
 * refused without overwriting, removal reports whether the ID existed, searches return only
 * predicate matches, and DoItAll visits every stored member.
 */
using System.Collections.Generic;
using MemberLib;
using MemberManagerLib;
using Xunit;

namespace MemberManagerLib.Tests
{
    public class MemberManagerTests
    {
        [Fact]
        public void AddMember_RefusesDuplicateIdAndKeepsTheFirstMember()
        {
            MemberManager mm = new MemberManager();
            Assert.True(mm.AddMember("kim", "Kim", "Seoul", 30));
            Assert.False(mm.AddMember("kim", "Other", "Busan", 40));

            // Assert.Single fails unless exactly one member has this ID, so it proves the refused
            // add left no second entry.
            Member m = Assert.Single(mm.SearchMember(x => x.ID == "kim"));
            Assert.Equal("Kim", m.Name);
            Assert.Equal("Seoul", m.Address);
            Assert.Equal(30, m.Age);
        }

        [Fact]
        public void RemoveMember_RemovesAStoredIdAndFailsOnAMissingOne()
        {
            MemberManager mm = new MemberManager();
            mm.AddMember("kim", "Kim", "Seoul", 30);
            Assert.True(mm.RemoveMember("kim"));
            // A match-all predicate lists every stored member, so an empty result means the store
            // itself is empty.
            Assert.Empty(mm.SearchMember(x => true));
            Assert.False(mm.RemoveMember("kim"));
        }

        [Fact]
        public void SearchMember_ReturnsOnlyMatchesOrAnEmptyList()
        {
            MemberManager mm = new MemberManager();
            mm.AddMember("kim", "Kim", "Seoul", 30);
            mm.AddMember("lee", "Lee", "Busan", 25);
            Assert.Equal("lee", Assert.Single(mm.SearchMember(x => x.Name == "Lee")).ID);
            Assert.Empty(mm.SearchMember(x => x.Name == "Park"));
        }

        [Fact]
        public void DoItAll_ReachesEachMember()
        {
            MemberManager mm = new MemberManager();
            mm.AddMember("kim", "Kim", "Seoul", 30);
            mm.AddMember("lee", "Lee", "Busan", 25);
            List<string> ids = new List<string>();
            mm.DoItAll(x => ids.Add(x.ID));
            // Sorting first means the test doesn't depend on the order in which DoItAll visits
            // members.
            ids.Sort();
            Assert.Equal(new[] { "kim", "lee" }, ids);
        }
    }
}
