/*
 * Keeps a fixed pool of bot user names and post texts, and draws a random pair from it to add to a
 * chat feed. Each call to newPost has a one-in-351 chance to pick a name and a text and hand them,
 * with the caller's spacing string and userLove value, to posts.addPost. ZheCanvas is a Canvas
 * that draws through a retained DrawingGroup. On every WPF render pass it reopens that group, has
 * MainWindow.DrawScene paint into it, and then draws the group onto the canvas. thisWindow must be
 * set before the canvas is first rendered.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;


namespace KimChat
{
   /// <summary>
   /// Holds the bot content and one random generator. All of its state is public, so other code can
   /// read or replace the arrays and the generator directly.
   /// </summary>
   class botPosts
    {

        /// <summary>
        /// Sized to exactly the indices 0 to 49 set in the constructor.
        /// </summary>
        public string[] users = new string[50];
        /// <summary>
        /// Sized to exactly the indices 0 to 99 set in the constructor.
        /// </summary>
        public string[] postList = new string[100];
        /// <summary>
        /// A single generator is shared by every call to newPost, so all three draws in a post come
        /// from one sequence. Making a new Random for each call would lose that.
        /// </summary>
        public Random RNG = new Random();
        /// <summary>
        /// Fills every slot of both arrays by hand. The arrays keep the fixed sizes set in their
        /// declarations, so adding an entry at an index past the end throws
        /// IndexOutOfRangeException here, at construction. Growing a pool means enlarging its array
        /// as well as adding the line.
        /// </summary>
        public botPosts()
        {
            users[0] = "KimLover";
            users[1] = "KimDev";
            users[2] = "Mrs.Kim";
            users[3] = "EveryoneLovesHim";
            users[4] = "RevolMik";
            users[5] = "TrueKorea";
            users[6] = "DownWithTheSouth";
            users[7] = "SupremeLover";
            users[8] = "KimIsGreat";
            users[9] = "KimIsTheMessenger";
            users[10] = "KimIsTheLast";
            users[11] = "TheRealKimChatDev";
            users[12] = "KIM";
            users[13] = "Li";
            users[14] = "Ping";
            users[15] = "Po";
            users[16] = "KimIsMyMan";
            users[17] = "ThinkingOfKim";
            users[18] = "It'sAllForHim";
            users[19] = "Kim-oticon99";
            users[20] = "NotTheRealDevs";
            users[20] = "OfficialSecretPolice";
            users[21] = "DefinitelyNotTheSecretPolice";
            users[22] = "SecretPolice";
            users[23] = "TrueKoreaIsOnlyKorea";
            users[24] = "TheRealPolice";
            users[25] = "TheFakePolice";
            users[26] = "Official*Not*SecretPolice";
            users[27] = "KimCat";
            users[28] = "@TheFakeDevs";
            users[29] = "ChineseCommunistParty";
            users[30] = "ROUTINEDEVWORK";
            users[31] = "SupremeFan";
            users[32] = "Kim's Driver";
            users[33] = "The\"Real\"Kim";
            users[34] = "FoodIsForTheWeak";
            users[35] = "MilkIsPagan";
            users[36] = "DownWithTheWest";
            users[37] = "AmericaSucks";
            users[38] = "KimChatIsLife";
            users[39] = "24/7KimLover";
            users[40] = "KimIsMyDiety";
            users[41] = "chinadevs";
            users[42] = "XiJinPing";
            users[43] = "Putin";
            users[44] = "Ruskies#1";
            users[45] = "Korea#0";
            users[46] = "China#2";
            users[47] = "KIMTHEKIM";
            users[48] = "DennisRodman";
            users[49] = "KimIsBack";
            // Most texts end in a trailing space and are passed to addPost as they are, so any
            // trimming or joining is up to addPost. Slots 14 to 17 hold exactly the same texts as
            // slots 4 to 7, so those four texts are picked twice as often as a text with one slot.
            postList[0] = "Who doesn't love Kim? ";
            postList[1] = "My heart belongs to you ";
            postList[2] = "I would spend 10,000 years in torment just to know you're okay ";
            postList[3] = "It's an honor to live in True Korea with the Supreme Being ";
            postList[4] = "Oh what I wouldn't do for you? ";
            postList[5] = "When I look at you I get a wave of emotion running over me ";
            postList[6] = "I love KIM ";
            postList[7] = "Korea has declared war on disease and won! ";
            postList[8] = "If only for a moment I could serve you I would. Luckily I can serve my country 24/7. ";
            postList[9] = "@KIM it's been 2 hours since I left your presence and I miss you immensely ";
            postList[10] = "BREAKING NEWS: NORTH KOREAN MISSLES HAVE LAUNCHED AND ARE HEADING FOR VICTORY! ";
            postList[11] = "All over the world the people beg Kim to be set free from their shackles ";
            postList[12] = "We seized the means of porduction so you don't have to ";
            postList[13] = "☭ ";
            postList[14] = "Oh what I wouldn't do for you? ";
            postList[15] = "When I look at you I get a wave of emotion running over me ";
            postList[16] = "I love KIM ";
            postList[17] = "Korea has declared war on disease and won! ";
            postList[18] = "If only for a moment I could serve you I would. Luckily I can serve my country 24/7 ";
            postList[19] = "@KIM it's been 2 hours since I left your presence and I miss you immensely. ";
            postList[20] = "Son of the hamburger, son of glory. ";
            postList[21] = "The Kim is the only win ";
            postList[22] = "True Korea is only country with 100% literacy rate ☭ ";
            postList[23] = "False korea is the bane of Supreme Leader Kim's existence, let us drive them out!";
            postList[24] = "Will this social media get banned by windows bourgeoisie?";
            postList[25] = "The young rif raf generation needs to toughen up and become more communist!☭ ";
            postList[26] = "Type '~' to get ⍟";
            postList[27] = "Type 'ALT' to get ☭";
            postList[28] = "How much wood could a wood chuck chuck? Less then Kim can!";
            postList[29] = "Dear Supreme Leader Kim Jong Un, thank you for being such a benevolent superior leader ";
            postList[30] = "Of all the men in all the world, Kim most of all is the greatest ";
            postList[31] = "Who needs religon when you have communism‽";
            postList[32] = "I would die a thousand time to know if you're okay ";
            postList[33] = "THIS IS A ROUTINE MAINTENANCE REPORT FROM THE CHINESE COMMUNIST PARTY WHO RUNS THE WEB SERVERS ☭ ";
            postList[34] = "Want to support the cause of freedom? Go to https://www.fund.example ";
            postList[35] = "Error 28321421 on upload please try to resubmit post ";
            postList[36] = "This is actually the live feed of people all over the world praising Kim for his glory and majesty! ";
            postList[37] = "Korea has destroyed hunger! It has simply made it illegal to be hungry or ask for more food! ⍟ ";
            postList[38] = "Were it not so we would not be here today. Hail Kim! ";
            postList[39] = "Oh Kim, what great majesty and personality ye posses? Oh say ye, who can deny the glory of KIM? ";
            postList[40] = "How does the internet work? On pure communism!!! ☭ ";
            postList[41] = "For Kim. That is why we work so hard, do so much good, help others, feed the hungry, clothe the naked, comfort those in need of comfort. All for Kim. ";
            postList[42] = "The absolute glory of his presence will light up a room ";
            postList[43] = "BREAKING NEWS: False Korea has recently met with American Dictator to discuss war efforts. The time to act is soon! Prepare for operation K-Day. ";
            postList[44] = "The only entertainment I need is work and the worship of Supreme Leader Kim Jong Un ";
            postList[45] = "My Personal Kim rating? It's over 9000! ";
            postList[46] = "Congratulations to the person whose Kim rating is over 9000! ";
            postList[47] = "Like Kim Chat? You'll love getting back to work and not distracting yourself. ☭ ";
            postList[48] = "Secret police? Never heard of them. *knock knock* ";
            postList[49] = "This account has been banned due to suspicious activity. Please post again later. ";
            postList[50] = "Machine translation error:273129219, please retype and post again ";
            postList[51] = "5 Stars / 5 Stars, everyone chooses this option, what does that say about Kim? ";
            postList[52] = "American dictator approval rating at lowest of all time, Kim's rating at 1000%, who's better? ";
            postList[53] = "Japan has it coming to them. Avenge the wrongs against our ancestors! ";
            postList[54] = "Japan doesn't even realize that target number 1 is not the US,  but THEM! ";
            postList[55] = "The might of China is behind us, we cannot lose the war. ";
            postList[56] = "The 1954 pause button is about to undo itself ";
            postList[57] = "The Korean peninsula will soon all be ours! ";
            postList[58] = "Kim, as supreme leader, has led this country into an era of prosperity and glory. ";
            postList[59] = "@XiJinPing, let's see some uranium already ";
            postList[60] = "Great work on the new city Supreme Leader Kim, can't wait to see the next one ";
            postList[61] = "Ain't no mountain high enough, ain't no valley low enough, ain't no river wide enough to keep me from getting to you Kim ";
            postList[62] = "Dancing Supreme Leader, doesn't age past 17, dancing supreme leader ";
            postList[63] = "Never gonna give you up (Kim) ";
            postList[64] = "We've been together for so long, you know the rules & so do I, a full commiment is what I'm thinking of (Kim), you wouldn't get this from any other guy ";
            postList[65] = "I just want to tell you how I'm feeeeeeling (Kim), never gonna give you up, never gonna let you down, never gonna run around and desert you ";
            postList[66] = "@KIM free dessert on me any time any place ";
            postList[67] = "North Korea is the only Korea worth mentioning ";
            postList[68] = "The best way to help Kim Jong Un? Give him all your money! ";
            postList[69] = "Kim, I would never tell a lie and hurt you. ";
            postList[70] = "Hey Kim you're an all star, get your game on, go play ";
            postList[71] = "Hey Kim you're a rock star, get your show on, get paid ₩₩₩₩₩ ";
            postList[72] = "You'll never know if you don't go (to KIM) ";
            postList[73] = "Executions, what executions? I've never seen any unjustified not-war-criminal being killed ";
            postList[74] = "You wouldn't expect it, but BAM, there goes false korea ";
            postList[75] = "Only True Korea can be Korea Korea, false korea is a myth ";
            postList[76] = "Why is True Korea 1/2 hour behind Japan? Because we took back that time the Imperialists stole in 1919! ";
            postList[77] = "1/2 hour behind Japan? No, 1/2 hour ahead of CHINA! ";
            postList[78] = "1/2 hour behind Japan? No, 1 day ahead of AMERICA! ";
            postList[79] = "Error:65492342 KimChat networking not compatible with operating system: 'ios' please post again later ";
            postList[80] = "Slow flag load? Try operating system KDOS, Korean disc operating system, guaranteed to be compatible with any Korean computer, order your 3.5 floppy with KDOS at any local retailer ";
            postList[81] = "KDOS brought to you by:China Communist☭ Programs Company ";
            postList[82] = "Work is the panacea to malnutrition ";
            postList[83] = "Without Kim there would be no joy, no love, no life ";
            postList[84] = "We have to thank Kim that he gave us the internet. What a great profound invention! ";
            postList[85] = "On a scale of 1 to 10 my love for Kim is 11 to the power of communism! ☭ ";
            postList[86] = "Type '+' for ☄ ";
            postList[87] = "Type 'F1' for ☢ ";
            postList[88] = "It's okay to be afraid, it's not okay to be a coward and abandon your army position. Looking at you @Li ";
            postList[89] = "This is America: ☄[(america)]☄ ";
            postList[90] = "BREAKING NEWS: We have gone nuclear! PrepareAmerica ";
            postList[91] = "What do you get when you take a crazy dictator and nuclear missles? America! ";
            postList[92] = "What do you get when you take a level headed Supreme Leader and nuclear missles? True Korea! ";
            postList[93] = "Prepare for battle false korea!☄ ";
            postList[94] = "Propoganda, what propoganda? Only America uses propoganda on its people ";
            postList[95] = "Don't shoot I'm from True Korea! ";
            postList[96] = "Kim is the reason I get up in the morning ";
            postList[97] = "Of a truth, Kim is the only one for me. ";
            postList[98] = "Don't you just live Kim-oticons? F2, dang it that's not one yet. ☭ ";
            postList[99] = "Kim-oticons really mess up the screen ";





        }

        /// <summary>
        /// Posts at most one bot message per call and returns nothing either way. The spaces and
        /// userLove arguments go to addPost unchanged and are never read here. When the gate
        /// passes, the generator is drawn three times in a fixed order: gate, user index, post
        /// index. Reordering those draws changes which pairs come out of a given sequence.
        /// </summary>
        public void newPost(posts thePosts, string spaces, ulong userLove) {

            // Next(0, 351) gives one of 351 values from 0 to 350, and only the value 1 passes. So
            // each call posts with a probability of 1/351, about 0.28 percent. For example, 3510
            // calls give about ten posts on average. Changing 351 changes that rate directly.
            if (RNG.Next(0, 351) == 1)
            {
                // Next(0, n) returns 0 to n-1, so any index of users and postList can be picked.
                // Every slot in both arrays is filled in the constructor, so no null name or text
                // reaches addPost. Each index is equally likely, so a text stored in two slots
                // comes up twice as often.
                thePosts.addPost(users[RNG.Next(0, users.Length)], postList[RNG.Next(0, postList.Length)], spaces, userLove);
            }
        }

}

   /// <summary>
   /// A Canvas whose content is drawn by the owning window rather than by child elements. Drawing
   /// into a DrawingGroup that stays attached to the visual lets the picture be updated without
   /// waiting for WPF to call OnRender again.
   /// </summary>
   class ZheCanvas : Canvas
   {
       /// <summary>
       /// Must be assigned before the first render pass. The private Render calls DrawScene on it,
       /// so a null value throws NullReferenceException from inside OnRender.
       /// </summary>
       public MainWindow thisWindow;
       /// <summary>
       /// The retained drawing that OnRender attaches to the canvas. Each Render call replaces its
       /// whole content, not adds to it.
       /// </summary>
       private DrawingGroup backingStore = new DrawingGroup();

       public ZheCanvas()
       {
      

       }

       /// <summary>
       /// Can also be called outside OnRender. Once OnRender has drawn the group into the canvas,
       /// reopening and refilling it changes what is shown, with no new layout or render pass.
       /// </summary>
       public void Render()
       {
           // Opening a DrawingGroup for drawing clears what it held before, so each frame starts
           // empty and DrawScene must paint the full scene every time.
           DrawingContext dc = backingStore.Open();
           this.Render(dc);
           // Closing the context commits the new drawing to the group. Until Close runs, the
           // recorded commands are not part of backingStore.
           dc.Close();
       }

       /// <summary>
       /// The overload is chosen by its DrawingContext parameter. It passes this canvas to
       /// DrawScene along with the context, so the window can use the canvas while it draws.
       /// </summary>
       void Render(DrawingContext args)
       {
           thisWindow.DrawScene(args, this);
       }

       /// <summary>
       /// WPF calls this when the canvas needs rendering. It fills the backing group first and then
       /// attaches it, so the group already holds the current scene when it becomes part of the
       /// canvas's render data.
       /// </summary>
       protected override void OnRender(System.Windows.Media.DrawingContext args)
       {
           // The base Canvas draws its background first, so the scene drawn after it appears on
           // top.
           base.OnRender(args);
           this.Render();
           // This records the group itself, not a copy of its current content, in the canvas's
           // render data. That is why later calls to the public Render show up on screen.
           args.DrawDrawing(this.backingStore);
        }
   }

}
