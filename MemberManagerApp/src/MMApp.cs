/*
 * Runs a console menu that reads function keys and hands each choice to a handler that prompts for
 * input and calls the shared MemberManager field. Run repeats SelectMenu until Escape, pausing for
 * a key after each action so that the next screen clear does not wipe the output. Listing and
 * searching pass display methods or a predicate lambda into the manager, while adding and removing
 * report the manager's bool results.
 */
using System;
using System.Collections.Generic;
using MemberManagerLib;
using MemberLib;

namespace MemberManagerApp
{
    class MMApp
    {
        internal static MMApp Singleton { get; private set; }
        /// <summary>
        /// The static constructor assigns the only instance, and the private constructor keeps any
        /// other code from creating another.
        /// </summary>
        static MMApp() { Singleton = new MMApp(); }
        /// <summary>
        /// One manager serves every handler for the whole run, so members added earlier stay
        /// visible to later searches and listings.
        /// </summary>
        MemberManager mm = new MemberManager();

        MMApp() { }

        internal void Run()
        {
            ConsoleKey sk;
            // Escape leaves the loop at once, with no pause prompt.
            while ((sk = SelectMenu()) != ConsoleKey.Escape) {
                switch (sk)
                {
                    case ConsoleKey.F1:
                        AddMember();
                        break;
                    case ConsoleKey.F2:
                        RemoveMember();
                        break;
                    case ConsoleKey.F3:
                        SearchMember();
                        break;
                    case ConsoleKey.F4:
                        ViewAll();
                        break;
                    // This branch handles any key other than F1 to F4 or Escape.
                    default:
                        Console.WriteLine("잘못 선택하였습니다.");
                        break;
                }
                Console.WriteLine("아무 키나 누르세요.");
                Console.ReadKey(true);
            }
        }

        void ViewAll()
        {
            Console.WriteLine("*** F4: 전체 회원 데이터 보기");
            Console.WriteLine("*** F1:상세 보기 그 외: 간략 보기");
            // The chosen static method is passed as a delegate, and DoItAll calls it with Member
            // arguments.
            if (Console.ReadKey(true).Key == ConsoleKey.F1)
                mm.DoItAll(DetailView);
            else
                mm.DoItAll(SimplyView);
        }

        static void DetailView(Member member)
        {
            Console.WriteLine("아이디:{0}", member.ID);
            Console.WriteLine("*  이름:{0}", member.Name);
            Console.WriteLine("*  주소:{0}", member.Address);
            Console.WriteLine("*  나이:{0}", member.Age);
        }

        static void SimplyView(Member member)
        {
            Console.WriteLine("<{0}:{1}>", member.ID, member.Name);
        }

        void SearchMember()
        {
            Console.WriteLine("*** F3: 회원 데이터 검색");
            Console.Write("검색할 회원 이름:");
            string name = Console.ReadLine();
            // The lambda captures name, and string == compares ordinally, so a match must agree in
            // case exactly; an empty list means no match.
            List<Member> found = mm.SearchMember(member => member.Name == name);
            if (found.Count == 0) {
                Console.WriteLine("회원 데이터 검색 실패!!!");
                Console.WriteLine("존재하는 회원 이름인지 확인해 보세요.");
            } else {
                found.ForEach(DetailView);
            }
        }

        void RemoveMember()
        {
            Console.WriteLine("*** F2: 회원 데이터 삭제");
            Console.Write("삭제할 회원 ID:");
            string id = Console.ReadLine();
            if (mm.RemoveMember(id)) {
                Console.WriteLine("삭제하였습니다.");
            } else {
                Console.WriteLine("회원 데이터 삭제 실패!!!");
                Console.WriteLine("존재하는 회원 ID인지 확인해 보세요.");
            }
        }

        void AddMember()
        {
            Console.WriteLine("*** F1: 회원 데이터 추가");
            Console.Write("추가할 회원 ID:");
            string id = Console.ReadLine();
            Console.Write("이름:");
            string name = Console.ReadLine();
            Console.Write("주소:");
            string address = Console.ReadLine();
            Console.Write("나이:");
            int age = -1;
            // The return value is ignored, and TryParse writes 0 on failure, so input "abc" gives
            // an age of 0, not -1.
            int.TryParse(Console.ReadLine(), out age);

            if (mm.AddMember(id, name, address, age)){
                Console.WriteLine("추가하였습니다.");
            } else {
                Console.WriteLine("회원 데이터 추가 실패!!!");
                Console.WriteLine("이미 존재하는 아이디인지 확인하세요.");
            }
        }

        ConsoleKey SelectMenu() {
            Console.Clear();
            Console.WriteLine("*** 회원 관리 프로그램");
            Console.WriteLine("*** F1: 회원 데이터 추가");
            Console.WriteLine("*** F2: 회원 데이터 삭제");
            Console.WriteLine("*** F3: 회원 데이터 검색");
            Console.WriteLine("*** F4: 전체 회원 데이터 보기");
            // Passing true intercepts the key, so it is not echoed.
            return Console.ReadKey(true).Key;
        }
    }
}
