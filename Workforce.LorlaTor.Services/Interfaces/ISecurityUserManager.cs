namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The users of the system (table SecUser).
    /// </summary>
    public interface ISecurityUserManager
    {
    }
}
