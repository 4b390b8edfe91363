/*
 * Draws a text-only chat interface as plain text in one Consolas TextBlock on a ZheCanvas, and a
 * dispatcher timer asks the canvas to render every 16 ms. DrawScene picks the screen from shared
 * flags. Before the first mouse click it draws the KimImage picture. While logged out it first
 * reveals the flag and login form one character per call, then redraws the form live. After login
 * it draws the posts column, a side panel and a 15-line input box. Keyboard input fills the
 * username and password fields or the input box, and Return logs in or posts. The Timer field is
 * one frame counter shared by the login screen, the system screen and the scan-in.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace KimChat
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The single TextBlock that every screen is written into as one multi-line string, placed
        /// at the canvas origin.
        /// </summary>
        TextBlock block = new TextBlock();
        /// <summary>
        /// Width in characters used by toEdge, by center and by the separator row in drawSystem.
        /// </summary>
        int blockWidth = 135;
        int blockHeight = 30;

        string userNameLogin = "";
        string passwordLogin = "";
        /// <summary>
        /// Slot 0 is the login focus: false is Username, true is Password and null is the New User
        /// box. Slot 1 is the cursor blink phase, flipped every 21 calls of blockDraw("login").
        /// </summary>
        bool? [] loginTab = new bool?[2] { false, false };
        /// <summary>
        /// Cursor characters for the Username, Password and New User fields, in that order, filled
        /// in by drawFlag.
        /// </summary>
        char [] slice = new char [3] {' ', ' ', ' '};
        /// <summary>
        /// Stays false until the first mouse click, and while it is false DrawScene draws only the
        /// picture.
        /// </summary>
        bool open = false;

        /// <summary>
        /// One frame counter shared by blockDraw("login"), drawSystem and scanIN. Each of them
        /// resets it on its own schedule.
        /// </summary>
        int Timer = 0;

        System.Windows.Threading.DispatcherTimer dispatcherTimer = new DispatcherTimer(DispatcherPriority.Render);

        /// <summary>
        /// Set by Shift down and cleared by Shift up. Caps Lock also toggles it, so both keys drive
        /// the same case state.
        /// </summary>
        bool shiftHeld = false;
        private ZheCanvas myCanvas = new ZheCanvas();
        public posts thePosts = new posts();
        UserAccount theUser = new UserAccount();
        botPosts morePosts = new botPosts();

        //Systen stuff
        Boolean typing = true;
        bool[] lineNumber = new bool[15] { true, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
        /// <summary>
        /// Text of the 15 input lines, each held to at most 40 typed characters by the key handler.
        /// </summary>
        string[] messages = new string[15] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// Set together with amLoggedIn on a successful login. This flag steers drawing and mouse
        /// clicks, while amLoggedIn steers the keyboard.
        /// </summary>
        bool unlogged = true;

        System.Windows.Point clickPosition;

        //Login
        bool amLoggedIn = false;
        /// <summary>
        /// toScan is the full login screen captured once for the scan-in. index is how many
        /// characters are shown, and -1 means the scan-in has finished. temp keeps the last partial
        /// text.
        /// </summary>
        string toScan = "";
        string temp = "";
        int index = -1;

        public MainWindow()
        {
            InitializeComponent();
            KeyDown += MainWindow_KeyDown;
            KeyUp += MainWindow_KeyUp;

            MouseDown += MainWindow_MouseDown;
            MouseUp += MainWindow_MouseUp;
            MouseMove += MainWindow_MouseMove;

            // At 16 ms per tick the canvas is asked to render about 60 times a second.
            dispatcherTimer.Tick += DispatcherTimer_Tick;
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(16);
            dispatcherTimer.Start();


            CreateMainWindow();
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // rendering
            myCanvas.Render();
        }

        private void MainWindow_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void MainWindow_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void MainWindow_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The first click only dismisses the picture, and the same click then goes through the
            // checks below.
            if(!open)
            {
                open = true;
            }

            if(!unlogged)
            {
                
                clickPosition = e.GetPosition(myCanvas);
                // A click inside the rectangle x 985–1050, y 125–150 in canvas coordinates toggles
                // censorMes. drawSystem shows that flag as ■ or □, and addPost censors new posts
                // while it is set.
                if (clickPosition.X >= 985 && clickPosition.X <= 1050 && clickPosition.Y >= 125 && clickPosition.Y <= 150)
                {
                    if (thePosts.censorMes)
                    {
                        thePosts.censorMes = false;
                    }
                    else
                        thePosts.censorMes = true;


                }
            }
        }

        private void MainWindow_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if ((e.Key == Key.LeftShift || e.Key == Key.RightShift))
            {
                shiftHeld = false;
            }
        }

        private void MainWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            string newLetter;


            // While logged out, Tab and Return are consumed here and every other key falls through
            // to the typing code below.
            if(!amLoggedIn)
            {
                // Tab cycles the focus from Username (false) to Password (true) to New User (null)
                // and back to Username.
                if(e.Key == Key.Tab)
                {
                  if(loginTab[0] == true)
                    {
                        loginTab[0] = null;
                    }
                    else
                    if(loginTab[0] == null)
                    {
                        loginTab[0] = false;
                    }
                    else
                    {
                        loginTab[0] = true;
                    }

                    return;
                }
                else
                if(e.Key == Key.Return)
                {

                    // With focus on the New User box, Return creates an account with the typed
                    // name and password. Otherwise it checks the typed credentials against the
                    // saved profile.
                    if (loginTab[0] == null)
                    {
                        if (theUser.newUser(userNameLogin, passwordLogin))
                        {
                            unlogged = false;
                            amLoggedIn = true;

                            return;
                        }
                    }
                    else
                    if(theUser.getUser(userNameLogin, passwordLogin))
                    {
                        unlogged = false;
                        amLoggedIn = true;
                        return;
                    }
                    else
                    {
                        // On a failed check the message replaces the typed username, so it shows
                        // inside the Username box and is edited like typed text.
                        userNameLogin = "No Such User Found";
                    }
                    return;
                }
            }
            else
            {
                //sending a message
                if (e.Key == Key.Return)
                {
                    String theMesage = "";
                    for (int i = 0; i < messages.Length; i ++)
                    {
                        if(messages[i].Length != 0)
                        {
                            theMesage += messages[i];
                        }
                        messages[i] = "";
                        lineNumber[i] = false;
                    }
                    
                    lineNumber[0] = true;

                    // spaces(56) is the left padding that posts puts before the love line it
                    // writes on its last row.
                    thePosts.addPost(theUser.userName, theMesage, spaces(56), theUser.loveForLeader);

                    // Increments the post count and raises the love value, then rewrites the save
                    // file.
                    theUser.addedPost();

                    return;
                }

            }

            if(e.Key == Key.Back || e.Key == Key.Delete)
            {
                if (amLoggedIn)
                {
                    for(int i = 0; i < lineNumber.Length; i ++)
                    {
                        if(lineNumber[i])
                        {
                            if(messages[i].Length > 0)
                            {
                                messages[i] = messages[i].Substring(0, messages[i].Length - 1);
                            }
                            else
                            if(i > 0)
                            {
                                lineNumber[i] = false;
                                lineNumber[i - 1] = true;
                                i -= 2;
                            }

                        }
                    }
                }

                // With focus on the New User box (null) neither login field is trimmed.
                if (loginTab[0] == false)
                {
                    if(userNameLogin.Length > 0)
                    userNameLogin = userNameLogin.Substring(0, userNameLogin.Length - 1);
                }
                else
                if(loginTab[0] == true)
                {
                    if (passwordLogin.Length > 0)
                        passwordLogin = passwordLogin.Substring(0, passwordLogin.Length - 1);
                }
                
                return;
            }

            // The key's enum name is the starting text, such as "A" for a letter or "D5" for the 5
            // key. Later steps cut it down to one character.
            newLetter = e.Key.ToString();

            // Shift with the digit row gives symbols. Keys 4, 6, 8, 9 and 0 give the characters
            // that posts.censor rewrites.
            if (shiftHeld)
            {
                if (e.Key == Key.D1)
                {
                    newLetter = "!";
                }
                else
                if (e.Key == Key.D2)
                {
                    newLetter = "@";
                }
                else
                if (e.Key == Key.D3)
                {
                 newLetter = "#";
                }
                else
                if (e.Key == Key.D4)
                {
                newLetter = "₩";
                }
                else
                if (e.Key == Key.D5)
                {
                newLetter = "%";
                }
                else
                if (e.Key == Key.D6)
                {
                newLetter = "원";
                }
                else
                if (e.Key == Key.D7)
                {
                newLetter = "&";
                }
                else
                if (e.Key == Key.D8)
                {
                newLetter = "김";
                }
                else
                if (e.Key == Key.D9)
                {
                newLetter = "정";
                }
                else
                if (e.Key == Key.D0)
                {
                newLetter = "은";

                }
            }

            // The Space key's enum name is "Space".
            if (newLetter.ToLower() == "space")
            {
                newLetter = " ";
            }
            else
            if (e.Key == Key.Oem5)
            {
                newLetter = @"\";
            }
            else
            if (e.Key == Key.System)
            {
                // WPF reports Key.System for keys pressed together with Alt.
                newLetter = "☭";

            }
            else
            if (e.Key == Key.Oem3)
            {
                newLetter = "⍟";

            }
            else
            if (e.Key == Key.OemPlus)
            {
                newLetter = "☄";

            }
            else
            if (e.Key == Key.F1)
            {
                newLetter = "☢";

            }
            else
            if (e.Key == Key.Oem7)
            {
                newLetter = "'";
            }
            else
            if (e.Key == Key.OemComma)
            {
                newLetter = ",";
            }
            else
            if (e.Key == Key.OemPeriod)
            {
                newLetter = ".";
            }
            else
            if (e.Key == Key.Oem2)
            {
                // The Oem2 key gives "?" with Shift and a symbol without it.
                if (shiftHeld)
                {
                    newLetter = "?";
                }
                else
                {
                    newLetter = "☢";
                }
            }
            else
            if (e.Key == Key.Oem1)
            {
                newLetter = ":";
            }
            else
            if (e.Key == Key.OemMinus)
            {
                newLetter = "-";
            }
            else
            if (e.Key == Key.Oem4)
            {
                newLetter = @"[";
            }
            else
            if (e.Key == Key.Oem6)
            {
                newLetter = "]";
            }
            else
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                 newLetter = "☯";


            }
            else
            if (e.Key == Key.Capital)
            {
                if (shiftHeld)
                {
                    shiftHeld = false;
                    return;
                }
                else
                {
                    shiftHeld = true;
                    return;
                }
            }
            else
            if (e.Key == Key.Tab)
            {
                    // Only reached while logged in, since Tab is consumed earlier while logged
                    // out.
                    newLetter = "_";
            }

           

            // Keeps only the last character of a key name: "D5" becomes "5" and "NumPad3" becomes
            // "3". Other names, such as "Escape", also reduce to their last letter.
            if (newLetter.Length > 1)
            {
                newLetter = newLetter.Substring(newLetter.Length - 1, 1);
            }


            // Case is applied after mapping. Symbols and non-Latin characters pass through ToUpper
            // and ToLower unchanged.
            if (shiftHeld)
            {
                newLetter = newLetter.ToUpper();
            }
            else
            {
                newLetter = newLetter.ToLower();
            }

            // This check comes after the text conversion but returns before anything is appended,
            // so pressing Shift types nothing.
            if ((e.Key == Key.LeftShift || e.Key == Key.RightShift))
            {
                shiftHeld = true;
                return;
            }

         

            if (amLoggedIn)
            {
                for (int i = 0; i < lineNumber.Length; i++)
                {
                    if (lineNumber[i])
                    {
                        if (messages[i].Length == 40)
                        {
                            if(i != 14)
                            {
                                lineNumber[i] = false;
                                lineNumber[i + 1] = true;
                            
                            }
                        }
                        else
                        {
                            messages[i] += newLetter;
                            


                        }

                    }
                }
            }
            else
            {
                // Logged out, the character goes to the focused field, and the New User box takes
                // no text.
                if (loginTab[0] == false)
                {
                    userNameLogin += newLetter;
                }
                else if(loginTab[0] == true)
                {
                    passwordLogin += newLetter;
                }
            }


        }

      

        void CreateMainWindow()
        {
            // Takes the first MainWindow among the application's windows and sets it up with the
            // canvas as its content.
            MainWindow Mwindow = Application.Current.Windows.OfType<MainWindow>().FirstOrDefault();

            //Meduim blue = Brushes.LightSteelBlue

            myCanvas.thisWindow = Mwindow; //Need this to make the animation for the canvas work


            myCanvas.Background = System.Windows.Media.Brushes.LightSteelBlue;
            // This second assignment overrides the previous line, so the background is black.
            myCanvas.Background = System.Windows.Media.Brushes.Black;

            block.FontSize = 16;

            // Consolas is monospaced, so character counts such as the 90-column sidebar and the
            // 40-wide box line up on screen.
            block.FontFamily = new System.Windows.Media.FontFamily("Consolas");
            block.Foreground = System.Windows.Media.Brushes.White;
            Canvas.SetTop(block, 0);
            Canvas.SetLeft(block, 0);
            myCanvas.Children.Add(block);



            Mwindow.Title = "Kim Chat";
            Mwindow.Show();
            // Replaces the window's content with the canvas, so everything is drawn through the
            // canvas and its TextBlock.
            Mwindow.Content = myCanvas;





            Mwindow.Title = "Kim Chat";



            Mwindow.ResizeMode = ResizeMode.NoResize;



            Mwindow.Show();
        }





        public void DrawScene(System.Windows.Media.DrawingContext args, Canvas myCanvas)
        {
            // After the first click the branches run in order. An empty toScan captures the login
            // screen and starts the scan at 0. An index of -1 means the scan has ended, so the
            // login form is drawn live. Any other logged-out state advances the scan. Logged in,
            // the system screen is drawn.
            if (open)
            {
                if (unlogged && toScan == "")
                {
                    toScan = drawFlag();
                    index = 0;
                }else
                if (unlogged && index == -1)
                {
                  
                    blockDraw("login");
                }
                else
                if ( unlogged)
                {
                    block.Text = scanIN();
                }
                else
                  if (!unlogged)
                {
             
                    blockDraw("system");
                    // Runs on every frame while logged in, handing the posts list to morePosts
                    // together with the same 56-space offset and the user's love value.
                    morePosts.newPost(thePosts, spaces(56), theUser.loveForLeader);
                }
            }
            else { 
                args.DrawImage(KimImage.Source, new System.Windows.Rect(0, 0, 1202, 600));
            }
        }
        public void blockDraw(string slate)
        {
            // Builds a frame: one row of blockWidth "█", then blockHeight - 2 side rows, then one
            // row of "─".
            if (slate == "outline")
            {
                slate = "";

                slate += toEdge(0, "█");
                for (int i = 0; i < blockHeight - 2; i++)
                {
                    slate += onlyOnSides(0, "|");
                }
                slate += toEdge(0, "─");

            }
            else
            if(slate == "login")
            {
                // Flips the cursor blink phase once every 21 calls.
                Timer += 1;
                if(Timer == 21)
                {
                    Timer = 0;

                    if(loginTab[1] == true)
                    {
                        loginTab[1] = false;
                    }
                    else
                    {
                        loginTab[1] = true;
                    }
                }

                slate = "";
                slate += drawFlag();
            }
            else
            if(slate == "system")
            {
                slate = "";

                slate += drawSystem();

            }

            block.Text = slate;
        }


     




        /// <summary>
        /// Returns blockWidth - startingPostion copies of throwDown plus a newline. toEdge(0, "█")
        /// gives 135 blocks.
        /// </summary>
        public string toEdge(int startingPostion, string throwDown = " ")
        {
            String stringyString = "";

            for (int i = startingPostion; i < blockWidth; i++)
            {
                stringyString += throwDown;
            }
            stringyString += "\n";
            return stringyString;
        }

        /// <summary>
        /// Returns that many spaces, and an empty string for zero or a negative count, which
        /// drawSystem relies on when a post row is wider than 90.
        /// </summary>
        public string spaces(int spaces)
        {
            String stringyString = "";

            for (int i = 0; i < spaces; i++)
            {
                stringyString += " ";
            }
            return stringyString;
        }


        /// <summary>
        /// Uses a fixed inner width of 110 - startingPostion spaces, not blockWidth. With 0 the row
        /// is 112 characters plus a newline.
        /// </summary>
        public string onlyOnSides(int startingPostion, string throwDown = " ")
        {
            String stringyString = "";
            stringyString += throwDown;
            for (int i = startingPostion; i < 110; i++)
            {
                stringyString += " ";
            }
            stringyString += throwDown;
            stringyString += "\n";
            return stringyString;
        }

        /// <summary>
        /// Pads on the left by half the leftover width, rounded down to an even number. "KIM
        /// CHAT\n" has 9 characters, (135 - 9) / 2 = 63, and that becomes 62 spaces. Text longer
        /// than 135 gets no padding.
        /// </summary>
        public string center(String toCenter)
        { //Verticle lines are 9474
            int centerOff = (blockWidth - toCenter.Length) / 2;
            if ((centerOff % 2) == 1)
            {
                centerOff -= 1;

            }
            for (int i = 0; i < centerOff; i++)
            {
                toCenter = toCenter.Insert(0, " ");
            }
            return toCenter;
        }

        /// <summary>
        /// Also appends a newline. Callers pass text that already ends in "\n", so each field line
        /// is followed by a blank line.
        /// </summary>
        public string offset(int offsetWidth, String stringyString)
        {
            for (int i = 0; i < offsetWidth; i++)
            {
                stringyString = stringyString.Insert(0, " ");
            }
            stringyString += "\n";
            return stringyString;
        }


        /// <summary>
        /// Builds the framed flag plus the three login fields. The scan-in copies this once, so it
        /// reveals the fields as they stood at that moment.
        /// </summary>
        public string drawFlag()
        {
            String stringyString = center("KIM CHAT" + "\n");
            stringyString += center("┌─────────────────────────────────────────────────────────────────────────────────┐" + "\n");
            stringyString += center("│                                                                                 │" + "\n");
            stringyString += center("│                                                                                 │" + "\n");
            stringyString += center("│█████████████████████████████████████████████████████████████████████████████████│" + "\n");
            stringyString += center("│                                                                                 │" + "\n");
            stringyString += center("│       ▄▀▀▀▀▀▀▀▀▀▀▀▀▀▀▄                                                          │" + "\n");
            stringyString += center("│      █      ▄██▄      █                                                         │" + "\n");
            stringyString += center("│     █      ▄████▄      █                                                        │" + "\n");
            stringyString += center("│    █  ▄▄▄▄▄██████▄▄▄▄▄  █                                                       │" + "\n");
            stringyString += center("│    █ ▀████████████████▀ █                                                       │" + "\n");
            stringyString += center("│    █   ▀████████████▀   █                                                       │" + "\n");
            stringyString += center("│    █    ▄██████████▄    █                                                       │" + "\n");
            stringyString += center("│     █  ▄███▀▀  ▀▀███▄  █                                                        │" + "\n");
            stringyString += center("│      █  ▀▀        ▀▀  █                                                         │" + "\n");
            stringyString += center("│       ▀▄▄▄▄▄▄▄▄▄▄▄▄▄▄▀                                                          │" + "\n");
            stringyString += center("│                                                                                 │" + "\n");
            stringyString += center("│█████████████████████████████████████████████████████████████████████████████████│" + "\n");
            stringyString += center("│                                                                                 │" + "\n");
            stringyString += center("│                                                                                 │" + "\n");
            stringyString += center("└─────────────────────────────────────────────────────────────────────────────────┘" + "\n\n\n");


            // All three cursor slots show ▒ only in the "on" blink phase, and the focus checks
            // below blank the two unfocused slots.
            if(loginTab[1] == true)
            {
                // ▒ is the block used as the cursor in the login boxes.
                slice[0] = slice[1] = slice[2] = '▒';
            }
            else
            {
                slice[0] = slice[1] = slice[2] = ' ';
            }

            if (loginTab[0] == true)
            {
                slice[0] = ' ';
                slice[2] = ' ';
            }
            else if(loginTab[0] == false)
            {
                slice[1] = ' ';
                slice[2] = ' ';
            }
            else
            {
                slice[0] = ' ';
                slice[1] = ' ';
            }


            // When focus is on Username and the password is non-empty, the Password slot gets '\0'
            // instead of a space. Focus on Password with a non-empty username does the same to the
            // Username slot.
            if (passwordLogin.Length != 0 && loginTab[0] == false)
            {
                slice[1] = '\0';
            }

            if (userNameLogin.Length != 0 && loginTab[0] == true)
            {
                slice[0] = '\0';
            }

            stringyString += offset(58, "Username:[" + userNameLogin + slice[0].ToString() + "]\n");


            String censor = "";
            // One ● per password character, so the typed password itself is never drawn.
            for(int i = 0; i < passwordLogin.Length; i ++)
            {
                censor += "●";
            }


            stringyString += offset(58, "Password:[" + censor + slice[1].ToString()  + "]\n\n");


            stringyString += offset(58, "New User:[" + slice[2].ToString() + "] Enter to confirm"); 



            return stringyString;

        }
        public string drawSystem()
        {
            String stringyString = "";

            Timer += 1;
            // Toggles the input cursor every 20 calls. Using >= also covers a Timer value left
            // over from another screen.
            if (Timer >= 20)
            {
                if (typing)
                {
                    typing = false;
                }
                else
                {
                    typing = true;
                }
                Timer = 0;
            }

           

                //Colculates the spaces
                for (int i = 0; i < thePosts.offsetSpacesLeft.Length; i ++)
            {
                // Pads each post row to column 90, where the "│" sidebar starts. A 30-character
                // row gets 60 spaces, and a row longer than 90 gets none.
                thePosts.offsetSpacesLeft[i] = 90;
                thePosts.offsetSpacesLeft[i] -= thePosts.lastPosts[i].Length;

                
            }
           

            // Each output line uses the next post row, giving 10 panel rows, a separator, the box
            // top, 15 input lines, the box bottom, the button row and a last row. That is 30 rows,
            // which matches lastPosts.
            int counter = 0;
            string censor = "□";
            if (thePosts.censorMes)
            {
                censor = "■";
            }

            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ User: " + theUser.userName + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ Number of Posts: " + theUser.numberOfPosts + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ Personal Love for Supreme Leader: "+theUser.loveForLeader+"%\n"; 
            counter += 1;

            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ Censor Kim-oticons: [ " + censor + " ]\n";
            counter += 1;


            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;

            string holder = "";
            
            // The separator runs blockWidth minus that row's padding. With an empty row the
            // padding is 90, so 45 dashes are drawn.
            for (int i = 0; i < blockWidth- thePosts.offsetSpacesLeft[counter]; i++)
            {
                holder += "─";
            }
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "├" + holder + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ ┌────────────────────────────────────────┐" + "\n";
            counter += 1;
            for (int i = 0; i < messages.Length; i++)
            {
                int spaceLeft = 40;
                string padding = "";

                if (lineNumber[i])
                {
                    
                    if(typing)
                    {
                        if(i < 14 && messages[i].Length == 40)
                        {
                            messages[i + 1] += "▒";
                        }
                        else
                        if(i != 14 || messages[i].Length != 40)
                        {
                            messages[i] += "▒";
                        }
                      
                    }
                }

                // Pads the line to 40 characters. A full line with the cursor is 41 characters
                // long and gets no padding.
                spaceLeft -= messages[i].Length;
                for (int spaceFor = 0; spaceFor < spaceLeft; spaceFor++)
                {
                    padding += " ";

                }
                
                stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ │" + messages[i] + padding + "│" + "\n";
                counter += 1;

                // Strips the cursor again after the line is drawn, so messages holds only typed
                // text. A cursor put on the following line is stripped when the loop reaches it.
                if (messages[i].Length > 0)
                {
                    if (messages[i].Substring(messages[i].Length - 1, 1) == "▒")
                    {
                        messages[i] = messages[i].Substring(0, messages[i].Length - 1);
                    }

                }
            }

           
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│ └────────────────────────────────────────┘" + "\n";
            counter += 1;
            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│  ★★★★★/★★★★★                    POST" + "\n";
            counter += 1;

            stringyString += thePosts.lastPosts[counter] + spaces(thePosts.offsetSpacesLeft[counter]) + "│" + "\n";
            counter += 1;

            return stringyString;
        }

       

        public string scanIN()
        {
            Timer += 1;


            // Timer counts up from 0 here, so this fires on every call and the reveal grows by one
            // character per frame.
            if (Timer == 1)
            {
                Timer = 0;
                index += 1;
            }

            if (index < toScan.Length)
            {
                

                // Shows the first index characters with "█" put before the last one: for "KIM" at
                // index 2 this is "K█I". DrawScene sets index to 0 and the first call here raises
                // it to 1 before this runs.
                temp = toScan.Substring(0, index);
                temp = temp.Insert(temp.Length - 1, "█");

            }
            else
            if (index == toScan.Length)
            {
                // Once the whole text has been passed, index -1 makes DrawScene switch to the live
                // login screen. temp still returns the last partial text this time.
                Timer = 0;
                index = -1;

            }

            return temp;
        }
    }
}
