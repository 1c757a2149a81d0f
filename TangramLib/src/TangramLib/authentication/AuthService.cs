/*
 * Checks a login and password against the C_ZAM table and writes the outcome to the console.
 * Authenticate is static and returns only true or false, with one log line for a missing user, a
 * wrong password or a match.
 */
using System;
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;

namespace TangramLib.authentication
{
    public class AuthService
    {
        public User CurrentUser;

        public static bool Authenticate(String login, String password) {
            System.Console.Write($"Authenticate {login} ");

            // Blocks on the async query through Result, and uses only the first returned row when
            // several rows share a login.
            var user = Cmd.ReadRowsAsync<C_ZAM>("SELECT * FROM C_ZAM WHERE login=:login", new Map { ["login"] = login }, 1).Result.FirstOrDefault();
            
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
