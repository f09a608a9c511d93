/*
 * Entry point that starts the single MMApp instance's menu loop.
 */
namespace MemberManagerApp
{
    class Program
    {
        static void Main(string[] args) {
            MMApp.Singleton.Run();
        }
    }
}
