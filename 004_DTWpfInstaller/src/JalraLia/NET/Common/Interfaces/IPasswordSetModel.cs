namespace JalraLia.NET.Common.Interfaces
{
    /// <summary>
    /// A page model that takes a password and its confirmation from the password control.
    /// </summary>
    public interface IPasswordSetModel
    {
        string Password { get; set; }
        string PasswordConfirm { get; set; }
    }
}
