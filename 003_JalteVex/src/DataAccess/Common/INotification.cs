namespace JalteVex.DataAccess.Common
{
    /// <summary>
    /// A single method that creates a notification from a type string, a title and a message.
    /// </summary>
    public interface INotification
    {
        void CreateNotification(string NotifyType, string title, string message);
    }
}
