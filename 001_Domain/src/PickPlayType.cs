/*
 * Lists pick play types, and NoPlayType, as the first member, is the default value.
 */
namespace Domain
{
    public enum PickPlayType
    {
        NoPlayType,
        Straight,
        Box,
        Both,
    }
}
