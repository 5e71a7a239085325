namespace WorkforceManagement.Core
{
    /// <summary>
    /// Where each view keeps its window size and grid settings under HKEY_CURRENT_USER.
    /// </summary>
    public static class RegistryDefault
    {
        public const string ApplicationStorage = @"Software\Workforce\WorkforceManagement";

        public static string DefaultViewStorage(string viewName)
        {
            return ApplicationStorage + @"\Views\" + viewName;
        }
    }
}
