using System;
using TangramLib.dbmodel;

namespace TangramLib.authentication
{
    public class AuthService
    {
        public User CurrentUser;

        public static bool Authenticate(String login, String password) {
            System.Console.Write($"Authenticate {login} ");

            var user = new C_ZAM();
            
            if (user == null) {
                    System.Console.WriteLine("User not found");
                    return false;
            }

            if (user.psw != password)
            {
                System.Console.WriteLine("Invalid password");
                return false;
            }

            System.Console.WriteLine("User found id="+user.xx + " name=" + user.nazov + " active="+user.active);
            return true;

        }
    }
}
