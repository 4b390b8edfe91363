/*
 * Tests for the chat feed and saved profiles. Posts go through posts.addPost, which fills a 30-row
 * lastPosts array: newest lines at row 0, a blank row after each post, and a love line at row 29.
 * UserAccount.addedPost raises the love value and writes saveDate.txt. getUser reads that file
 * back, so the profile tests depend on the order of their steps.
 */
using System;
using System.IO;
using Xunit;

namespace KimChat.Tests
{
    // Every test that writes saveDate.txt stays in this one class, so they never run at once.
    public class SavedProfileTests
    {
        /// <summary>
        /// The 56 spaces the feed puts in front of the love text on row 29.
        /// </summary>
        static readonly string Offset = new string(' ', 56);

        // As MainWindow's Enter handler sends a message.
        static void Send(posts thePosts, UserAccount user, string text)
        {
            thePosts.addPost(user.userName, text, Offset, user.loveForLeader);
            user.addedPost();
        }

        [Fact]
        public void PostingFillsTheFeedWrapsLongPostsAndSavesTheLove()
        {
            var user = new UserAccount();
            user.newUser("Ann", "pw!");
            var thePosts = new posts();

            Send(thePosts, user, "hello");
            Assert.Equal("Ann: hello", thePosts.lastPosts[0]);
            // A single space, not an empty string, is the row that separates one post from the
            // next.
            Assert.Equal(" ", thePosts.lastPosts[1]);
            Assert.Equal(Offset + "Love for Supreme Leader: 100%", thePosts.lastPosts[29]);

            Send(thePosts, user, "again");
            Assert.Equal("Ann: again", thePosts.lastPosts[0]);
            Assert.Equal("Ann: hello", thePosts.lastPosts[2]);
            Assert.Equal(" ", thePosts.lastPosts[3]);
            Assert.Equal(Offset + "Love for Supreme Leader: 110%", thePosts.lastPosts[29]);

            // "Ann: " leaves 75 columns; 160 characters make two full lines and a last one of 9.
            string text = new string('a', 75) + new string('b', 75) + "cccccccccX";
            Send(thePosts, user, text);
            Assert.Equal("Ann: " + new string('a', 75), thePosts.lastPosts[0]);
            Assert.Equal("     " + new string('b', 75), thePosts.lastPosts[1]);
            Assert.Equal("     cccccccccX", thePosts.lastPosts[2]);
            Assert.Equal(" ", thePosts.lastPosts[3]);
            // The wrapped post took four rows (three text lines and its blank), which pushes
            // "again" from row 0 down to row 4.
            Assert.Equal("Ann: again", thePosts.lastPosts[4]);
            Assert.Equal("Ann: hello", thePosts.lastPosts[6]);
            Assert.Equal(Offset + "Love for Supreme Leader: 121%", thePosts.lastPosts[29]);

            Assert.Equal(3, user.numberOfPosts);
            string[] saved = File.ReadAllLines("saveDate.txt");
            // Row 1 holds some stored form of the password. The test only checks that it is not
            // the plain text.
            Assert.Equal(new[] { "Ann", "3", "133" }, new[] { saved[0], saved[2], saved[3] });
            Assert.DoesNotContain("pw!", saved[1]);
        }

        [Fact]
        public void ProfileLoadsOnlyWithItsPasswordAndFromAnExistingFile()
        {
            var created = new UserAccount();
            created.newUser("Ann", "pw");
            // addedPost saves the profile, so the file exists before the second account reads it.
            created.addedPost();

            var loaded = new UserAccount();
            Assert.True(loaded.getUser("Ann", "pw"));
            Assert.Equal("Ann", loaded.userName);
            Assert.Equal(1, loaded.numberOfPosts);
            // One addedPost raises the starting 100 to 110.
            Assert.Equal(110UL, loaded.loveForLeader);

            Assert.False(new UserAccount().getUser("Ann", "wrong"));

            // A profile saved before passwords were hashed still loads.
            File.WriteAllLines("saveDate.txt", new[] { "Ann", "pw", "2", "121" });
            Assert.True(new UserAccount().getUser("Ann", "pw"));

            // Once the file is deleted, even the right password no longer loads a profile.
            File.Delete("saveDate.txt");
            Assert.False(new UserAccount().getUser("Ann", "pw"));
        }
    }

    /// <summary>
    /// These tests never call addedPost, so they can run alongside the file tests.
    /// </summary>
    public class FeedTests
    {
        [Fact]
        public void CensoringReplacesKimoticonsOnlyWhenOn()
        {
            var thePosts = new posts();
            // Without censorMes the text passes through unchanged. Setting it swaps each listed
            // symbol for the word shown in the expected string.
            thePosts.addPost("Ann", "김정은 ☭", "", 100);
            Assert.Equal("Ann: 김정은 ☭", thePosts.lastPosts[0]);

            thePosts.censorMes = true;
            thePosts.addPost("Ann", "김정은 ☭", "", 100);
            Assert.Equal("Ann: KimJongUn [H&S]", thePosts.lastPosts[0]);
        }

        [Fact]
        public void LongPostsWrapWholeAndAFullFeedDropsItsOldestLines()
        {
            var thePosts = new posts();
            thePosts.addPost("Ann", new string('a', 150), "", 100);
            Assert.Equal("     " + new string('a', 75), thePosts.lastPosts[1]);
            Assert.Equal(" ", thePosts.lastPosts[2]);

            // 75 × 31 characters wrap into 31 lines, more than the 29 rows above the love line.
            // Row 28 still holds one of them, and row 29 keeps the love text.
            thePosts.addPost("Ann", new string('b', 75 * 31), "", 100);
            Assert.Equal("     " + new string('b', 75), thePosts.lastPosts[28]);
            Assert.Equal("Love for Supreme Leader: 100%", thePosts.lastPosts[29]);

            // Each short post takes two rows, so post k lands on row 2 × (19 − k). That puts post
            // 6 on row 26.
            for (int i = 0; i < 20; i++)
            {
                thePosts.addPost("Ann", "post " + i, "", 100);
            }
            Assert.Equal("Ann: post 19", thePosts.lastPosts[0]);
            Assert.Equal("Ann: post 6", thePosts.lastPosts[26]);
            Assert.Equal("Love for Supreme Leader: 100%", thePosts.lastPosts[29]);
        }

        [Fact]
        public void BotPostsALineFromOneOfItsUsers()
        {
            var bot = new botPosts();
            // A fixed seed makes the bot's choices repeat on every run.
            bot.RNG = new Random(7);
            var thePosts = new posts();
            string offset = new string(' ', 56);

            // Unused rows start as "", and the bot does not post on every call. The loop stops at
            // the first post or after 100000 tries.
            for (int i = 0; i < 100000 && thePosts.lastPosts[0] == ""; i++)
            {
                bot.newPost(thePosts, offset, 121);
            }

            Assert.Contains(bot.users, name => thePosts.lastPosts[0].StartsWith(name + ": "));
            Assert.Equal(offset + "Love for Supreme Leader: 121%", thePosts.lastPosts[29]);
        }
    }
}
