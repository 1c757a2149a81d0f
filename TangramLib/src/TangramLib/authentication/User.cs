/*
 * Holds a user's identifier and display name as plain settable strings.
 */
using System;

namespace TangramLib.authentication
{
    public class User
    {
        public String Id { get; set; }

        public String Name { get; set; }
    }
}
