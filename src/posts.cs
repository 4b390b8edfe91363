/*
 * Holds the 30 text rows of the posts column, newest at the top, with row 29 holding a love line
 * for the latest poster. addPost wraps a post into rows of at most 80 characters with a "user: "
 * prefix, pushes older rows down, and writes the new rows plus a " " separator row at the top.
 * When censorMes is set, which the window toggles on click, the post first goes through censor.
 * offsetSpacesLeft is per-row padding that the window recomputes on every draw.
 */
using System;

namespace KimChat
{
    public class posts
    {
        public string[] lastPosts = new string[30];
        public int[] offsetSpacesLeft = new int[30]; //For different right offsets
        public bool censorMes = false;

        public posts()
        {
            for (int i = 0; i < lastPosts.Length; i++)
            {
                lastPosts[i] = "";
                offsetSpacesLeft[i] = 90;
            }
        }

        public void addPost(String user, String post, String offset, UInt64 userLove)
        {
            if (censorMes)
            {
                post = censor(post);

            }

            String spaceing = "";
            int userLength = (user + ": ").Length;
            for (int i = 0; i < userLength; i++)
            {
                spaceing += " ";
            }
            string[] overSpill = new string[1] { "" };

            // Each row holds 80 - userLength characters of post text, and later rows are indented
            // by the width of "user: ".
            if (post.Length > 80 - userLength)
            {
                // Ceiling division gives the row count. For user "Bob", userLength is 5 and the
                // width is 75, so a 160-character post makes (160 + 74) / 75 = 3 rows of 75, 75
                // and 10 characters.
                overSpill = new string[(post.Length + 80 - userLength - 1) / (80 - userLength)];

                overSpill[0] = user + ": " + post.Substring(0, 80 - userLength);

                for (int i = 1; i < overSpill.Length; i++)
                {
                    if (i == overSpill.Length - 1)
                    {
                        try
                        {
                            // The final chunk holds the rest of the post. If Substring throws, the
                            // notice text is used instead.
                            overSpill[i] = spaceing + post.Substring((80 - userLength) * i, post.Length - (80 - userLength) * i);


                        }
                        catch
                        {
                            overSpill[i] = spaceing + "[watch that length comrade]";
                        }

                    }
                    else
                        overSpill[i] = spaceing + post.Substring((80 - userLength) * i, 80 - userLength);
                }


            }



            for (int i = 0; i < lastPosts.Length; i++)
            {
                // The first empty row, or row 28 once the list is full, sets how far the shift
                // reaches. A " " separator row counts as filled.
                if (lastPosts[i].Length == 0 || i == 28)
                {
                    // Each pass moves rows 0 through i + spaceFree - 1 down by one, up to row 29,
                    // and rows pushed past the end are lost. Repeating it once per new row plus
                    // one clears room for the chunks and the separator.
                    for (int spaceFree = 0; spaceFree < overSpill.Length + 1; spaceFree++)
                    {
                        for (int c = (i + spaceFree); c > 0; c--)
                        {
                            if (c < lastPosts.Length)
                                lastPosts[c] = lastPosts[c - 1];

                        }
                    }

                    if (overSpill.Length == 1)
                    {
                        lastPosts[0] = user + ": " + post;
                        lastPosts[1] = " ";
                    }
                    else
                    {
                        for (int el = 0; el <= overSpill.Length && el < lastPosts.Length; el++)
                        {
                            if (el == overSpill.Length)
                            {
                                lastPosts[el] = " ";
                            }
                            else
                                lastPosts[el] = overSpill[el];

                        }
                    }


                    // Row 29 is overwritten after every post with the poster's love value,
                    // indented by the offset string.
                    lastPosts[29] = offset + "Love for Supreme Leader: " + userLove + "%";
                    return;
                }
            }


        }

        public string censor(String post)
        {
            string newChar = "";
            for (int i = 0; i < post.Length; i++)
            {

                // Checks one character at a time. Each match is swapped for its text, and every
                // other character is put back unchanged.
                newChar = post.Substring(i, 1);

                if (newChar == "원")
                {
                    newChar = "₩";
                }
               
                else
                if (newChar == "김")
                {
                    newChar = "Kim";
                }
                else
                if (newChar == "정")
                {
                    newChar = "Jong";
                }
                else
                if (newChar == "은")
                {
                    newChar = "Un";
                }
                else
                if (newChar == "☭")
                {
                    newChar = "[H&S]";

                }
                else
                if (newChar == "⍟")
                {
                    newChar = "[Star]";

                }
                else
                if (newChar == "☄")
                {
                    newChar = "[Nuke]";

                }
                else
                if (newChar == "☢")
                {
                    newChar = "[Radiation]";

                }
                else
                if (newChar == "☯")
                {
                    newChar = "[YinYang]";

                }

                // Replaces the character at i with newChar, and the loop then moves on by one. For
                // "김x", i = 0 gives "Kimx", and the letters of "Kim" that follow map to
                // themselves.
                post = post.Substring(0, i) + post.Substring(i + 1, post.Length - (i + 1));
                post = post.Insert(i, newChar);
            }

            return post;
        }
    }
}
