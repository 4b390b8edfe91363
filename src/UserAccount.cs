using System;
using System.IO;
using System.Security.Cryptography;

namespace KimChat
{
    class UserAccount
    {
        public string userName = "KimLover99";

        public string passWord;

        public UInt64 loveForLeader = 100;

        public int numberOfPosts = 0;

        public void addedPost()
        {
            numberOfPosts++;

            // A score of zero is reset to 100 first. Without that, multiplying zero by 1.1 would
            // never move it.
            if (loveForLeader == 0)
            {
                loveForLeader = 100;
            }

            // Each post multiplies the score by 1.1 and truncates. For example, 100 becomes 110,
            // then 121, then 133.
            loveForLeader = (UInt64)(loveForLeader * 1.1);



            // The file is emptied before being appended to, so it only ever holds one profile
            // across four lines: name, password hash, post count and love.
            System.IO.File.WriteAllText("saveDate.txt", string.Empty);
            System.IO.StreamWriter file = System.IO.File.AppendText("saveDate.txt");
            file.WriteLine(userName);
            file.WriteLine(passWord);
            file.WriteLine(numberOfPosts);
            file.WriteLine(loveForLeader);
            file.Close();
        }

        public bool newUser(string userName, string password)
        {
            // This always overwrites any existing profile and always reports success.
            System.IO.File.WriteAllText("saveDate.txt", string.Empty);
            System.IO.StreamWriter file = System.IO.File.AppendText("saveDate.txt");
            passWord = hashPassword(password, RandomNumberGenerator.GetBytes(16));
            file.WriteLine(userName);
            file.WriteLine(passWord);
            file.WriteLine("0");
            file.WriteLine("100");
            file.Close();
            this.userName = userName;

            return true;

        }

        public bool getUser(string userName, string password)
        {
            Boolean state = false;

            int i = 0;
            
            try
            {
                System.IO.StreamReader file = new System.IO.StreamReader("saveDate.txt");

                string line;

                string[] getter = new string[4];

                // getter has exactly four slots. A file with more lines throws, and the catch
                // below turns that into a failed login.
                while ((line = file.ReadLine()) != null)
                {
                    getter[i] = line;
                    i++;
                }


                // The password line is "salt:hash" in Base64. A line without ':' is a profile saved
                // before passwords were hashed, and is compared as typed.
                string[] saved = getter[1].Split(':');
                if (getter[0] == userName && (saved.Length == 2 ? getter[1] == hashPassword(password, Convert.FromBase64String(saved[0])) : getter[1] == password))
                {
                    this.userName = userName;
                    passWord = saved.Length == 2 ? getter[1] : hashPassword(password, RandomNumberGenerator.GetBytes(16));
                    numberOfPosts = Convert.ToInt32(getter[2]);
                    loveForLeader = Convert.ToUInt64(getter[3]);
                    state = true;
                }

                file.Close();
            }
            catch
            {
                return false;
            }



            return state;
        }

        // Only a salted PBKDF2 hash of the password is kept, never the password itself.
        static string hashPassword(string password, byte[] salt)
        {
            byte[] hash = Rfc2898DeriveBytes.Pbkdf2(password, salt, 100000, HashAlgorithmName.SHA256, 32);
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash);
        }
    }
}
