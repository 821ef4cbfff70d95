using System;
using Hardcodet.Wpf.TaskbarNotification;

namespace DTAgent.ViewModels
{
    /// <summary>
    /// A balloon the tray icon shows; its type says which click handler it takes.
    /// </summary>
    public class OnShowBalloonEventArgs : EventArgs
    {
        public enum BalloonType
        {
            Log,
            Offer
        }

        public OnShowBalloonEventArgs(BalloonType type, string title, string text, BalloonIcon icon)
        {
            Type = type;
            Title = title;
            Text = text;
            Icon = icon;
        }

        public BalloonType Type { get; }
        public string Title { get; }
        public string Text { get; }
        public BalloonIcon Icon { get; }
    }
}
