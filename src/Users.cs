/*
 * Keeps one process-wide, lazily created dictionary of user records keyed by string, where each
 * record is a mutable struct of five string fields. Because User is a value type, an entry read
 * from the dictionary is a copy, so any change must be stored back under its key.
 */
using System.Collections.Generic;

namespace SCAN
{
    public class Users
    {
        public struct User
        {
            private string _No;
            private string _Uid;
            private string _Password;
            private string _Fullname;
            private string _Role;
                                        
            public string No { get { return _No; } set { _No = value; } }
            public string Uid { get { return _Uid; } set { _Uid = value; } }
            public string Password { get { return _Password; } set { _Password = value; } }
            public string Fullname { get { return _Fullname; } set { _Fullname = value; } }
            public string Role { get { return _Role; } set { _Role = value; } }
        }



        static Dictionary<string, User> UserList;
        /// <summary>
        /// The first call creates the dictionary, and every later call returns that same instance.
        /// </summary>
        public static Dictionary<string, User> GetInstance()
        {
            if (UserList == null) UserList = new Dictionary<string, User>();
            return UserList;
        }
    }
}
