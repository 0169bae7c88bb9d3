namespace ElroNo.Responses
{
    /// <summary>
    /// Sets the defaults of an object before a reply fills it.
    /// </summary>
    public interface IDefaultPopulator
    {
        void SetupDefaults();
    }
}
