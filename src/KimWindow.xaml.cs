namespace KimChat
{
    using System.Windows;
    using System.Windows.Controls;
    using KimChat;
}
