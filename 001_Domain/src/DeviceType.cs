/*
 * Lists the two device platforms: Android and Ios.
 */
namespace Domain
{
    public enum DeviceType
    {
        Android,
        Ios
    }
}
